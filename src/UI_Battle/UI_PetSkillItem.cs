/*
 * Typed binding for the PetSkillItem button: once the base GButton is built, ConstructFromXML
 * stores two text fields and a plain component at children 0 to 2. m_name and m_skillName share a
 * type, so their order in the component alone decides which is which.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetSkillItem component of UI_Battle.
    /// </summary>
    public class UI_PetSkillItem : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_name;
        public FairyGUI.GComponent m_skillIcon;
        public FairyGUI.GTextField m_skillName;
        public const string URL = "ui://z3vqi2mxnnbi4";

        public static UI_PetSkillItem CreateInstance()
        {
            return (UI_PetSkillItem)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetSkillItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (FairyGUI.GTextField)GetChildAt(0);
            m_skillIcon = (FairyGUI.GComponent)GetChildAt(1);
            m_skillName = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
