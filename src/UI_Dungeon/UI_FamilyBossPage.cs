/*
 * Caches one text field, the fourth child, so callers can write into it; children 0 to 2 have no
 * field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_FamilyBossPage : GComponent
    {
        public GTextField m_hurt;
        public const string URL = "ui://gmqu1ewgon5l12v";

        public static UI_FamilyBossPage CreateInstance()
        {
            return (UI_FamilyBossPage)UIPackage.CreateObject("UI_Dungeon", "FamilyBossPage");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_hurt = (GTextField)this.GetChildAt(3);
        }
    }
}
