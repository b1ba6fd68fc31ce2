namespace UI_SoulBattle
{
    /// <summary>
    /// Binding of the UISoulBattleMainWindow component of UI_SoulBattle.
    /// </summary>
    public class UI_UISoulBattleMainWindow : FairyGUI.GComponent
    {
        public const string URL = "ui://elpoh1k1ta180";

        public static UI_UISoulBattleMainWindow CreateInstance()
        {
            return (UI_UISoulBattleMainWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UISoulBattleMainWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
