/*
 * Serves as the client's request gateway to the game server. Awake publishes the instance through
 * msInst, Start opens the connection, and Update ticks ConnectManager and hands each received
 * message to SDKMain. Most request methods fill a Proto message and call send. When given a
 * callback, they also register it with SDKMain under the message id the reply is expected to
 * carry. Replies are dispatched only from Update, so a callback registered right after send is in
 * place before its reply arrives, as long as the caller runs on Unity's main thread. A few methods
 * send nothing and only register a listener for server pushes.
 */
using System;
using System.Collections.Generic;
using SDK;
using UnityEngine;
using Proto;
using Proto.BaseInfo;
using Request_Login = Proto.Login.Request_Login;

/// <summary>
/// Interface clt to srv
/// </summary>
public class IClt2Srv : MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so it stays null until this component has awoken; other scripts reading it in
    /// their own Awake may still see null.
    /// </summary>
    public static IClt2Srv msInst = null;

    /// <summary>
    /// Fallback username for both Login overloads when the caller passes null or an empty string;
    /// pwd below does the same for the password.
    /// </summary>
    public string name = "fff";
    public string pwd = "123";
    /// <summary>
    /// Login server id sent by the three-argument Login. The overload that takes serverId sends its
    /// own argument instead, because that parameter hides this field.
    /// </summary>
    public int serverId = 2;

    /// <summary>
    /// The game server's connection, opened in Start to the address in the "GameServer" setting.
    /// </summary>
    public IConnect conn;

    /// <summary>
    /// Members are sent to the server by name, not by number, so renaming a member changes the
    /// value the server receives.
    /// </summary>
    public enum RecuitType
    {
        token = 0,
        multi_token = 1,
        fame = 2,
        multi_fame = 3
    }

    void Awake()
    {
        msInst = this;
    } // unity function

    // Use this for initialization
    void Start()
    {
        // The connection must exist before Update first polls conn; Unity runs Start before this
        // component's first Update.
        Connect();
    } // unity function

    /// <summary>
    /// Ticks the connection and hands each received message to SDKMain's handlers.
    /// </summary>
    void Update()
    {
        ConnectManager.Instance.Tick();
        byte[] buf;
        int offset, size;
        // Loops until Recv returns false, so every message already available is dispatched this
        // frame rather than one per frame. buf, offset and size locate one message's bytes.
        while (conn.Recv(out buf, out offset, out size))
        {
            SDKMain.msInst.OnRecvMsg(buf, offset, size);
        }
    } // unity function

    void Connect()
    {
        Dictionary<string, object> cfg = new Dictionary<string, object>();
        // The address comes from the GameServer player preference and falls back to a loopback TCP
        // address on port 8300 when that preference is unset.
        cfg["uri"] = PlayerPrefs.GetString("GameServer", "tcp://127.0.0.1:8300");
        // The version is stored in the config as a double, converted from SDKMain's value.
        cfg["version"] = (double)SDKMain.msInst.version;
        conn = ConnectManager.Instance.Open(cfg);
    } // Connect

    /// <summary>
    /// login
    /// </summary>
    /// <param name="_name"> name</param>
    /// <param name="_pwd">pwd</param>
    public void Login(string _name, string _pwd, Action<Dictionary<object, object>> call = null)
    {
        Request_Login login = new Request_Login();
        // Null or empty arguments fall back to the name and pwd fields, so Login(null, null) logs
        // in with the inspector defaults.
        login.username = string.IsNullOrEmpty(_name) ? name : _name;
        login.password = string.IsNullOrEmpty(_pwd) ? pwd : _pwd;
        login.login_server_id = serverId;
        login.send();

        if (call != null)
        {
            // Without a callback nothing is registered here, and the Response_Login reply is left
            // to handlers registered elsewhere, if any.
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Login.Response_Login, call, false);
        }
    } // Login


    /// <summary>
    /// Same as the other Login, except the login server id comes from this argument; the serverId
    /// field is neither read nor changed.
    /// </summary>
    public void Login(int serverId, string _name, string _pwd, Action<Dictionary<object, object>> call = null)
    {
        Request_Login login = new Request_Login();
        login.username = string.IsNullOrEmpty(_name) ? name : _name;
        login.password = string.IsNullOrEmpty(_pwd) ? pwd : _pwd;
        login.login_server_id = serverId;
        login.send();

        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Login.Response_Login, call, false);
        }
    } // Login

    // 同步数据
    public void GetUserData(Action<Dictionary<object, object>> call = null)
    {
        // The server answers with a Notify_BaseInfo push rather than a response, so the callback
        // is tied to that notify id.
        Request_BaseInfo request_user = new Request_BaseInfo();
        request_user.send();

        if (call != null)
            SDKMain.msInst.RegisterHandler(Proto.MsgID.BaseInfo.Notify_BaseInfo, call, false);
    } // GetUserData

    //================== Soldier || Building ==================//
    public void RequestAddSoldier(int buildId, int soldierId, int num = 1)
    {
        // The soldier requests take no callback, so their outcome is not tied to any handler here.
        Proto.Building.Request_AddSoldier reqAddSoldier = new Proto.Building.Request_AddSoldier();
        reqAddSoldier.num = num;
        // id carries the building and soldier_cfgid the soldier config id; num defaults to one.
        reqAddSoldier.id = buildId;
        reqAddSoldier.soldier_cfgid = soldierId;
        reqAddSoldier.send();
    }
    public void RequestDelSoldier(int buildId, int soldierId, int num = 1)
    {
        // Removing soldiers uses the ReduceSoldier message with the same three fields as
        // RequestAddSoldier.
        Proto.Building.Request_ReduceSoldier reqAddSoldier = new Proto.Building.Request_ReduceSoldier();
        reqAddSoldier.num = num;
        reqAddSoldier.id = buildId;
        reqAddSoldier.soldier_cfgid = soldierId;
        reqAddSoldier.send();
    }
    public void RequestFinishSoldier(int buildId, bool isFinishAll = false)
    {
        // Only the building id and the is_finish_all flag are sent; the flag is false unless the
        // caller asks otherwise.
        Proto.Building.Request_FinishSoldier reqAddSoldier = new Proto.Building.Request_FinishSoldier();
        reqAddSoldier.id = buildId;
        reqAddSoldier.is_finish_all = isFinishAll;
        reqAddSoldier.send();
    }

    // 抓取士兵
    public void RequestGetAllTrainSoldier(Action<Dictionary<object, object>> callback)
    {
		// The soldiers come back in Notify_SoldierInfo, which the callback is registered for.
		Proto.Soldier.Notify_SoldierInfo.SoldierInBarrack req = new Proto.Soldier.Notify_SoldierInfo.SoldierInBarrack();
		req.send();
		if (callback != null)
			SDKMain.msInst.RegisterHandler(Proto.MsgID.Soldier.Notify_SoldierInfo, callback, false);
    }
	//================== Soldier || Building ==================//


	public void UpdateItem(Action<Dictionary<object, object>> call, int id)
    {
        // The callback comes first and the item id second here, and the id travels in the cfgid
        // field.
        Proto.Building.Request_UpgradeItem updateRequest = new Proto.Building.Request_UpgradeItem();
        updateRequest.cfgid = id;
        updateRequest.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_UpgradeItem, call, false);
        }
    }

    public void UpdateItemFinish(Action<Dictionary<object, object>> call)
    {
        // Writes "send" to the Unity console on every call.
        print("send");
        Proto.Building.Request_FinishUpgradeItem updateRequest = new Proto.Building.Request_FinishUpgradeItem();
        updateRequest.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_FinishUpgradeItem, call, false);
        }
    }


    public void GetAllSkill(Action<Dictionary<object, object>> call)
    {
        // The spell list arrives as Notify_SpellInfo, not Response_SpellInfo, so the callback is
        // registered under the notify id.
        Proto.Spell.Request_SpellInfo theRequest = new Proto.Spell.Request_SpellInfo();
        theRequest.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Spell.Notify_SpellInfo, call, false);
        }
    }

    /// <summary>
    /// 场景信息请求
    /// </summary>
    public void RequestLoadScene(Action<Dictionary<object, object>> callback = null)
    {
        // The request carries no fields; the reply is expected as Response_SceneInfo.
        Proto.Scene.Request_SceneInfo request_sceneInfo = new Proto.Scene.Request_SceneInfo();
        request_sceneInfo.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Scene.Response_SceneInfo, callback, false);
        }
    }

    /// <summary>
    /// Registers a listener only and sends nothing. The callback fires whenever the server pushes a
    /// single building's info.
    /// </summary>
    public void RegisterOneBuildingInfo(Action<Dictionary<object, object>> callback)
    {
        SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_BuildingInfo, callback, false);
    }

    /// <summary>
    /// Also a listener only; the callback runs whenever a Notify_BuildingInfoList push is
    /// dispatched, since nothing is requested here.
    /// </summary>
    public void RegisterAllBuildingInfo(Action<Dictionary<object, object>> callback)
    {
        SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_BuildingInfoList, callback, false);
    }

    /// <summary>
    /// 创建建筑
    /// </summary>
    /// <param name="cfgid"></param>
    /// <param name="pos"></param>
    /// <param name="callback"></param>
    public void RequestCreateBuilding(int cfgid, int pos, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Building.Request_Add request_Add = new Proto.Building.Request_Add();
        // cfgid selects the building type, and position is a single int rather than a coordinate
        // pair.
        request_Add.cfgid = cfgid;
        request_Add.position = pos;
        request_Add.send();

        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Add, callback, false);
        }
    }



    /// <summary>
    /// 移动建筑
    /// </summary>
    /// <param name="buildingID"></param>
    /// <param name="newPos"></param>
    /// <param name="callback"></param>
    public void RequestMoveBuilding(int buildingID, int newPos, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Building.Request_Move moveRequest = new Proto.Building.Request_Move();
        // Moving uses the building's instance id, unlike creation, which uses the config id.
        // newPos takes the same int form as the position in RequestCreateBuilding.
        moveRequest.id = buildingID;
        moveRequest.position = newPos;
        moveRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Move, callback, false);
        }
    }

    /// <summary>
    /// 完成 升级 
    /// </summary>
    /// <param name="buildingID">building identity.</param>
    /// <param name="callback">Callback.</param>
    public void RequestFinishBuilding(int buildingID, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Building.Request_Finish moveRequest = new Proto.Building.Request_Finish();
        // The local is named moveRequest but holds a Request_Finish; only the building id is sent.
        moveRequest.id = buildingID;
        moveRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Finish, callback, false);
        }
    }


    /// <summary>
    /// 升级建筑
    /// </summary>
    /// <param name="buildingID"></param>
    /// <param name="callback"></param>
    public void RequestUpgradeBuilding(int buildingID, Action<Dictionary<object, object>> callback = null)
    {
        // Starts an upgrade by building instance id; the reply comes back as Response_Upgrade.
        Proto.Building.Request_Upgrade upgradeRequest = new Proto.Building.Request_Upgrade();
        upgradeRequest.id = buildingID;
        upgradeRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Upgrade, callback, false);
        }
    }

    /// <summary>
    /// 取消升级建筑
    /// </summary>
    /// <param name="buildingID"></param>
    /// <param name="callback"></param>
    public void RequestCancelUpgradeBuilding(int buildingID, Action<Dictionary<object, object>> callback = null)
    {
        // Cancelling also needs only the instance id; the reply id is Response_Cancel.
        Proto.Building.Request_Cancel cancelRequest = new Proto.Building.Request_Cancel();
        cancelRequest.id = buildingID;
        cancelRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Cancel, callback, false);
        }
    }

    /// <summary>
    /// Sends the same request and registers the same Notify_TownHallInfo id as RequestTownHallGold,
    /// so the two methods behave the same.
    /// </summary>
    public void Request_TownHallInfo(Action<Dictionary<object, object>> callback = null)
    {
        Proto.Building.Request_TownHallInfo townHallInfoRequest = new Proto.Building.Request_TownHallInfo();
        townHallInfoRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_TownHallInfo, callback, false);
        }
    }

    /// <summary>
    /// 获取 金矿 信息
    /// </summary>
    /// <param name="callback"></param>
    public void RequestGoldProducer(Action<Dictionary<object, object>> callback = null)
    {
        // No building id is sent; producer data comes back as the list notify
        // Notify_GoldProducerInfoList.
        Proto.Building.Request_GoldProducerInfo producerInfoRequest = new Proto.Building.Request_GoldProducerInfo();
        producerInfoRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_GoldProducerInfoList, callback, false);
        }
    }

    /// <summary>
    /// 采金
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public void RequestGetGold(int id, Action<Dictionary<object, object>> callback = null)
    {
        // Collecting uses Request_Gain with the producer's building id, answered by Response_Gain.
        Proto.Building.Request_Gain gainRequest = new Proto.Building.Request_Gain();
        gainRequest.id = id;
        gainRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Gain, callback, false);
        }
    }

    /// <summary>
    /// 加速建筑
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public void RequestAccelerateBuilding(int id, Action<Dictionary<object, object>> callback = null)
    {
        // Speeds up the building with this instance id; the reply is Response_Accelerate.
        var speedup = new Proto.Building.Request_Accelerate();
        speedup.id = id;
        speedup.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Response_Accelerate, callback, false);
        }
    }

    public void RequestGoldStorage(Action<Dictionary<object, object>> callback = null)
    {
        // Like RequestGoldProducer, this sends no id and waits for a list notify, here
        // Notify_GoldStorageInfoList.
        Proto.Building.Request_GoldStorageInfo moneyInfoRequest = new Proto.Building.Request_GoldStorageInfo();
        moneyInfoRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_GoldStorageInfoList, callback, false);
        }
    }

    public void RequestTownHallGold(Action<Dictionary<object, object>> callback = null)
    {
        Proto.Building.Request_TownHallInfo townhallRequest = new Proto.Building.Request_TownHallInfo();
        townhallRequest.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Building.Notify_TownHallInfo, callback, false);
        }
    }


    //===========================Friend main
    public void Request_NotifyFriendList(Action<Dictionary<object, object>> call)
    {
        // The friend list arrives as Notify_FriendList, so the callback is keyed to the notify id
        // rather than to a response.
        Proto.Friend.Request_FriendList a = new Proto.Friend.Request_FriendList();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Notify_FriendList, call, false);
        }
    }


    //好友添加服务端
    public void Request_ADDFriend(int id, bool isAll, Action<Dictionary<object, object>> call)
    {
        Proto.Friend.Request_AddFriend a = new Proto.Friend.Request_AddFriend();
        // u_id is the other user's id, and is_all is passed through as given; the confirm and
        // refuse requests below use the same pair of fields.
        a.u_id = id;
        a.is_all = isAll;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_AddFriend, call, false);
        }
    }


    //删除好友服务端
    public void Request_DeleteFriend(int id, Action<Dictionary<object, object>> call)
    {
        Proto.Friend.Request_DeleteFriend a = new Proto.Friend.Request_DeleteFriend();
        a.u_id = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_DeleteFriend, call, false);
        }
    }

    //好友申请通知
    public void Notify_FriendADDInfo(Action<Dictionary<object, object>> call)
    {
        // Sends nothing; the callback is registered for Notify_RequestList pushes.
        SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Notify_RequestList, call, false);
    }

    //确认加好噢友
    public void Request_ConfirmAddFriend(int uid, bool isAll, Action<Dictionary<object, object>> call)
    {
        Proto.Friend.Request_ConfirmAddFriend a = new Proto.Friend.Request_ConfirmAddFriend();
        a.u_id = uid;
        a.is_all = isAll;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_ConfirmAddFriend, call, false);
        }
    }


    //拒绝加为好友服务端
    public void Request_RefuseAddFriend(int uid, bool isAll, Action<Dictionary<object, object>> call)
    {
        Proto.Friend.Request_RefuseAddFriend a = new Proto.Friend.Request_RefuseAddFriend();
        a.u_id = uid;
        a.is_all = isAll;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_RefuseAddFriend, call, false);
        }
    }


    //推荐好友
    public void Request_RecommendFriendList(Action<Dictionary<object, object>> call)
    {
        // Takes no user id; the reply id is Response_RecommendFriendList.
        Proto.Friend.Request_RecommendFriendList a = new Proto.Friend.Request_RecommendFriendList();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_RecommendFriendList, call, false);
        }
    }

    //朝贡
    public void Request_FriendChaoGong(Action<Dictionary<object, object>> call, int id)
    {
        // Callback first, then the target user id, the same order used by Request_FriendZan and
        // Request_FriendTiaoZhan.
        Proto.Friend.Request_FriendChaoGong a = new Proto.Friend.Request_FriendChaoGong();
        a.u_id = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_FriendChaoGong, call, false);
        }
    }

    //赞美
    public void Request_FriendZan(Action<Dictionary<object, object>> call, int id)
    {
        Proto.Friend.Request_FriendZan a = new Proto.Friend.Request_FriendZan();
        a.u_id = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_FriendZan, call, false);
        }
    }

    //收贡服务端
    public void Request_FriendShouGong(Action<Dictionary<object, object>> call)
    {
        // Sends no user id, unlike Request_FriendChaoGong and Request_FriendZan, and waits for
        // Response_FriendShouGong.
        Proto.Friend.Request_FriendShouGong a = new Proto.Friend.Request_FriendShouGong();

        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_FriendShouGong, call, false);
        }
    }


    //挑战
    public void Request_FriendTiaoZhan(Action<Dictionary<object, object>> call, int id)
    {
        Proto.Friend.Request_FriendTiaoZhan a = new Proto.Friend.Request_FriendTiaoZhan();
        a.u_id = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Friend.Response_FriendTiaoZhan, call, false);
        }
    }


    //===========任务信息
    public void Request_TaskList(Action<Dictionary<object, object>> call = null)
    {
        // The task list arrives as the Notify_TaskList push. The callback is optional here, unlike
        // in the friend methods.
        Proto.Task.Request_TaskList a = new Proto.Task.Request_TaskList();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Task.Notify_TaskList, call, false);
        }
    }

    //任务领取
    public void Request_TaskReward(int id, Action<Dictionary<object, object>> call = null)
    {
        Proto.Task.Request_TaskReward a = new Proto.Task.Request_TaskReward();
        // id is sent in the cfgid field; the reply is Response_TaskReward.
        a.cfgid = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Task.Response_TaskReward, call, false);
        }
    }

    //===========成就 信息
    public void Request_AchiList(Action<Dictionary<object, object>> call = null)
    {
        // Achievement data arrives as the Notify_AchievementInfoList push.
        Proto.Achievement.Request_AchievementInfo a = new Proto.Achievement.Request_AchievementInfo();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Achievement.Notify_AchievementInfoList, call, false);
        }
    }

    //成就领取
    public void Request_AchievementLingQu(int id, Action<Dictionary<object, object>> call = null)
    {
        Proto.Achievement.Request_AchievementLingQu a = new Proto.Achievement.Request_AchievementLingQu();
        a.cfgid = id;
        // As with task rewards, the id travels in cfgid and the reply is
        // Response_AchievementLingQu.
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Achievement.Response_AchievementLingQu, call, false);
        }
    }


    //===========兑换信息
    public void Request_Exchange(int cfgId, int token, Action<Dictionary<object, object>> call = null)
    {
        Proto.Shop.Request_Exchange request = new Proto.Shop.Request_Exchange();
        request.cfgid = cfgId;
        request.token = token;
        request.send();
        // After sending, echoes the token and cfgid values to the console on every exchange.
        print("token:" + token + ",cfgid:" + cfgId);

        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Shop.Response_Exchange, call, false);
        }
    }


    //===========英雄信息
    public void RequestHeroInfo(Action<Dictionary<object, object>> callback = null)
    {
        // Hero data is answered by Response_HeroInfo, not by a notify.
        Proto.Hero.Request_HeroInfo request = new Proto.Hero.Request_HeroInfo();
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroInfo, callback, false);
        }
    }

    // 招募英雄
    public void RequestRecruitHero(RecuitType recuitType, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Hero.Request_HeroRecruit request = new Proto.Hero.Request_HeroRecruit();
        // ToString yields the member name, so RecuitType.multi_token sends the text "multi_token".
        request.currency = recuitType.ToString();
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroRecruit, callback, false);
        }
    }

	// 升级英雄
	public void RequestUpgradeHero(int id, Action<Dictionary<object, object>> callback = null)
	{
		Proto.Hero.Request_HeroLevelUp request = new Proto.Hero.Request_HeroLevelUp();
		// Only the hero id is sent with Request_HeroLevelUp.
		request.id = id;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroLevelUp, callback, false);
        }
	}


    // 晋升英雄
    public void RequestProgressHero(int id, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Hero.Request_HeroQualityUp request = new Proto.Hero.Request_HeroQualityUp();
        // Uses Request_HeroQualityUp with only the hero id.
        request.id = id;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroQualityUp, callback, false);
        }
    }


    // 锁定/解锁 英雄
    public void RequestLockUnLockHero(int id, bool isLocked, Action<Dictionary<object, object>> callback = null)
    {
        Proto.Hero.Request_HeroLock request = new Proto.Hero.Request_HeroLock();
        request.id = id;
        // locked is set straight from isLocked, so this one method locks (true) and unlocks
        // (false).
        request.locked = isLocked;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroLock, callback, false);
        }
    }


	// 选择将领 
	public void RequestSelectHeroToPlatform(int heroPlatformID, int heroID, Action<Dictionary<object, object>> callback = null)
	{
		// The first parameter is the platform building and goes to build_id; the second is the
		// hero and goes to id. Swapping the arguments sends the wrong pair.
		Proto.Hero.Request_DianJiang request = new Proto.Hero.Request_DianJiang();
		request.id = heroID;
		request.build_id = heroPlatformID;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_DianJiang, callback, false);
        }
	}

	//刷新技能
	public void RequestFreshHeroSkill(int heroID, Action<Dictionary<object, object>> callback = null)
	{
		// The refresh and replace requests both send only the hero id and differ only in message
		// type and reply id.
		Proto.Hero.Request_RefreshSkill request = new Proto.Hero.Request_RefreshSkill();
		request.id = heroID;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_RefreshSkill, callback, false);
        }
	}

	//替换技能
	public void RequestReplaceHeroSkill(int heroID, Action<Dictionary<object, object>> callback = null)
	{
		Proto.Hero.Request_ReplaceSkill request = new Proto.Hero.Request_ReplaceSkill();
		request.id = heroID;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_ReplaceSkill, callback, false);
        }
	}
	
	//卖英雄 
	public void RequestSellHero(List<int> listHeroID,Action<Dictionary<object, object>> callback = null)
	{
		Proto.Hero.Request_HeroSell request = new Proto.Hero.Request_HeroSell();
		// Sells several heroes in one request, with listHeroID supplying the ids as id_list.
		request.id_list = listHeroID;
        request.send();
        if (callback != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Hero.Response_HeroSell, callback, false);
        }
	}

    //PVE信息
    public void Request_PVEList(Action<Dictionary<object, object>> call)
    {
        // PVE data arrives as the Notify_PVEInfo push.
        Proto.PVE.Request_PVEInfo a = new Proto.PVE.Request_PVEInfo();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.PVE.Notify_PVEInfo, call, false);
        }
    }

    public void Request_LoginRewardList(Action<Dictionary<object, object>> call)
    {
        // The list reply is registered under Notify_LoginRewardInfoList, not under the
        // Response_LoginRewardList id that Proto.MsgID.Activation also defines.
        Proto.Activation.Request_LoginRewardList a = new Proto.Activation.Request_LoginRewardList();
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Activation.Notify_LoginRewardInfoList, call, false);
        }
    }

    public void Request_LoginReward(int id, Action<Dictionary<object, object>> call)
    {
        Proto.Activation.Request_LoginReward a = new Proto.Activation.Request_LoginReward();
        // id travels as cfgid; the reply is Response_LoginReward.
        a.cfgid = id;
        a.send();
        if (call != null)
        {
            SDKMain.msInst.RegisterHandler(Proto.MsgID.Activation.Response_LoginReward, call, false);
        }
    }
}
