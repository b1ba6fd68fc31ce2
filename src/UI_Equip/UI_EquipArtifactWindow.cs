/*
 * Binds the EquipArtifactWindow item, which holds five nested views of this package beside its
 * lists, resource component and four controllers. Each nested view is created as its own bound
 * class when it is built as a child, so its fields, such as m_EquipArtifactIdentifyView.m_bagList,
 * are reachable through this window once the casts below succeed.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_Bg;
        public UI_EquipArtifactIdentifyView m_EquipArtifactIdentifyView;
        public FairyGUI.GComponent m_cnt_resource;
        public UI_EquipArtifactDevelopView m_equipArtifactDevelopView;
        public UI_EquipArtifactGemInlayView m_equipArtifactGemInlayView;
        public UI_EquipArtifactRefineView m_equipArtifactRefineView;
        public UI_EquipArtifactUpLevelView m_equipArtifactUpLevelView;
        public FairyGUI.GList m_equipList;
        public FairyGUI.GList m_equipTypeList;
        public FairyGUI.Controller m_isHaveEquip;
        public FairyGUI.Controller m_isOperateCon;
        public FairyGUI.Controller m_isShowUpLevel;
        public FairyGUI.Controller m_pageCon;
        public const string URL = "ui://q3eqp8vxng5ma";

        public static UI_EquipArtifactWindow CreateInstance()
        {
            return (UI_EquipArtifactWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Four controllers, at indices 0 to 3, are read from a list separate from the nine
            // children at indices 0 to 8.
            m_isHaveEquip = GetControllerAt(0);
            m_isOperateCon = GetControllerAt(1);
            m_isShowUpLevel = GetControllerAt(2);
            m_pageCon = GetControllerAt(3);
            m_Bg = (FairyGUI.GComponent)GetChildAt(0);
            // These casts to this package's view types succeed only if UI_EquipBinder registered
            // each view's URL, including those of UI_EquipArtifactDevelopView and
            // UI_EquipArtifactGemInlayView, before this window was created.
            m_EquipArtifactIdentifyView = (UI_EquipArtifactIdentifyView)GetChildAt(1);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(2);
            m_equipArtifactDevelopView = (UI_EquipArtifactDevelopView)GetChildAt(3);
            m_equipArtifactGemInlayView = (UI_EquipArtifactGemInlayView)GetChildAt(4);
            m_equipArtifactRefineView = (UI_EquipArtifactRefineView)GetChildAt(5);
            m_equipArtifactUpLevelView = (UI_EquipArtifactUpLevelView)GetChildAt(6);
            m_equipList = (FairyGUI.GList)GetChildAt(7);
            m_equipTypeList = (FairyGUI.GList)GetChildAt(8);
        }
    }
}
