/*
 * Binds a controller and a transition of a button in the UI_LimitActivity package, both taken at
 * index 0 of their own collections.
 */
namespace UI_LimitActivity
{
    public class UI_guoqingLotteryBoxItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_boxIconCon;
        public FairyGUI.Transition m_ani1;
        public const string URL = "ui://icm5cc7sdgigrbfi";

        public static UI_guoqingLotteryBoxItem CreateInstance() 
        {
            return (UI_guoqingLotteryBoxItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "guoqingLotteryBoxItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Controllers and transitions are indexed separately, so both lookups use 0 without
            // conflict.
            m_boxIconCon = GetControllerAt(0);
            m_ani1 = GetTransitionAt(0);
        }
    }
}
