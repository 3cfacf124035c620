using UnityEngine;

/// <summary>
/// Runs one procedure at a time. Active leaves the current procedure before it enters the next, so
/// only one procedure's scene and screens exist.
/// </summary>
public class ProcedureMgr
{
    private ProcedureBase m_curProcedure;

    /// <summary>
    /// Activating the running procedure again (a forced refresh of the city) leaves it and enters
    /// it anew with the new parameter.
    /// </summary>
    public void Active(ProcedureBase procedure, object param)
    {
        if (procedure == null)
        {
            Debug.LogError("ProcedureMgr Active null");
            return;
        }
        if (m_curProcedure != null)
        {
            m_curProcedure.Leave();
        }
        m_curProcedure = procedure;
        Debug.Log("ProcedureMgr Active " + procedure.GetProcedureType());
        procedure.Enter(param);
    }

    public ProcedureType GetCurProcedureType()
    {
        if (m_curProcedure == null)
        {
            return ProcedureType.None;
        }
        return m_curProcedure.GetProcedureType();
    }
}
