/*
 * Binds the Content2 panel held by UI_Decorate: a change button, a model list, a single item
 * button and a model component at children 2 to 5, with children 0 and 1 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_Content2 : GComponent
    {
        public GButton m_btn_change;
        public GList m_list_model;
        public GButton m_item;
        public GComponent m_model;
        public const string URL = "ui://qqe8rdvlfhoy27";

        public static UI_Content2 CreateInstance()
        {
            return (UI_Content2)UIPackage.CreateObject("UI_RoleAttributes", "Content2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_change = (GButton)GetChildAt(2);
            m_list_model = (GList)GetChildAt(3);
            m_item = (GButton)GetChildAt(4);
            m_model = (GComponent)GetChildAt(5);
        }
    }
}
