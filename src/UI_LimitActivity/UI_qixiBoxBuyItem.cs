/*
 * Binds a qixiBoxBuyItem button's buy-type controller, the icon loader at child 3 and its first
 * transition. Callers can then switch state, set the icon and play m_buttonAni.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_qixiBoxBuyItem : GButton
    {
        public Controller m_buyTypeCon;
        public GLoader m_itemicon;
        public Transition m_buttonAni;

        public const string URL = "ui://icm5cc7sk66urbdm";

        public static UI_qixiBoxBuyItem CreateInstance()
        {
            return (UI_qixiBoxBuyItem)UIPackage.CreateObject("UI_LimitActivity", "qixiBoxBuyItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_buyTypeCon = GetControllerAt(0);
            m_itemicon = (GLoader)GetChildAt(3);
            m_buttonAni = GetTransitionAt(0);
        }
    }
}
