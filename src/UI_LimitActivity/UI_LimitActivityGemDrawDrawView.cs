/*
 * Gives typed access to the LimitActivityGemDrawDrawView component of the UI_LimitActivity
 * package: one controller, sixteen children and two transitions, each held in a public field.
 * CreateInstance has UIPackage build the component, and ConstructFromXML then fills the fields by
 * position. The fields are null until construction has finished, and each index has to change
 * whenever the child order in the layout does.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_LimitActivity
{
    public class UI_LimitActivityGemDrawDrawView : GComponent
    {
        public Controller m_isOverCon;
        public GTextField m_txt_time;
        public GTextField m_tipsText;
        public GButton m_toggleAni;
        public GRichTextField m_getKeyTxt;
        public GLoader m_itemIcon;
        public GTextField m_number;
        public UI_gemDrawChatItem m_chatTouch;
        public GLoader m_kuangChe;
        public GLoader m_npcTouch;
        public GList m_boxList;
        public UI_gemDrawSch m_bar;
        public GGraph m_gemTipsParent;
        public GButton m_lotteryTenBtn;
        public GLoader m_itemIcon2;
        public GTextField m_TenNumber;
        public GButton m_tipsButton;
        public Transition m_tramcarAni;
        public Transition m_chatAni;
        public const string URL = "ui://icm5cc7st19rrbcd";

        public static UI_LimitActivityGemDrawDrawView CreateInstance()
        {
            // The cast succeeds only if UIPackage returns an instance of this class, which
            // FairyGUI does when this type is registered as the extension for the URL above. If a
            // plain GComponent comes back, the cast throws InvalidCastException.
            return (UI_LimitActivityGemDrawDrawView) UIPackage.CreateObject("UI_LimitActivity", "LimitActivityGemDrawDrawView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            
            // Controllers, children and transitions are numbered in separate sequences, so
            // controller 0 and transition 0 are different objects from child 0.
            m_isOverCon = GetControllerAt(0);
            // Indices follow the component's child order, so children 0, 1 and 3 exist but are not
            // bound here. A child of another type at any of these indices makes its cast throw.
            m_txt_time = (GTextField)GetChildAt(2);
            m_tipsText = (GTextField)GetChildAt(4);
            m_toggleAni = (GButton)GetChildAt(5);
            m_getKeyTxt = (GRichTextField)GetChildAt(7);
            m_itemIcon = (GLoader)GetChildAt(9);
            m_number = (GTextField)GetChildAt(10);
            m_chatTouch = (UI_gemDrawChatItem)GetChildAt(12);
            m_kuangChe = (GLoader)GetChildAt(13);
            m_npcTouch = (GLoader)GetChildAt(14);
            m_boxList = (GList)GetChildAt(17);
            m_bar = (UI_gemDrawSch)GetChildAt(18);
            m_gemTipsParent = (GGraph)GetChildAt(19);
            m_lotteryTenBtn = (GButton)GetChildAt(20);
            m_itemIcon2 = (GLoader)GetChildAt(22);
            m_TenNumber = (GTextField)GetChildAt(23);
            m_tipsButton = (GButton)GetChildAt(24);
            m_tramcarAni = GetTransitionAt(0);
            m_chatAni = GetTransitionAt(1);
        }
    }
}
