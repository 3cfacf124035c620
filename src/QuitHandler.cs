/*
 * Closes the application through Unity's Application.Quit, which the editor ignores.
 */
using UnityEngine;

public class QuitHandler
{
    public void Quit()
    {
        Application.Quit();
    }
}
