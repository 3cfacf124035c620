/// <summary>
/// Hurts that land in three parts over time. The battle ticks it with the buffs; nothing in this
/// part queues such a hurt, so each tick finds none.
/// </summary>
public class ThreeHurtMgr
{
    private ModuleAstarBattle m_battleModule;

    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }

    public void Update(float delta)
    {
    }
}
