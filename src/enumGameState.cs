public enum enumGameState
{
    /// <summary>
    /// The values count up from 0. GS_Number must stay last so that it remains the count, which is
    /// 8.
    /// </summary>
    GS_Login,           // 登陆场景
    GS_Home,            // 进入玩家自身Home界面
    GS_PVE,             // 进入PVE战斗场景
    GS_PVP,             // 进入PVP战斗场景
    GS_Visit,           // 进入访问其他玩家Home界面
    GS_AHome,           // 大厅
    GS_FriendVisit,     // 好友Copy场景
    GS_Arena,           // 竞技场场景

    GS_Number           // 状态的总数
}
