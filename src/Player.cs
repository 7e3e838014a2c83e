/*
 * Holds the player's account state as a static server notification and exposes its fields through
 * read-only properties. Helpers compare a needed amount against the current gold, token, worker or
 * soul count. Every property reads playerInfo directly, so values change as soon as that static is
 * replaced, and each reads as 0 or an empty name before it is set. RequestPlayerData asks the
 * server for user data with EventBaseInfo as the callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the Player component that woke.
    /// </summary>
    public static Player msInst = null;
	public static int CurTownHallCfgid;
    /// <summary>
    /// Static, so it is shared by every Player and outlives any one instance; nothing in this class
    /// assigns it.
    /// </summary>
    public static Proto.BaseInfo.Notify_BaseInfo playerInfo;

    #region Property

    public int UID
    {
        get
        {
            if (playerInfo != null)
            {
                return playerInfo.u_id;
            }
            return 0;
        }
    }

    public int Level
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.level;
            }
            return 0;
        }
    }

    public string Name
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.name;
            }
            return string.Empty;
        }
    }

    public int Gold
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.gold;
            }
            return 0;
        }
    }

    public int MaxGold
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.gold_capacity;
            }
            return 0;
        }
    }

    public int Token
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.token;
            }
            return 0;
        }
    }
    
    public int Worker
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.worker;
            }
            return 0;
        }
    }

    public int MaxWorker
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.worker_capacity;
            }
            return 0;
        }
    }

    public int Exp
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.exp;
            }
            return 0;
        }
    }

    public int Feats
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.feats;
            }
            return 0;
        }
    }

    public int Soul
    {
        get
        {
            if(playerInfo != null)
            {
                return playerInfo.soul;
            }
            return 0;
        }
    }

    #endregion


    void Awake()
    {
        msInst = this;
    }

    public void Init()
    {
    }

    public void RequestPlayerData()
    {
        IClt2Srv.msInst.GetUserData(EventBaseInfo);
    }

    public void EventBaseInfo(Dictionary<object, object> data)
    {
    }

    /// <summary>
    /// 是否有空闲工人
    /// </summary>
    public bool IsWorkerFree()
    {
        // Any positive Worker value passes; with no data loaded, Worker is 0 and this returns
        // false.
        return Worker > 0;
    }

    /// <summary>
    /// 令牌是否足够
    /// </summary>
    public bool IsEnoughToken(int needToken)
    {
        return needToken <= Token;
    }

    /// <summary>
    /// 获得缺少金币
    /// </summary>
    public int GetLackedGold(int needGold)
    {
        // Can be negative when gold already covers the need: needing 500 with 800 gold gives -300.
        return needGold - Gold;
    }

    /// <summary>
    /// 金币是否足够
    /// </summary>
    public bool IsEnoughGold(int needGold)
    {
        // Before playerInfo is set, Gold is 0, so only needs of 0 or less pass.
        return needGold <= Gold;
    }

    /// <summary>
    /// 领袖的灵魂是否足够
    /// </summary>
    public bool IsEnoughSoul(int needSoul)
    {
        return needSoul <= Soul;
    }

    public void UseStoneToBuyWorker(Action recall, Action cancelAction = null)
    {
    }

    public void UseStoneToBuyGold(int lackedGold, Action recall, Action cancelAction = null)
    {
    }

    public void UseStoneToBuySoul(int lackedSoul, Action recall)
    {
    }
}
