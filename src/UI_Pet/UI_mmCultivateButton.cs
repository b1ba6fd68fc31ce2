/*
 * Extends a FairyGUI button with two controllers and eight children (a nested component, rich-text
 * fields, a progress bar, buttons and a text field) bound by index so callers can switch state
 * pages and update each part directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_mmCultivateButton : GButton
    {
        public Controller m_stateCon;
        public Controller m_cultivateComp;
        public GComponent m_petModel;
        public GRichTextField m_surpTime;
        public GProgressBar m_cultivateProg;
        public GButton m_item;
        public GTextField m_itemName;
        public GButton m_getButton;
        public GButton m_cancelButton;
        public GRichTextField m_lockCon;
        public const string URL = "ui://cgim7o6czakkj0";

        public static UI_mmCultivateButton CreateInstance()
        {
            return (UI_mmCultivateButton)UIPackage.CreateObject("UI_Pet", "mmCultivateButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call must come first: it creates the controllers and children that the
            // index lookups below depend on.
            base.ConstructFromXML(xml);

            m_stateCon = GetControllerAt(1);
            m_cultivateComp = GetControllerAt(2);
            m_petModel = (GComponent)GetChildAt(2);
            m_surpTime = (GRichTextField)GetChildAt(5);
            m_cultivateProg = (GProgressBar)GetChildAt(6);
            m_item = (GButton)GetChildAt(7);
            m_itemName = (GTextField)GetChildAt(8);
            m_getButton = (GButton)GetChildAt(9);
            m_cancelButton = (GButton)GetChildAt(10);
            // Indexes 11 to 13 lie between the last two bindings and are not exposed.
            m_lockCon = (GRichTextField)GetChildAt(14);
        }
    }
}
