/*
 * Treasure box button that binds controllers 1 and 2 and two icon loaders at child indexes 1 and
 * 2.
 */
namespace UI_LuckCard
{
    public class UI_TreasureBoxButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.GLoader m_icon1;
        public FairyGUI.GLoader m_icon2;
        public const string URL = "ui://8zj8s8drrx6jt";

        public static UI_TreasureBoxButton CreateInstance()
        {
            return (UI_TreasureBoxButton)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "TreasureBoxButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is left unbound, so the bindings start at index 1, and adding a
            // controller ahead of these in the package shifts both.
            m_effectCtrl = GetControllerAt(1);
            m_boxQuityCon = GetControllerAt(2);
            m_icon1 = (FairyGUI.GLoader)GetChildAt(1);
            m_icon2 = (FairyGUI.GLoader)GetChildAt(2);
        }
    }
}
