/*
 * Binds four text fields of the ComTimeMark component, taken in order from child indexes 4 to 7.
 */
namespace UI_Login
{
    public class UI_ComTimeMark : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_txt_time1;
        public FairyGUI.GTextField m_txt_time2;
        public FairyGUI.GTextField m_txt_time3;
        public FairyGUI.GTextField m_txt_time4;
        public const string URL = "ui://5ypvdcdqlck44b";

        public static UI_ComTimeMark CreateInstance()
        {
            return (UI_ComTimeMark)FairyGUI.UIPackage.CreateObject("UI_Login", "ComTimeMark");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 3 are not bound; m_txt_time1 through m_txt_time4 map to indexes 4, 5,
            // 6 and 7 respectively.
            m_txt_time1 = (FairyGUI.GTextField)GetChildAt(4);
            m_txt_time2 = (FairyGUI.GTextField)GetChildAt(5);
            m_txt_time3 = (FairyGUI.GTextField)GetChildAt(6);
            m_txt_time4 = (FairyGUI.GTextField)GetChildAt(7);
        }
    }
}
