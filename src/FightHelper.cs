/*
 * Static battle formulas that read coefficients from Config.Setting: gold stolen after a win, and
 * fame won or lost, each scaled by the fame gap between the two sides.
 */
using UnityEngine;

public class FightHelper : MonoBehaviour
{

    /// <summary>
    /// 抢夺的金币>存储的金币×战报设置表！L18/100×1/(1+发起方声望B12-被偷方声望B13)²/100000000
    /// </summary>
    static float GetFestRate(int festDValue)
    {
        // The product is computed in float; a gap of 100 with FestRate 1000 gives 1 - 10000 × 1000
        // / 1e8 = 0.9.
        float rate =1-(float)festDValue *festDValue* Config.Setting[(int)SettingCfgEnum.FestRate].Value / 100000000f;
        return Mathf.Clamp01(rate);

    }
    public static int WinRobGold(int goldStorageNum, int goldProducerNum, int festDValue)
    {
        // Storage 10000 with StealGoldRate 20 gives 2000, and a rate of 0.9 then leaves 1800; both
        // steps truncate.
        int temp = (int)(goldStorageNum * (Config.Setting[(int)SettingCfgEnum.StealGoldRate].Value / 100f));

        float rate = GetFestRate(festDValue);
        int value = (int)(temp * rate);
        return value;
    }
    /// <summary>
    /// 获得声望公式
    /// </summary>
    /// <param name="mfeat">我方声望</param>
    /// <param name="efeat">敌方声望</param>
    /// <param name="isRevenge">是否是复仇</param>
    /// <returns>结果</returns>
    public static int WinFest(int mfeat, int efeat,bool isRevenge)
    {
        int M1=Config.Setting[(int)SettingCfgEnum.FestWinValue].Value ;
       int D=Mathf.Abs(mfeat-efeat);
       int result = 0;
       //战报配置 系数F1
       float F1=Config.Setting[(int)SettingCfgEnum.FestRate].Value / 100000000f;
        if (mfeat > efeat)
        {
               
            // With M1 30, a gap of 50 and F1 1e-5: 30 × (1 - 200² × 1e-5) = 18. A large gap can
            // make this negative before the final clamp.
            result = (int)(M1 * (1-Mathf.Pow(D+150,2)*F1));
            if (isRevenge)
            {
                result =(int)(result * ((100+Config.Setting[(int)SettingCfgEnum.FestRevengeAddValue].Value)/100f));
            }
        }
        else if(mfeat <= efeat)
        {
               
            // Same figures when not ahead: 30 × (0.9 + 150² × 1e-5) = 33.75, truncated to 33.
            result = (int)(M1 * (0.9+Mathf.Pow(D+100,2)*F1));
           
        }
        if (mfeat >= 5000)
        {
            result = (int)(result * 0.05);
            // Raising to 1 before the clamp to 0 means a fame of 5000 or more always wins between
            // 1 and 50.
            result = result < 1 ? 1 : result;
        }
        Debug.Log("value:"+result);
        result = result > 50 ? 50 : result;
        result = result < 0 ? 0 : result;

        return result;
    }



    /// <summary>
    /// 损失声望公式
    /// </summary>
    /// <param name="mfest">我方声望</param>
    /// <param name="efest">敌方声望</param>
    /// <returns>结果</returns>
    public static int LoseFest(int mfest, int efest)
    {
        int result=0;
        int M2= Config.Setting[(int)SettingCfgEnum.LoseFestValue].Value;
        if (mfest > 50)
        {
            float F1 = Config.Setting[(int)SettingCfgEnum.FestRate].Value / 100000000f;
            // M2 20, gap 50, F1 1e-5: 20 × 200² × 0.5 × 1e-5 = 4.
            result = (int)(M2 * Mathf.Pow(Mathf.Abs(mfest - efest) + 150, 2)*0.5*F1);
            result = result > 50? 50 : result;
        }
        else if (mfest <= 50)
        {
            // At 50 fame or less the loss is half the current fame, truncated: 31 loses 15.
            result = (int)(mfest * 0.5f);
        }

        result = result < 0 ? 0 : result; 
        return result ;
    }
}
