/*
 * Binds the EquipSmithingWindow item: four controllers and thirteen children, seven of which are
 * this package's bound views, including UI_equipResetOperateView at index 10. Each nested view is
 * already its own class when this method reads it, provided UI_EquipBinder mapped its URL
 * beforehand; otherwise the matching cast throws.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipSmithingWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipSmithingWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_Bg;
        public UI_EquipCompoundView m_EquipCompoundView;
        public UI_EquipGemInlayView m_EquipGemInlayView;
        public UI_EquipInheritEntryView m_EquipInheritEntryView;
        public UI_EquipRefineView m_EquipRefineView;
        public UI_EquipResetView m_EquipResetView;
        public UI_EquipUpgradeView m_EquipUpgradeView;
        public FairyGUI.GButton m_bagFunctionBtn;
        public FairyGUI.GComponent m_cnt_resource;
        public FairyGUI.GList m_equipList;
        public UI_equipResetOperateView m_equipResetOperateView;
        public FairyGUI.GList m_equipTypeList;
        public FairyGUI.Controller m_isHaveEquip;
        public FairyGUI.Controller m_isOperateCon;
        public FairyGUI.Controller m_isShowResetOpView;
        public FairyGUI.GList m_pageBtnList;
        public FairyGUI.Controller m_pageCon;
        public const string URL = "ui://q3eqp8vxn6htk";

        public static UI_EquipSmithingWindow CreateInstance()
        {
            return (UI_EquipSmithingWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipSmithingWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 to 3 and children 0 to 12 use separate index spaces. This window has a
            // fourth controller, m_isShowResetOpView at 2, which puts m_pageCon at 3.
            m_isHaveEquip = GetControllerAt(0);
            m_isOperateCon = GetControllerAt(1);
            m_isShowResetOpView = GetControllerAt(2);
            m_pageCon = GetControllerAt(3);
            m_Bg = (FairyGUI.GComponent)GetChildAt(0);
            m_EquipCompoundView = (UI_EquipCompoundView)GetChildAt(1);
            m_EquipGemInlayView = (UI_EquipGemInlayView)GetChildAt(2);
            m_EquipInheritEntryView = (UI_EquipInheritEntryView)GetChildAt(3);
            m_EquipRefineView = (UI_EquipRefineView)GetChildAt(4);
            m_EquipResetView = (UI_EquipResetView)GetChildAt(5);
            m_EquipUpgradeView = (UI_EquipUpgradeView)GetChildAt(6);
            m_bagFunctionBtn = (FairyGUI.GButton)GetChildAt(7);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(8);
            m_equipList = (FairyGUI.GList)GetChildAt(9);
            // Index 10 sits between the two equipment lists. A new child inserted before index 10
            // makes GetChildAt(10) return the list that was at index 9, and the cast to
            // UI_equipResetOperateView throws.
            m_equipResetOperateView = (UI_equipResetOperateView)GetChildAt(10);
            m_equipTypeList = (FairyGUI.GList)GetChildAt(11);
            m_pageBtnList = (FairyGUI.GList)GetChildAt(12);
        }
    }
}
