/// <summary>
/// Numbers guide events, guide step states and guide target parameter kinds. Several names alias
/// another member, so they share its value.
/// </summary>
public enum GuideEventID
{
    Nil = 0,
    GuideFinish = 1,
    Level = 2,
    Task = 3,
    OpenWnd = 4,
    IntoBattle = 5,
    BattleUnitHp = 6,
    BattleUnitBuff = 7,
    BattleUnitCampChange = 8,
    BattleRound = 9,
    BattleUnitDeath = 10,
    BagItem = 11,
    Map = 12,
    NotInBattle = 13,
    Equip = 14,
    /// <summary>
    /// Custom events sit at 1000 and 1001, apart from the events numbered 0 to 14.
    /// </summary>
    Customize_1000 = 1000,
    Customize_1001 = 1001,
    ClickGuideBtn = 9999,
    ClickScreen = 10000,
    // Events that finish a step: finishedCondition 1 by a screen click, otherwise by the target click
    Guide_Finish_one_click = ClickScreen,
    Guide_Finished_Tigger = ClickGuideBtn,
}

public enum GuideStepStatus
{
    Initialize = 0,
    Begin = 1,
    Ready = 2,
    Exit = 3,
    Finshed = 4,
    /// <summary>
    /// NONE aliases Initialize, so a defaulted status of 0 reads as both.
    /// </summary>
    NONE = Initialize,
}

public enum GuideTargetParamType
{
    Normal = 0,
    Index = 1,
    Item = 2,
    Pet = 3,
    Unit = 4,
    Partner = 5,
    SceneNpc = 6,
    MagicGroup = 7,
}
