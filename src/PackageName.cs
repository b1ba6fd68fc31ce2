/// <summary>
/// FairyGUI package names used by the screens.
/// </summary>
public static class PackageName
{
    public const string UI_Public = "UI_Public";
    public const string UI_StoreHouse = "UI_StoreHouse";
    public const string UI_SystemSetting = "UI_SystemSetting";
}
