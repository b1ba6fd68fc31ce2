/*
 * Wraps the awardView component of UI_DailyActivities: a UI_activeSlider, a total text field, a
 * schedule button and four UI_awardItemButton children. ConstructFromXML stores them in fields by
 * child index after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_DailyActivities
{
    public class UI_awardView : GComponent
    {
        public UI_activeSlider m_activeSlider;
        public GTextField m_activeAllNum;
        public GButton m_scheduleButton;
        public UI_awardItemButton m_awardItemButton1;
        public UI_awardItemButton m_awardItemButton2;
        public UI_awardItemButton m_awardItemButton3;
        public UI_awardItemButton m_awardItemButton4;
        public const string URL = "ui://s51ai7dojbu7a";

        public static UI_awardView CreateInstance()
        {
            return (UI_awardView)UIPackage.CreateObject("UI_DailyActivities", "awardView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The slider and award-button casts succeed only if those classes are registered for
            // their package items before this view is created. The award buttons take indices 6 to
            // 9 in order.
            m_activeSlider = (UI_activeSlider)GetChildAt(1);
            m_activeAllNum = (GTextField)GetChildAt(4);
            m_scheduleButton = (GButton)GetChildAt(5);
            m_awardItemButton1 = (UI_awardItemButton)GetChildAt(6);
            m_awardItemButton2 = (UI_awardItemButton)GetChildAt(7);
            m_awardItemButton3 = (UI_awardItemButton)GetChildAt(8);
            m_awardItemButton4 = (UI_awardItemButton)GetChildAt(9);
        }
    }
}
