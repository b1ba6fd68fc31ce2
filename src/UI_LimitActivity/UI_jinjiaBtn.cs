/*
 * Exposes a controller, a red-point image and a coin loader of a button in the UI_LimitActivity
 * package. UI_jijiaButton uses it as a nested child.
 */
namespace UI_LimitActivity
{
    public class UI_jinjiaBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_titleColorCon;
        public FairyGUI.GImage m_redPoint;
        public FairyGUI.GLoader m_coin;
        public const string URL = "ui://icm5cc7sn06erbet";

        public static UI_jinjiaBtn CreateInstance() 
        {
            return (UI_jinjiaBtn)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "jinjiaBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The second controller, index 1, is bound; the first has no field.
            m_titleColorCon = GetControllerAt(1);
            // The image is child 2 and the loader child 3.
            m_redPoint = (FairyGUI.GImage)GetChildAt(2);
            m_coin = (FairyGUI.GLoader)GetChildAt(3);
        }
    }
}
