/*
 * Converts costs in gold, soul or build time into token counts by dividing by Config.Setting
 * values and rounding up, and prices a cost through the discount tiers in Config.Money.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoneyHelper : MonoBehaviour
{
    static Dictionary<int, Property> dicMoney;

    public static void Clear()
    {
        if (dicMoney != null)
        {
            dicMoney.Clear();
        }
    }

    /// <summary>
    /// 设置元宝价格 的消耗
    /// </summary>
    public static string SetPrice(int costPrice)
    {
        string outStr = string.Empty;
        List<int> money = Config.Money.id_list;
        float coinData = 0;

        foreach (int i in money)
        {
            // Tiers are scanned in id_list order and the first one with a nonzero ResourceNum
            // above the cost is used; if none matches, the result is an empty string.
            if (Config.Money[i].ResourceNum != 0 && costPrice < Config.Money[i].ResourceNum)
            {
                coinData = costPrice * Config.Money[i].CoinDis / 100;
                // Cost 550 with CoinDis 80 gives 440, and a GoldToToken of 100 gives 4.4, rounded
                // up to "5".
                outStr = GetPriceToInt(coinData / Config.Setting[(int)SettingCfgEnum.GoldToToken].Value);
                break;
            }
        }

        return outStr;
    }

    /// <summary>
    /// 升级耗费  元宝
    /// </summary>
    public static int UpgradeTime2Token(int time)
    {
        int result = Mathf.CeilToInt(time * 1.0f / Config.Setting[(int) SettingCfgEnum.SpeedBuildings].Value);
        return GetSettingToken(time,SettingCfgEnum.SpeedBuildings); 
    }

    /// <summary>
    /// 元宝 对 金币
    /// </summary>
    public static int Gold2Token(int goldNum)
    {
        return GetSettingToken(goldNum,SettingCfgEnum.TokenToGold);
    }

    /// <summary>
    /// 元宝 对 圣水
    /// </summary>
    public static int Soul2Token(int soulNum)
    {
        return GetSettingToken(soulNum, SettingCfgEnum.TokenToSoul); ;
    }

    public static int GetSettingToken(int num, SettingCfgEnum cfgEnum)
    {
        // For example, 250 gold at a setting of 100 needs 3 tokens.
        int result = Mathf.CeilToInt(num * 1.0f / Config.Setting[(int)cfgEnum].Value);
        return result;
    }

    /// <summary>
    /// int强转数据类型的时候,小数点后面有数据则+1
    /// </summary>
    private static string GetPriceToInt(double price)
    {
        return (price - (int)price > 0 ? (int)price+1 : (int)price).ToString();
    }
}
