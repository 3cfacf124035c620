/// <summary>
/// The battle's random numbers: one fixed-seed sequence, so a battle replays the same from the
/// same start.
/// </summary>
public static class LogicRandom
{
    private static uint s_seed = 20170101;

    private static uint Next()
    {
        // Numerical Recipes' 32-bit linear congruential step.
        s_seed = s_seed * 1664525u + 1013904223u;
        return s_seed;
    }

    /// <summary>
    /// An int in [min, max); min when the range is empty.
    /// </summary>
    public static int Random(int min, int max)
    {
        if (max <= min)
        {
            return min;
        }
        return min + (int)((Next() >> 8) % (uint)(max - min));
    }

    /// <summary>
    /// A float in [0, 1).
    /// </summary>
    public static float RandomRate()
    {
        return (Next() >> 8) / 16777216f;
    }
}
