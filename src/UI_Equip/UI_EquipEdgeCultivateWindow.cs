/*
 * Binds the EquipEdgeCultivateWindow item: three controllers plus eight children, three of which
 * are this package's bound Edge views. The nested views are already of their own classes when this
 * method reads them, provided UI_EquipBinder registered them first.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipEdgeCultivateWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipEdgeCultivateWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_Bg;
        public UI_EquipEdgeGemInlayView m_EquipEdgeGemInlayView;
        public UI_EquipEdgeIdentifyView m_EquipEdgeIdentifyView;
        public UI_EquipEdgeUpgradeView m_EquipEdgeUpgradeView;
        public FairyGUI.GComponent m_cnt_resource;
        public FairyGUI.GList m_equipList;
        public FairyGUI.GList m_equipTypeList;
        public FairyGUI.Controller m_isHaveEquip;
        public FairyGUI.Controller m_isOperateCon;
        public FairyGUI.Controller m_pageCon;
        public FairyGUI.GTextField m_refineTips;
        public const string URL = "ui://q3eqp8vxnk147";

        public static UI_EquipEdgeCultivateWindow CreateInstance()
        {
            return (UI_EquipEdgeCultivateWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipEdgeCultivateWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Unlike UI_EquipArtifactWindow, this window has three controllers, so m_pageCon is at
            // controller index 2, not 3.
            m_isHaveEquip = GetControllerAt(0);
            m_isOperateCon = GetControllerAt(1);
            m_pageCon = GetControllerAt(2);
            m_Bg = (FairyGUI.GComponent)GetChildAt(0);
            m_EquipEdgeGemInlayView = (UI_EquipEdgeGemInlayView)GetChildAt(1);
            m_EquipEdgeIdentifyView = (UI_EquipEdgeIdentifyView)GetChildAt(2);
            m_EquipEdgeUpgradeView = (UI_EquipEdgeUpgradeView)GetChildAt(3);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(4);
            m_equipList = (FairyGUI.GList)GetChildAt(5);
            m_equipTypeList = (FairyGUI.GList)GetChildAt(6);
            // The last child, at index 7, is a text field, and GetChildAt throws here if the
            // layout has fewer than eight children.
            m_refineTips = (FairyGUI.GTextField)GetChildAt(7);
        }
    }
}
