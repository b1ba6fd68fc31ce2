/*
 * Binds a component's two controllers, a button, an award list and a day text field to fields. The
 * controllers are taken by their order and the children by their index in the layout.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_CardAwardItem : GComponent
    {
        public Controller m_isDraw;
        public Controller m_isVip;
        public GButton m_drawButton;
        public GList m_awardList;
        public GTextField m_dayText;
        public const string URL = "ui://kownytwhgj71r1s";

        public static UI_CardAwardItem CreateInstance()
        {
            return (UI_CardAwardItem)UIPackage.CreateObject("UI_Privilege", "CardAwardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isDraw = GetControllerAt(0);
            m_isVip = GetControllerAt(1);
            // Children 0 to 2 and 4 get no field here.
            m_drawButton = (GButton)GetChildAt(3);
            m_awardList = (GList)GetChildAt(5);
            m_dayText = (GTextField)GetChildAt(6);
        }
    }
}
