/*
 * Extends a FairyGUI button and exposes the text field at child index 1, bound once the base
 * construction has created the children; CreateInstance builds it from UI_Pet.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_mmCultivateConsume : GButton
    {
        public GTextField m_num;

        public const string URL = "ui://cgim7o6czakkj2";

        public static UI_mmCultivateConsume CreateInstance()
        {
            return (UI_mmCultivateConsume)UIPackage.CreateObject("UI_Pet", "mmCultivateConsume");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = (GTextField)GetChildAt(1);
        }
    }
}
