/// <summary>
/// FairyGUI package names used by the screens.
/// </summary>
public static class ILUIPackageName
{
    public const string UI_ExclusiveVip = "UI_ExclusiveVip";
    public const string UI_Family = "UI_Family";
    public const string UI_Smithing = "UI_Smithing";
}
