/*
 * Caches four children of the pet model block after the base construction. These include a
 * GRichTextField for m_fighting, so that text can carry rich-text markup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_CntPetModel : GComponent
    {
        public GButton m_gradeButton;
        public GTextField m_petName;
        public GComponent m_petModel;
        public GRichTextField m_fighting;
        public const string URL = "ui://8o8xze5qt54z2m";

        public static UI_CntPetModel CreateInstance()
        {
            return (UI_CntPetModel)UIPackage.CreateObject("UI_Auction", "CntPetModel");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0, 2 and 5 are left unbound. The casts assume that 1, 3, 4 and 6 keep their
            // current types.
            m_gradeButton = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(3);
            m_petModel = (GComponent)GetChildAt(4);
            m_fighting = (GRichTextField)GetChildAt(6);
        }
    }
}
