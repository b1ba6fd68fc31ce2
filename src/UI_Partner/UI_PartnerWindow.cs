/*
 * Top-level partner window that binds two controllers and fourteen children by position in
 * ConstructFromXML after base construction. Its child at index 2 is cast to UI_PartnerView, whose
 * own construction binds the detail view's parts.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerWindow : GComponent
    {
        public const string URL = "ui://kxxy0obgmfa20";
        public Controller m_partnerStateCtrl;
        public Controller m_lockCtrl;
        public GButton m_bgFrame;
        public GComponent m_cnt_resource;
        public UI_PartnerView m_partnerView;
        public GButton m_restBtn;
        public GList m_partnerList;
        public GButton m_goBattleBtn;
        public GComponent m_partnerModel;
        public GButton m_unlockBtn;
        public GTextField m_costNum;
        public GLoader m_costIcon;
        public GGroup m_Diamond;
        public GTextField m_unlockCondition;
        public GButton m_buy;
        public GTextField m_activity;

        public static UI_PartnerWindow CreateInstance()
        {
            return (UI_PartnerWindow)UIPackage.CreateObject("UI_Partner", "PartnerWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_partnerStateCtrl = GetControllerAt(0);
            m_lockCtrl = GetControllerAt(1);
            m_bgFrame = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            // This cast needs UI_PartnerView registered before the window is created; otherwise
            // the child is not of that type and the cast throws InvalidCastException.
            m_partnerView = (UI_PartnerView)GetChildAt(2);
            m_restBtn = (GButton)GetChildAt(3);
            m_partnerList = (GList)GetChildAt(5);
            m_goBattleBtn = (GButton)GetChildAt(6);
            m_partnerModel = (GComponent)GetChildAt(7);
            m_unlockBtn = (GButton)GetChildAt(8);
            // Indices 4, 9 and 10 are not bound; the cost, unlock and purchase fields resume at
            // 11.
            m_costNum = (GTextField)GetChildAt(11);
            m_costIcon = (GLoader)GetChildAt(12);
            m_Diamond = (GGroup)GetChildAt(13);
            m_unlockCondition = (GTextField)GetChildAt(14);
            m_buy = (GButton)GetChildAt(15);
            m_activity = (GTextField)GetChildAt(16);
        }
    }
}
