/*
 * Binds two children of the LimitActivityGuoQingChallengeView component to public fields so other
 * code can fill them: a time text field at child index 5 and a list at index 8.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityGuoQingChallengeView : GComponent
    {
        public GTextField m_txt_time;
        public GList m_taskList;
        public const string URL = "ui://icm5cc7smj9jrbeu";

        public static UI_LimitActivityGuoQingChallengeView CreateInstance()
        {
            return (UI_LimitActivityGuoQingChallengeView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityGuoQingChallengeView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 4, 6 and 7 are not bound.
            m_txt_time = (GTextField)GetChildAt(5);
            m_taskList = (GList)GetChildAt(8);
        }
    }
}
