/// <summary>
/// Battle report lines, numbered as in their names.
/// </summary>
public enum BattleCmdE
{
    Output_26_UseMagicAll = 26,
    Output_27_UseSkill = 27,
    Output_28_UseMagic = 28,
    Output_29_UseSkillAll = 29,
    Output_30_UsePKSkill = 30,
    Output_33_UsePetSkill = 33,
    Output_34_UsePetSkillToSome = 34,
    Output_35_PetEnterFailed = 35,
    Output_36_PetExit = 36,
    Output_37_EscapeSkill = 37,
    Output_38_HasBeenKilled = 38,
    Output_39_File = 39,
    Output_41_EscapeSucceeded = 41,
    Output_42_EscapeFailed = 42,
}
