/*
 * Wraps xinchunLightButton, a GComponent rather than a GButton. It holds the m_flickerType
 * controller, two images (m_light0 and m_light1) and three transitions, m_ani1 to m_ani3, taken
 * from transition indices 0 to 2.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_xinchunLightButton : GComponent
    {
        public Controller m_flickerType;
        public GImage m_light0;
        public GImage m_light1;
        public Transition m_ani1;
        public Transition m_ani2;
        public Transition m_ani3;

        public const string URL = "ui://icm5cc7skzrgrbj1";

        public static UI_xinchunLightButton CreateInstance()
        {
            return (UI_xinchunLightButton)UIPackage.CreateObject("UI_LimitActivity", "xinchunLightButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_flickerType = GetControllerAt(0);
            // Child 0 is skipped; the images are children 1 and 2, while the transitions use their
            // own list.
            m_light0 = (GImage)GetChildAt(1);
            m_light1 = (GImage)GetChildAt(2);
            m_ani1 = GetTransitionAt(0);
            m_ani2 = GetTransitionAt(1);
            m_ani3 = GetTransitionAt(2);
        }
    }
}
