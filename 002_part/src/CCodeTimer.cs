/*
 * Measures elapsed time in seconds between Start and Stop using the Stopwatch timestamp counter.
 * The first constructed instance sets shared static calibration: the counter frequency and the
 * average cost of two back-to-back reads, which Stop subtracts from each result.
 */
using System.Runtime.InteropServices;

public class CCodeTimer
{
    static double mFreq;
    /// <summary>
    /// Average ticks for one pair of counter reads, over ten samples, shared by all instances.
    /// </summary>
    static ulong mOverhead;
    ulong mStart;
    ulong mStop;
    string mMessage;
    // Class Methods
#pragma warning disable 1591
    // The framework's own high-resolution counter, which every platform has.
    private static int QueryPerformanceCounter(out ulong countervalue)
    {
        countervalue = (ulong)System.Diagnostics.Stopwatch.GetTimestamp();
        return 1;
    }
    private static int QueryPerformanceFrequency(out ulong frequency)
    {
        frequency = (ulong)System.Diagnostics.Stopwatch.Frequency;
        return 1;
    }
#pragma warning restore 1591

    public CCodeTimer(string message)
    {
        if (!mInited)
        {
            ulong Val;
            QueryPerformanceFrequency(out Val);
            mFreq = (double)Val;
            for (int I = 0; I < 10; ++I)
            {
                QueryPerformanceCounter(out mStart);
                QueryPerformanceCounter(out mStop);
                mOverhead = mOverhead + (mStop-mStart);
            }
            // Integer division truncates, so a 25-tick total gives 2.
            mOverhead /= 10u;
            mInited = true;
        }
        mMessage = message;
    }
    public void Start()
    {
        QueryPerformanceCounter(out mStart);
    }

    public double Stop()
    {
        QueryPerformanceCounter(out mStop);
        double Time;
        ulong X = mStop - mStart;
        // A result below the overhead becomes 0.0, which avoids unsigned wraparound; for example,
        // 5000 ticks minus 2 at 10,000,000 ticks per second gives 0.0004998 s.
        Time = X < mOverhead ? 0.0 : ((double)(mStop - mStart - mOverhead) / mFreq);
        return Time;
    }
    static bool mInited = false;
}
