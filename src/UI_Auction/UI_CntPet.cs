/*
 * Thin wrapper whose only binding is child 0, a UI_CntPetDetail. Callers reach the pet detail
 * fields through m_cnt_petDetail once ConstructFromXML has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_CntPet : GComponent
    {
        public UI_CntPetDetail m_cnt_petDetail;
        public const string URL = "ui://8o8xze5qro8g2o";

        public static UI_CntPet CreateInstance()
        {
            return (UI_CntPet)UIPackage.CreateObject("UI_Auction", "CntPet");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws during construction if the first child is not built as UI_CntPetDetail.
            m_cnt_petDetail = (UI_CntPetDetail)GetChildAt(0);
        }
    }
}
