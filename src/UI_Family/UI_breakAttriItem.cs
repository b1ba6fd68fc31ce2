/*
 * Component pairing a name field with a nested UI_breakAttriItemPro progress bar. That child's own
 * ConstructFromXML binds its fields while this component's base construction builds it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_breakAttriItem : GComponent
    {
        public GTextField m_attriName;
        public UI_breakAttriItemPro m_attriPro;
        public const string URL = "ui://afk6ipzjnxo9ci";

        public static UI_breakAttriItem CreateInstance()
        {
            return (UI_breakAttriItem)UIPackage.CreateObject("UI_Family", "breakAttriItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriName = (GTextField)GetChildAt(1);
            // The cast requires the package to create child 2 as UI_breakAttriItemPro.
            m_attriPro = (UI_breakAttriItemPro)GetChildAt(2);
        }
    }
}
