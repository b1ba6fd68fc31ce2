/// <summary>
/// FairyGUI package names used by the item tips.
/// </summary>
public static class FGUIResConstDefine
{
    public const string UI_Bag = "UI_Bag";
    public const string UI_Public = "UI_Public";
}
