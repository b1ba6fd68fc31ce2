/*
 * Wraps the ComContentTips component and exposes its only bound child, the list at index 0, as
 * m_list.
 */
namespace UI_Login
{
    public class UI_ComContentTips : FairyGUI.GComponent
    {
        public FairyGUI.GList m_list;
        public const string URL = "ui://5ypvdcdqs8lf11";

        public static UI_ComContentTips CreateInstance()
        {
            return (UI_ComContentTips)FairyGUI.UIPackage.CreateObject("UI_Login", "ComContentTips");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_list = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
