/// <summary>
/// FairyGUI package names used by the screens.
/// </summary>
public static class FGUIPackageName
{
    public const string UI_Pet = "UI_Pet";
    public const string UI_Public = "UI_Public";
}
