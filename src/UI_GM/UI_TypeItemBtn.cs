/*
 * Wraps the TypeItemBtn resource as a GButton and exposes only its text field, the third child,
 * after the base button setup has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_GM
{
    public class UI_TypeItemBtn : GButton
    {
        public GTextField m_typeText;

        public const string URL = "ui://u39taffbkvxk6";

        public static UI_TypeItemBtn CreateInstance()
        {
            return (UI_TypeItemBtn)UIPackage.CreateObject("UI_GM", "TypeItemBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_typeText = (GTextField)GetChildAt(2);
        }
    }
}
