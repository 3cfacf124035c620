/*
 * Logs a fixed error message and pauses the editor through Debug.Break whenever the condition is
 * false.
 */
using UnityEngine;

class AssertHelper
{
    public static void Assert(bool result)
    {
        if (!result)
        {
            UnityEngine.Debug.LogError("AssertHelper ");
            UnityEngine.Debug.Break();
        }
    }
}
