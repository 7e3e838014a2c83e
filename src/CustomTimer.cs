using System;
using System.Collections.Generic;

/// <summary>
/// TimerDict maps ids from GetTimeId to TimerData records, and Clear drops every entry. TimeId is
/// not reset by Clear, so ids keep increasing across clears.
/// </summary>
public class CustomTimer
{
    private class TimerData
    {
        public int StartTime;
        public int TotalTime;
        public object IntervalId;
        public Action CompleteFun;
        public Action<int> UpdateFun;
    }
    private static int TimeId = 0;
    private static Dictionary<int, TimerData> TimerDict = new Dictionary<int, TimerData>();

    public static void Clear()
    {
        TimerDict.Clear();
    }

    private static int GetTimeId()
    {
        TimeId += 1;
        if (TimeId > Int32.MaxValue)
        {
            TimeId = 0;
        }
        return TimeId;
    }
}
