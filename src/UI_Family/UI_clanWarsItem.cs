/*
 * Button row exposing two text fields at children 1 and 2, bound by index after the base button
 * reads its layout. Child 0 is unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_clanWarsItem : GButton
    {
        public GTextField m_fincaName;
        public GTextField m_residueTime;
        public const string URL = "ui://afk6ipzjohiq1z";

        public static UI_clanWarsItem CreateInstance()
        {
            return (UI_clanWarsItem)UIPackage.CreateObject("UI_Family", "clanWarsItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_fincaName = (GTextField)GetChildAt(1);
            m_residueTime = (GTextField)GetChildAt(2);
        }
    }
}
