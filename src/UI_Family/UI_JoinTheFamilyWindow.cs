/*
 * Window component exposing a list, a model holder, a rich text field, buttons and a nested
 * UI_CreateAFamilyView, each looked up by index after base construction. The nested view is its
 * own typed class, so its fields are bound while this component's base construction builds it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_JoinTheFamilyWindow : GComponent
    {
        public Controller m_isShowCreateView;
        public GButton m_bg;
        public GImage m_frame1;
        public GList m_familyList;
        public GComponent m_petModel;
        public GRichTextField m_familyManifesto;
        public GButton m_studyButton;
        public GButton m_applyFoJoinButton;
        public GTextField m_noGuardian;
        public GTextField m_noDesc;
        public UI_CreateAFamilyView m_CreateAFamilyView;
        public const string URL = "ui://afk6ipzjohiq2u";

        public static UI_JoinTheFamilyWindow CreateInstance()
        {
            return (UI_JoinTheFamilyWindow)UIPackage.CreateObject("UI_Family", "JoinTheFamilyWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowCreateView = GetControllerAt(0);
            // Unlike most of these bindings, children 0, 1 and 2 are all captured, including the
            // background button and the frame image.
            m_bg = (GButton)GetChildAt(0);
            m_frame1 = (GImage)GetChildAt(1);
            m_familyList = (GList)GetChildAt(2);
            // Children 3–12, 14 and 20 have no field.
            m_petModel = (GComponent)GetChildAt(13);
            m_familyManifesto = (GRichTextField)GetChildAt(15);
            m_studyButton = (GButton)GetChildAt(16);
            m_applyFoJoinButton = (GButton)GetChildAt(17);
            m_noGuardian = (GTextField)GetChildAt(18);
            m_noDesc = (GTextField)GetChildAt(19);
            // This cast requires the package to create child 21 as UI_CreateAFamilyView. A plain
            // GComponent at that index throws InvalidCastException.
            m_CreateAFamilyView = (UI_CreateAFamilyView)GetChildAt(21);
        }
    }
}
