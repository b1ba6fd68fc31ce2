/*
 * Binds the RewardPreCom component of UI_ChiefFight with no cached fields. CreateInstance's cast
 * succeeds only when this type is registered under URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the RewardPreCom component of UI_ChiefFight.
    /// </summary>
    public class UI_RewardPreCom : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jb4mw7";

        public static UI_RewardPreCom CreateInstance()
        {
            return (UI_RewardPreCom)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "RewardPreCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
