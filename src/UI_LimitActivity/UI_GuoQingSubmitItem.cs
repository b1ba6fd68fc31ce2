/*
 * Binds a clickable list entry derived from GButton. It caches a state controller, an avatar
 * button, name and level labels, a property list, an aptitude component and a fight text. The
 * GButton base set-up must run before these lookups.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_GuoQingSubmitItem : GButton
    {
        public Controller m_isStateCon;
        public GButton m_PetAvatar;
        public GTextField m_petName;
        public GTextField m_level;
        public GList m_petNewPropertyItemList;
        public GComponent m_petAptitudeTextItem;
        public GTextField m_fightText;
        public const string URL = "ui://icm5cc7sdgigrbfq";

        public static UI_GuoQingSubmitItem CreateInstance()
        {
            return (UI_GuoQingSubmitItem)UIPackage.CreateObject("UI_LimitActivity", "GuoQingSubmitItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 1 is bound and controller 0 is left unbound here, so adding or
            // removing controllers in the editor shifts which one m_isStateCon refers to.
            m_isStateCon = GetControllerAt(1);
            m_PetAvatar = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(3);
            m_level = (GTextField)GetChildAt(4);
            m_petNewPropertyItemList = (GList)GetChildAt(5);
            // m_petAptitudeTextItem is cast only to GComponent, so its own children must be looked
            // up by whoever uses it.
            m_petAptitudeTextItem = (GComponent)GetChildAt(7);
            m_fightText = (GTextField)GetChildAt(10);
        }
    }
}
