/*
 * Wraps the NoviceDictionaryWindow component, binding two controllers and six children by index: a
 * background button, small and big page lists, a content label, a go button and a frame group.
 * Child 2 is skipped, so the content label sits at index 3.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_NoviceDictionary
{
    public class UI_NoviceDictionaryWindow : GComponent
    {
        public FairyGUI.Controller m_btnShowCtrl;
        public FairyGUI.Controller m_ctrl_hideContent;
        public GButton m_Bg;
        public GList m_smallPageList;
        public GLabel m_content;
        public GList m_bigPageList;
        public GButton m_goBtn;
        public GGroup m_Frame;
        public const string URL = "ui://kp66zh3lmfa20";

        public static UI_NoviceDictionaryWindow CreateInstance()
        {
            return (UI_NoviceDictionaryWindow)UIPackage.CreateObject("UI_NoviceDictionary", "NoviceDictionaryWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btnShowCtrl = GetControllerAt(0);
            m_ctrl_hideContent = GetControllerAt(1);
            // Controllers and children are numbered separately, so controller 0 and child 0 are
            // unrelated.
            m_Bg = (GButton)GetChildAt(0);
            m_smallPageList = (GList)GetChildAt(1);
            m_content = (GLabel)GetChildAt(3);
            m_bigPageList = (GList)GetChildAt(4);
            m_goBtn = (GButton)GetChildAt(5);
            m_Frame = (GGroup)GetChildAt(6);
        }
    }
}
