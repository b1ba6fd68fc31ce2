/*
 * Binds the EquipInheritWindow item: one controller and twenty children, three of which are
 * UI_Public classes. The fields include parallel sets: m_left and m_right at 10 and 13, m_leftSub
 * and m_rightSub at 11 and 14, and the left and right name and feature texts at 16 to 19. Every
 * field is set by position, so the layout's child order is what the code depends on.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipInheritWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipInheritWindow : FairyGUI.GComponent
    {
        /// <summary>
        /// Here m_Bg is a UI_Public.UI_BgPublicView, unlike the plain GComponent m_Bg of the equip
        /// windows, so index 0 must hold that class.
        /// </summary>
        public UI_Public.UI_BgPublicView m_Bg;
        public FairyGUI.GComponent m_Diamond;
        public FairyGUI.GComponent m_NoEquip;
        public FairyGUI.GTextField m_childTips;
        public FairyGUI.GComponent m_cnt_resource;
        public FairyGUI.GLoader m_costIcon;
        public FairyGUI.GTextField m_costNum;
        public FairyGUI.GList m_equipList;
        public FairyGUI.GList m_equipTypeList;
        public FairyGUI.GButton m_inherit;
        public UI_Public.UI_ItemPublicFrame m_left;
        public FairyGUI.GButton m_leftSub;
        public FairyGUI.GTextField m_parentTips;
        public UI_Public.UI_ItemPublicFrame m_right;
        public FairyGUI.GButton m_rightSub;
        public FairyGUI.Controller m_showType;
        public FairyGUI.GButton m_tipsBtn;
        public FairyGUI.GTextField m_txtLeftFeature;
        public FairyGUI.GTextField m_txtLeftName;
        public FairyGUI.GTextField m_txtRightFeature;
        public FairyGUI.GTextField m_txtRightName;
        public const string URL = "ui://q3eqp8vxncjns";

        public static UI_EquipInheritWindow CreateInstance()
        {
            return (UI_EquipInheritWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipInheritWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This is the only controller, index 0, while the children run from 0 to 19 without
            // gaps.
            m_showType = GetControllerAt(0);
            m_Bg = (UI_Public.UI_BgPublicView)GetChildAt(0);
            m_Diamond = (FairyGUI.GComponent)GetChildAt(1);
            m_NoEquip = (FairyGUI.GComponent)GetChildAt(2);
            m_childTips = (FairyGUI.GTextField)GetChildAt(3);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(4);
            m_costIcon = (FairyGUI.GLoader)GetChildAt(5);
            m_costNum = (FairyGUI.GTextField)GetChildAt(6);
            m_equipList = (FairyGUI.GList)GetChildAt(7);
            m_equipTypeList = (FairyGUI.GList)GetChildAt(8);
            m_inherit = (FairyGUI.GButton)GetChildAt(9);
            // m_left and m_right are both UI_ItemPublicFrame, at 10 and 13. Swapping their
            // positions in the layout swaps the fields with no error, because both casts still
            // succeed.
            m_left = (UI_Public.UI_ItemPublicFrame)GetChildAt(10);
            m_leftSub = (FairyGUI.GButton)GetChildAt(11);
            m_parentTips = (FairyGUI.GTextField)GetChildAt(12);
            m_right = (UI_Public.UI_ItemPublicFrame)GetChildAt(13);
            m_rightSub = (FairyGUI.GButton)GetChildAt(14);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(15);
            m_txtLeftFeature = (FairyGUI.GTextField)GetChildAt(16);
            m_txtLeftName = (FairyGUI.GTextField)GetChildAt(17);
            m_txtRightFeature = (FairyGUI.GTextField)GetChildAt(18);
            m_txtRightName = (FairyGUI.GTextField)GetChildAt(19);
        }
    }
}
