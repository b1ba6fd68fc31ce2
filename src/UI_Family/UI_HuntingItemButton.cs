/*
 * Typed binding for a button item in the "UI_Family" package, exposing two text fields and an
 * avatar button found by child index after the base class has built the tree.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_HuntingItemButton : GButton
    {
        public GTextField m_huntingName;
        public GButton m_PetAvatar;
        public GTextField m_huntingTitle;
        public const string URL = "ui://afk6ipzjohiq1x";

        public static UI_HuntingItemButton CreateInstance()
        {
            return (UI_HuntingItemButton)UIPackage.CreateObject("UI_Family", "HuntingItemButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 2 are not bound. The indices used here must stay in step with the
            // layout order.
            m_huntingName = (GTextField)GetChildAt(1);
            m_PetAvatar = (GButton)GetChildAt(3);
            m_huntingTitle = (GTextField)GetChildAt(4);
        }
    }
}
