/*
 * Wraps a qixiChallengeTaskItem row after base construction. It binds the m_isState controller,
 * plus a task name text, an item button, a progress bar and a get button from children 2 to 5 in
 * order.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_qixiChallengeTaskItem : GComponent
    {
        public Controller m_isState;
        public GTextField m_taskName;
        public GButton m_Item;
        public GProgressBar m_taskSch;
        public GButton m_getButton;

        public const string URL = "ui://icm5cc7sk66urbd3";

        public static UI_qixiChallengeTaskItem CreateInstance()
        {
            return (UI_qixiChallengeTaskItem)UIPackage.CreateObject("UI_LimitActivity", "qixiChallengeTaskItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isState = GetControllerAt(0);
            // Children 0 and 1 are not bound, so the first bound child sits at index 2.
            m_taskName = (GTextField)GetChildAt(2);
            m_Item = (GButton)GetChildAt(3);
            m_taskSch = (GProgressBar)GetChildAt(4);
            m_getButton = (GButton)GetChildAt(5);
        }
    }
}
