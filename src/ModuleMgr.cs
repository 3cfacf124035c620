/// <summary>
/// The modules of the running procedure: the city while the build procedure runs, the world map
/// while the global war runs. A getter returns null while its module is not set.
/// </summary>
public class ModuleMgr
{
    private ModuleBuild m_moduleBuild;
    private GlobalWarModule m_globalWarModule;
    private ModuleAstarBattle m_moduleBattle;

    public void SetModuleBuild(ModuleBuild moduleBuild)
    {
        m_moduleBuild = moduleBuild;
    }

    public ModuleBuild GetModuleBuild()
    {
        return m_moduleBuild;
    }

    public void SetGlobalWarModule(GlobalWarModule globalWarModule)
    {
        m_globalWarModule = globalWarModule;
    }

    public GlobalWarModule GetGlobalWarModule()
    {
        return m_globalWarModule;
    }

    public void SetModuleBattle(ModuleAstarBattle moduleBattle)
    {
        m_moduleBattle = moduleBattle;
    }

    public ModuleAstarBattle GetModuleBattle()
    {
        return m_moduleBattle;
    }
}
