/*
 * Binds the guide window's controller and its children 0 to 3 in order: a GLoader3D holder, a
 * graph and two guide sub-components. The lookups run once the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_SpineGuideWindow : GComponent
    {
        public Controller m_ctrl_guide;

        public GLoader3D m_spine_guide;

        public GGraph m_model;

        public UI_CntGuide1 m_cnt_guide1;

        public UI_CntGuide2 m_cnt_guide2;

        public const string URL = "ui://zd864f1giowcbdl";

        public static UI_SpineGuideWindow CreateInstance()
        {
            return (UI_SpineGuideWindow)UIPackage.CreateObject("UI_MainCity", "SpineGuideWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_ctrl_guide = GetControllerAt(0);
            m_spine_guide = (GLoader3D)GetChildAt(0);
            m_model = (GGraph)GetChildAt(1);
            // The UI_CntGuide1 and UI_CntGuide2 casts need their extensions registered. Otherwise
            // the lookup returns a plain component and the cast throws.
            m_cnt_guide1 = (UI_CntGuide1)GetChildAt(2);
            m_cnt_guide2 = (UI_CntGuide2)GetChildAt(3);
        }
    }
}
