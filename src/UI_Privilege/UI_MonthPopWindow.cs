/*
 * Binds a component's graph at child 0, a buy button, an effective-time text field and a close
 * button by child index from its package layout.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_MonthPopWindow : GComponent
    {
        public GGraph m_back;
        public GButton m_buy;
        public GTextField m_effective_time;
        public GButton m_closeButton;
        public const string URL = "ui://kownytwhihzah";

        public static UI_MonthPopWindow CreateInstance()
        {
            return (UI_MonthPopWindow)UIPackage.CreateObject("UI_Privilege", "MonthPopWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_back = (GGraph)GetChildAt(0);
            m_buy = (GButton)GetChildAt(3);
            m_effective_time = (GTextField)GetChildAt(4);
            // Children 1, 2 and 5 to 7 have no field.
            m_closeButton = (GButton)GetChildAt(8);
        }
    }
}
