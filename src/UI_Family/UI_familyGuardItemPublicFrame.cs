/*
 * Button exposing a quality controller, two loaders, a nested red-point button and one transition,
 * all bound after the base button has built its tree.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyGuardItemPublicFrame : GButton
    {
        public Controller m_qualityCon;
        public GLoader m_frame;
        public GLoader m_itemIcon;
        public GButton m_redpoint;
        public Transition m_addHideShow;
        public const string URL = "ui://afk6ipzjnxo9c5";

        public static UI_familyGuardItemPublicFrame CreateInstance()
        {
            return (UI_familyGuardItemPublicFrame)UIPackage.CreateObject("UI_Family", "familyGuardItemPublicFrame");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and child 2 get no field.
            m_qualityCon = GetControllerAt(1);
            m_frame = (GLoader)GetChildAt(0);
            m_itemIcon = (GLoader)GetChildAt(1);
            m_redpoint = (GButton)GetChildAt(3);
            // The transition is looked up by its own index, separate from the child indices above.
            m_addHideShow = GetTransitionAt(0);
        }
    }
}
