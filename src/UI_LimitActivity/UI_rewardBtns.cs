/*
 * Exposes a rewardBtns button's state and box-quality controllers, two icon loaders, a point text
 * and the m_redPoint image. All are looked up by index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_rewardBtns : GButton
    {
        public Controller m_state;
        public Controller m_boxQualityCon;
        public GLoader m_icon1;
        public GLoader m_icon2;
        public GTextField m_pointText;
        public GImage m_redPoint;

        public const string URL = "ui://icm5cc7ss7r9b5u";

        public static UI_rewardBtns CreateInstance()
        {
            return (UI_rewardBtns)UIPackage.CreateObject("UI_LimitActivity", "rewardBtns");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers start at index 1 and the children skip index 2. The GImage cast on child
            // 4 throws if that child is another type.
            m_state = GetControllerAt(1);
            m_boxQualityCon = GetControllerAt(2);
            m_icon1 = (GLoader)GetChildAt(0);
            m_icon2 = (GLoader)GetChildAt(1);
            m_pointText = (GTextField)GetChildAt(3);
            m_redPoint = (GImage)GetChildAt(4);
        }
    }
}
