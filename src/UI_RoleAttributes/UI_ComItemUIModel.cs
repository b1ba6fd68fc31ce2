/*
 * Binds the ComItemUIModel button, a GButton subclass whose only extra field is the m_bustIcon
 * loader at child 1, so the shown image changes through that loader's url.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComItemUIModel : GButton
    {
        public GLoader m_bustIcon;
        public const string URL = "ui://qqe8rdvlfhoy28";

        public static UI_ComItemUIModel CreateInstance()
        {
            return (UI_ComItemUIModel)UIPackage.CreateObject("UI_RoleAttributes", "ComItemUIModel");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bustIcon = (GLoader)GetChildAt(1);
        }
    }
}
