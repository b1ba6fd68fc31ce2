/*
 * Wraps a generated FairyGUI component and exposes its title text, the second child, as a typed
 * field after the base class builds it.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_TitleName : GComponent
    {
        public GTextField m_title;
        public const string URL = "ui://6a4kv0rzfvpj8";

        public static UI_TitleName CreateInstance()
        {
            return (UI_TitleName)UIPackage.CreateObject("UI_Ranking", "TitleName");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is unbound; if the layout loses it, index 1 no longer holds the text.
            m_title = (GTextField)GetChildAt(1);
        }
    }
}
