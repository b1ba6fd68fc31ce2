/*
 * Typed binding for the PetSkillItem1 button, which after the base GButton build keeps three text
 * fields and one plain component by child position.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetSkillItem1 component of UI_Battle.
    /// </summary>
    public class UI_PetSkillItem1 : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_cost;
        public FairyGUI.GTextField m_des;
        public FairyGUI.GComponent m_iconTex;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://z3vqi2mxnscgq";

        public static UI_PetSkillItem1 CreateInstance()
        {
            return (UI_PetSkillItem1)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetSkillItem1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_cost, m_des and m_name are all GTextField at indices 0, 1 and 3, so a change in
            // child order can exchange them without a cast failure.
            m_cost = (FairyGUI.GTextField)GetChildAt(0);
            m_des = (FairyGUI.GTextField)GetChildAt(1);
            m_iconTex = (FairyGUI.GComponent)GetChildAt(2);
            m_name = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
