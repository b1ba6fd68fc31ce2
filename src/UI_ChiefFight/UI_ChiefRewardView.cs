/*
 * Binds the ChiefRewardView component with no cached children. CreateInstance returns this type
 * only when it is registered with UIObjectFactory under URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the ChiefRewardView component of UI_ChiefFight.
    /// </summary>
    public class UI_ChiefRewardView : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jss0d5";

        public static UI_ChiefRewardView CreateInstance()
        {
            return (UI_ChiefRewardView)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "ChiefRewardView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
