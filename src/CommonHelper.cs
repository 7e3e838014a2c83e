/*
 * Static helpers that cut text around a separator, strip digits or letters, and round costs up to
 * whole numbers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;

public class CommonHelper
{
    #region C#

    public static string IndexLastOf(string s, char c = '/')
    {
        // Keeps the text after the last c only when c sits past index 0: "a/b/c" gives "c", while
        // "/c" stays "/c".
        return s.LastIndexOf(c) > 0 ? s.Remove(0, s.LastIndexOf(c) + 1) : s;
    }

    public static string IndexOf(string s, char c)
    {
        return s.IndexOf(c) > 0 ? s.Remove(s.IndexOf(c)) : s;
    }

    public static string TrimNum(string s)
    {
        return Regex.Replace(s, "[0-9]", string.Empty);
    }

    public static int TrimChar(string s)
    {
        // int.Parse throws when what remains is empty or not a number.
        return int.Parse(Regex.Replace(s, "[A-Za-z]", string.Empty));
    }

    /// <summary>
    /// 计算金币消耗时间  时间:秒
    /// </summary>
    public static int GetFinishGold(int time, SettingCfgEnum settingEnum)
    {
        int value = Config.Setting[(int)settingEnum].Value;
        // Rounds up, so 125 seconds at a setting of 60 costs 3.
        int goldNum = Mathf.CeilToInt((float)time / value);
        return goldNum;
    }

    /// <summary>
    /// int强转数据类型的时候,小数点后面有数据则+1
    /// </summary>
    public static int GetPriceToInt(double price)
    {
        return price - (int)price > 0 ? (int)price + 1 : (int)price;
    }
    #endregion
}
