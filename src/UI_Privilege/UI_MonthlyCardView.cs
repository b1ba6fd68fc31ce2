/*
 * Binds a view's one controller, a list at child 0 and a text field at child 3, so callers can
 * fill the list and set the text directly.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_MonthlyCardView : GComponent
    {
        public Controller m_isActivityCard;
        public GList m_monthlyCardList;
        public GTextField m_curOffTime;
        public const string URL = "ui://kownytwhgj71r1g";

        public static UI_MonthlyCardView CreateInstance()
        {
            return (UI_MonthlyCardView)UIPackage.CreateObject("UI_Privilege", "MonthlyCardView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isActivityCard = GetControllerAt(0);
            // Children 1 and 2 have no field.
            m_monthlyCardList = (GList)GetChildAt(0);
            m_curOffTime = (GTextField)GetChildAt(3);
        }
    }
}
