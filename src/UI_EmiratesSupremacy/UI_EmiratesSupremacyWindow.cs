/*
 * Binding for the EmiratesSupremacyWindow container: a tab controller, a close button and four
 * sub-views (main, occupation, rank, season). Each sub-view is cast to its own binding class by
 * child index.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the EmiratesSupremacyWindow component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_EmiratesSupremacyWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public UI_EmiratesSupremacyMainView m_mainView;
        public UI_OccupationView m_occupationView;
        public UI_rankView m_rankView;
        public UI_SeasonView m_seasonView;
        public FairyGUI.Controller m_tabCtr;
        public const string URL = "ui://5wa6r3o7ndzhm";

        public static UI_EmiratesSupremacyWindow CreateInstance()
        {
            return (UI_EmiratesSupremacyWindow)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "EmiratesSupremacyWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Each sub-view cast needs its class registered by UI_EmiratesSupremacyBinder.BindAll
            // before this window is created, because the children are built inside
            // base.ConstructFromXML.
            m_tabCtr = GetControllerAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(0);
            m_mainView = (UI_EmiratesSupremacyMainView)GetChildAt(1);
            m_occupationView = (UI_OccupationView)GetChildAt(2);
            m_rankView = (UI_rankView)GetChildAt(3);
            m_seasonView = (UI_SeasonView)GetChildAt(4);
        }
    }
}
