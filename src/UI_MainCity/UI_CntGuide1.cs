/*
 * Wraps the CntGuide1 component of the UI_MainCity package and, once construction finishes,
 * exposes its guide list and close button as typed fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_CntGuide1 : GComponent
    {
        public GList m_list_guide;
        public GButton m_btn_close;
        public const string URL = "ui://zd864f1gd7t3bdj";

        public static UI_CntGuide1 CreateInstance()
        {
            // This cast only succeeds after BindAll has registered this class for URL.
            return (UI_CntGuide1)UIPackage.CreateObject("UI_MainCity", "CntGuide1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_guide = (GList)GetChildAt(1);
            m_btn_close = (GButton)GetChildAt(2);
        }
    }
}
