/*
 * Binding for EntertainmentWindow: a background frame, a big page list, bag, pet, start, team and
 * tips buttons, a resource component, and report and team lists. It has no controllers, so
 * ConstructFromXML only binds children 0 to 9 after base construction.
 */
namespace UI_Entertainment
{
    /// <summary>
    /// Binding of the EntertainmentWindow component of UI_Entertainment.
    /// </summary>
    public class UI_EntertainmentWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_bgFrame;
        public FairyGUI.GList m_bigPageList;
        public FairyGUI.GButton m_btn_bag;
        public FairyGUI.GButton m_btn_pet;
        public FairyGUI.GButton m_btn_start;
        public FairyGUI.GButton m_btn_team;
        public FairyGUI.GButton m_btn_tips;
        public FairyGUI.GComponent m_cnt_resource;
        public FairyGUI.GList m_list_report;
        public FairyGUI.GList m_list_team;
        public const string URL = "ui://e4ntm9wkn7alr";

        public static UI_EntertainmentWindow CreateInstance()
        {
            return (UI_EntertainmentWindow)FairyGUI.UIPackage.CreateObject("UI_Entertainment", "EntertainmentWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // All ten children are stock FairyGUI types, so these casts depend only on the
            // package's child order and types, not on any binder registration. Only CreateInstance
            // needs this class itself registered.
            m_bgFrame = (FairyGUI.GComponent)GetChildAt(0);
            m_bigPageList = (FairyGUI.GList)GetChildAt(1);
            m_btn_bag = (FairyGUI.GButton)GetChildAt(2);
            m_btn_pet = (FairyGUI.GButton)GetChildAt(3);
            m_btn_start = (FairyGUI.GButton)GetChildAt(4);
            m_btn_team = (FairyGUI.GButton)GetChildAt(5);
            m_btn_tips = (FairyGUI.GButton)GetChildAt(6);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(7);
            m_list_report = (FairyGUI.GList)GetChildAt(8);
            m_list_team = (FairyGUI.GList)GetChildAt(9);
        }
    }
}
