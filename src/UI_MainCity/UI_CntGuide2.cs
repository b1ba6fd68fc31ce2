/*
 * Wraps the CntGuide2 component and binds its child at index 1 to a text field during
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_CntGuide2 : GComponent
    {
        public GTextField m_txt_content;
        public const string URL = "ui://zd864f1gd7t3bdk";

        public static UI_CntGuide2 CreateInstance()
        {
            return (UI_CntGuide2)UIPackage.CreateObject("UI_MainCity", "CntGuide2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // If the child at index 1 is not a text field, this cast throws.
            m_txt_content = (GTextField)GetChildAt(1);
        }
    }
}
