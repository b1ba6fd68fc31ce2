/*
 * Binds the CntInfo component of UI_RoleAttributes to ten text fields for attack, defence, the
 * listed stats, points and a description. CreateInstance builds it from the package by name.
 * FairyGUI then calls ConstructFromXML, which caches each field by child index.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the CntInfo component of UI_RoleAttributes.
    /// </summary>
    public class UI_CntInfo : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_txt_attack;
        public FairyGUI.GTextField m_txt_def;
        public FairyGUI.GTextField m_txt_desc;
        public FairyGUI.GTextField m_txt_dex;
        public FairyGUI.GTextField m_txt_hp;
        public FairyGUI.GTextField m_txt_point;
        public FairyGUI.GTextField m_txt_quick;
        public FairyGUI.GTextField m_txt_str;
        public FairyGUI.GTextField m_txt_tgh;
        public FairyGUI.GTextField m_txt_vit;
        public const string URL = "ui://qqe8rdvlns0zr";

        public static UI_CntInfo CreateInstance()
        {
            return (UI_CntInfo)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "CntInfo");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The ten text fields sit at child indexes 0 to 9 in the order the fields are
            // declared. If an element is inserted ahead of them, each cast throws or binds the
            // wrong field.
            m_txt_attack = (FairyGUI.GTextField)GetChildAt(0);
            m_txt_def = (FairyGUI.GTextField)GetChildAt(1);
            m_txt_desc = (FairyGUI.GTextField)GetChildAt(2);
            m_txt_dex = (FairyGUI.GTextField)GetChildAt(3);
            m_txt_hp = (FairyGUI.GTextField)GetChildAt(4);
            m_txt_point = (FairyGUI.GTextField)GetChildAt(5);
            m_txt_quick = (FairyGUI.GTextField)GetChildAt(6);
            m_txt_str = (FairyGUI.GTextField)GetChildAt(7);
            m_txt_tgh = (FairyGUI.GTextField)GetChildAt(8);
            m_txt_vit = (FairyGUI.GTextField)GetChildAt(9);
        }
    }
}
