/*
 * Binds an item bubble with three controllers (m_quality, m_select and m_hasLight), layered
 * loaders for the ground, bubble, light and icon, a count label and a light transition. It is
 * created by name from UI_LimitActivity.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_ItemBubble : GComponent
    {
        public Controller m_quality;
        public Controller m_select;
        public Controller m_hasLight;
        public GLoader m_ground;
        public GLoader m_bubble;
        public GLoader m_bubbleLight;
        public GLoader m_icon;
        public GTextField m_txtNum;
        public Transition m_lightAnim;
        public const string URL = "ui://icm5cc7sjvk7rbat";

        public static UI_ItemBubble CreateInstance()
        {
            return (UI_ItemBubble)UIPackage.CreateObject("UI_LimitActivity", "ItemBubble");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = GetControllerAt(0);
            m_select = GetControllerAt(1);
            m_hasLight = GetControllerAt(2);
            // Unlike most components here, child 0 is bound. Child 2, between m_bubble and
            // m_bubbleLight, is skipped.
            m_ground = (GLoader)GetChildAt(0);
            m_bubble = (GLoader)GetChildAt(1);
            m_bubbleLight = (GLoader)GetChildAt(3);
            m_icon = (GLoader)GetChildAt(4);
            m_txtNum = (GTextField)GetChildAt(5);
            // m_lightAnim is transition 0. It is only cached here, so playing or stopping it is
            // left to code that holds this instance.
            m_lightAnim = GetTransitionAt(0);
        }
    }
}
