/*
 * Wraps Component9, binding child 3 as the level text and child 4 as an image once the base class
 * has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_Component9 : GComponent
    {
        public GTextField m_txt_level;
        public GImage m_btn_add;
        public const string URL = "ui://vs0o8m36nnf1y";

        public static UI_Component9 CreateInstance()
        {
            return (UI_Component9)UIPackage.CreateObject("UI_CreateRole", "Component9");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_level = (GTextField)GetChildAt(3);
            // Because of the GImage cast, child 4 must be an image in the package.
            m_btn_add = (GImage)GetChildAt(4);
        }
    }
}
