/*
 * Wraps the GameGuideWindow component and binds a tips text, a content list and a select button
 * from children 4, 6 and 7; the other children stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_GameGuideWindow : GComponent
    {
        public GTextField m_txt_tips;
        public GList m_list_context;
        public GButton m_btn_select;
        public const string URL = "ui://zd864f1gqhg28u";

        public static UI_GameGuideWindow CreateInstance()
        {
            return (UI_GameGuideWindow)UIPackage.CreateObject("UI_MainCity", "GameGuideWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These indices must match the package layout; if they shift, the casts throw at
            // construction.
            m_txt_tips = (GTextField)GetChildAt(4);
            m_list_context = (GList)GetChildAt(6);
            m_btn_select = (GButton)GetChildAt(7);
        }
    }
}
