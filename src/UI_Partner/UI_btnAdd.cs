/*
 * Button wrapper whose loader child at index 0 is bound in ConstructFromXML after base
 * construction; CreateInstance casts the package object to this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_btnAdd : GButton
    {
        public const string URL = "ui://kxxy0obgo4fb11";
        public GLoader m_btnAdd;

        public static UI_btnAdd CreateInstance()
        {
            return (UI_btnAdd)UIPackage.CreateObject("UI_Partner", "btnAdd");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btnAdd = (GLoader)GetChildAt(0);
        }
    }
}
