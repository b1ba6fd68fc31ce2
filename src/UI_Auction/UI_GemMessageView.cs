/*
 * Binds the gem message block to a list at child 1 and a label at child 2, once the base class has
 * built the display list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_GemMessageView : GComponent
    {
        public GList m_gemList;
        public GLabel m_gemAttriText;
        public const string URL = "ui://8o8xze5qt54z2i";

        public static UI_GemMessageView CreateInstance()
        {
            return (UI_GemMessageView)UIPackage.CreateObject("UI_Auction", "GemMessageView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped. Both casts fail at construction if the layout order changes.
            m_gemList = (GList)GetChildAt(1);
            m_gemAttriText = (GLabel)GetChildAt(2);
        }
    }
}
