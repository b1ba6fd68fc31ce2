/*
 * Binds a button with two controllers, a general item button, a pay item button and two loaders,
 * each fetched by position when the component is built from the package.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_awardItem : GButton
    {
        public Controller m_isGetOne;
        public Controller m_isGetTwo;
        public GButton m_generalItem;
        public GButton m_payItem;
        public GLoader m_commonGet;
        public GLoader m_advancedGet;
        public const string URL = "ui://br60o1wygj71rb7g";

        public static UI_awardItem CreateInstance()
        {
            return (UI_awardItem)UIPackage.CreateObject("UI_Activitys", "awardItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 is not bound, so only the second and third controllers are
            // stored. Children 0 and 3–6 are likewise skipped.
            this.m_isGetOne = this.GetControllerAt(1);
            this.m_isGetTwo = this.GetControllerAt(2);
            this.m_generalItem = (GButton)this.GetChildAt(1);
            this.m_payItem = (GButton)this.GetChildAt(2);
            this.m_commonGet = (GLoader)this.GetChildAt(7);
            this.m_advancedGet = (GLoader)this.GetChildAt(8);
        }
    }
}
