/*
 * Extends GButton for a pet entry, caching two controllers from index 1 onward. It also caches
 * three children: the name text, the avatar button and the level text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_PetItem : GButton
    {
        public Controller m_showTypeCon;
        public Controller m_isState;
        public GTextField m_petName;
        public GButton m_PetAvatar;
        public GTextField m_level;
        public const string URL = "ui://8o8xze5qiowcv";

        public static UI_PetItem CreateInstance()
        {
            return (UI_PetItem)UIPackage.CreateObject("UI_Auction", "PetItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound, so these two read indices 1 and 2.
            m_showTypeCon = GetControllerAt(1);
            m_isState = GetControllerAt(2);
            // Children 0, 1 and 4 to 7 are skipped, so m_level sits at index 8. Reordering the
            // layout breaks these casts at construction.
            m_petName = (GTextField)GetChildAt(2);
            m_PetAvatar = (GButton)GetChildAt(3);
            m_level = (GTextField)GetChildAt(8);
        }
    }
}
