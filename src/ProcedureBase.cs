/// <summary>
/// One procedure of the game (the main city, a battle, the world map...): ProcedureMgr enters it
/// with the parameter of the jump and leaves it when another procedure is activated.
/// </summary>
public abstract class ProcedureBase
{
    public abstract ProcedureType GetProcedureType();

    public abstract void Enter(object param);

    public abstract void Leave();
}
