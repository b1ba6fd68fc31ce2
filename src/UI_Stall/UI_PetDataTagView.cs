/*
 * Wraps a single UI_PetDataTag as child 0. Building it requires UI_PetDataTag's URL to be
 * registered as an extension first, or the cast in ConstructFromXML fails.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Stall
{
    public class UI_PetDataTagView : GComponent
    {
        public UI_PetDataTag m_PetDataTag;
        public const string URL = "ui://954w4d4gryqdt";

        public static UI_PetDataTagView CreateInstance()
        {
            return (UI_PetDataTagView)UIPackage.CreateObject("UI_Stall", "PetDataTagView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_PetDataTag = (UI_PetDataTag)GetChildAt(0);
        }
    }
}
