/*
 * Extends a FairyGUI label and exposes only its first controller; title and icon come from GLabel,
 * and no child is bound, so callers switch its page through this field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petDetailsAttriItem : GLabel
    {
        public Controller m_isExplodeCon;

        public const string URL = "ui://cgim7o6ccc39bf3";

        public static UI_petDetailsAttriItem CreateInstance()
        {
            return (UI_petDetailsAttriItem)UIPackage.CreateObject("UI_Pet", "petDetailsAttriItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isExplodeCon = GetControllerAt(0);
        }
    }
}
