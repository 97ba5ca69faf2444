// Stand-in for the game's server clock (ServerTime) and the "Unbiased Time" plugin (UnbiasedTime):
// the machine's clock at start, moved on by the engine's frame clock (the Player's `wait`).
using System;
using UnityEngine;

public static class ServerTime
{
    /// <summary>whether the clock is synced with the server (set when Server.Ser links)</summary>
    public static bool webTime;
    /// <summary>offset in seconds that the game adds to</summary>
    public static int time;
    /// <summary>the machine's clock when the program started</summary>
    public static long startTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    public static int NowTime()
    {
        return (int)(startTime + (long)Time.realtimeSinceStartup) + time;
    }

    /// <summary>the start of today, on the game's time zone (TimerModel.ZT)</summary>
    public static int Today()
    {
        long now = NowTime() + TimerModel.ZT;
        return (int)(now - now % 86400 - TimerModel.ZT);
    }
}

public class UnbiasedTime
{
    public static UnbiasedTime Instance = new UnbiasedTime();

    public bool IsUsingSystemTime()
    {
        return !ServerTime.webTime;
    }
}
