/*
 * Measures frame rate and memory use and shows them in a label at the top left of the screen.
 * Update gathers samples and rebuilds the text every half second, and OnGUI draws whatever text
 * was built last.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
	private string fps = string.Empty;
	private float accum = 0f;
	private float updateInterval = 0.5f;//How often should the number update
	private float frames = 0;//Total frames

	private float timeleft = 0.0f;
	
	public UILabel mFPS;

	// Use this for initialization
	void Start ()
	{
        timeleft = updateInterval;
	}
	
	// Update is called once per frame
	void Update ()
	{
        timeleft -= Time.deltaTime;
        // Adds each frame's instant rate; at 60 frames of deltaTime 1/60 and time scale 1, accum
        // reaches 3600 and the average is 60.00.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        if (timeleft <= 0.0)
        {
            fps = (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;

            // Divides by 1024 squared to give memory in whole megabytes.
            int b = 1024 * 1024;
            fps += "\nGetTotalAllocatedMemory " + Profiler.GetTotalAllocatedMemory() / b;
            fps += "\nGetTotalReservedMemory " + Profiler.GetTotalReservedMemory() / b;
            fps += "\nGetTotalUnusedReservedMemory " + Profiler.GetTotalUnusedReservedMemory() / b;
            fps += "\nGetMonoHeapSize " + Profiler.GetMonoHeapSize() / b;
            fps += "\nGetMonoUsedSize " + Profiler.GetMonoUsedSize() / b;
        }
	}

    void OnGUI()
    {
        GUI.Label(new Rect(0, 0, 300, 120), fps);
    }
}
