/// <summary>
/// Game event ids counting up from GE_Start = 0, each one above the previous; GE_Number is last, so
/// its value equals the number of events listed before it. Adding a member earlier shifts every
/// later value.
/// </summary>
public enum enumGameEvent
{
    GE_Start = 0,
    GE_Update,
    GE_StateChg,
    GE_TapScene,
    GE_ResBHurt,
    GE_BDie,
    GE_ADie,
    GE_HeroDie,
    GE_WallDie,
    GE_DropSoldier,
    GE_Visit,
    GE_ArmCampPosChg,
    GE_ArmCampReSpawn,
    GE_HeroPlatformPosChg,
    GE_HeroPlatformReSpawn,
    GE_BuildingPosChg,
    GE_GRenFinishBd,
    GE_ObjLoadFinish,
    GE_Battle,
    GE_NextPVP,
    GE_RcdESkill,
    GE_BuildHutPosChg,
    GE_ActorsChg,
    GE_UIAnimation,
    GE_HurtInvalid,
    GE_Taunt,

    GE_MarkInfo,
    GE_ClickBuilding,

    GE_LeftClick,
    GE_RightClick,

    GE_ClearEffect,

    GE_FightOver,

    GE_Audio,
    GE_Number,
}
