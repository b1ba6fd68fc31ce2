/*
 * Button-based item exposing a background image and left and right titles, its first three
 * children. The titles are GRichTextField, so they accept markup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_glodCupthirtyTwoButton : GButton
    {
        public GImage m_bg;
        public GRichTextField m_leftTitle;
        public GRichTextField m_rightTitle;
        public const string URL = "ui://qfwrcxi9c7ts4r";

        public static UI_glodCupthirtyTwoButton CreateInstance()
        {
            return (UI_glodCupthirtyTwoButton)UIPackage.CreateObject("UI_QuarterlyGameEvents", "glodCupthirtyTwoButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // A non-image child at index 0 or a non-rich-text child at index 1 or 2 makes these
            // casts throw.
            m_bg = (GImage)GetChildAt(0);
            m_leftTitle = (GRichTextField)GetChildAt(1);
            m_rightTitle = (GRichTextField)GetChildAt(2);
        }
    }
}
