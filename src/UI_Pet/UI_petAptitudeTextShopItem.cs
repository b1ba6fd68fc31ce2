/*
 * Wraps a FairyGUI component exposing its first controller and its first child as a text field,
 * bound by index right after the base construction pass.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAptitudeTextShopItem : GComponent
    {
        public Controller m_levelCon;
        public GTextField m_title;

        public const string URL = "ui://cgim7o6cl5imbik";

        public static UI_petAptitudeTextShopItem CreateInstance()
        {
            return (UI_petAptitudeTextShopItem)UIPackage.CreateObject("UI_Pet", "petAptitudeTextShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_levelCon = GetControllerAt(0);
            // Casting to GTextField throws if child 0 is of another type.
            m_title = (GTextField)GetChildAt(0);
        }
    }
}
