/*
 * Exposes two controllers, a second icon loader and an image of a button in the UI_LimitActivity
 * package. All are bound by index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_gemDrawBoxButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7sqvyirbcr";

        public static UI_gemDrawBoxButton CreateInstance() 
        {
            return (UI_gemDrawBoxButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "gemDrawBoxButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The first controller becomes m_boxQuityCon and the second m_effectCtrl, in that
            // order.
            m_boxQuityCon = GetControllerAt(0);
            m_effectCtrl = GetControllerAt(1);
            m_icon2 = (FairyGUI.GLoader)GetChildAt(1);
            // The image is child 6, so the button needs at least seven children.
            m_redpoint = (FairyGUI.GImage)GetChildAt(6);
        }
    }
}
