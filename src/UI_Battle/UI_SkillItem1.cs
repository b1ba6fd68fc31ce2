/*
 * Typed binding for the SkillItem1 button. ConstructFromXML runs after the base GButton build and
 * stores one controller plus four children, three text fields and a plain component, by fixed
 * position.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the SkillItem1 component of UI_Battle.
    /// </summary>
    public class UI_SkillItem1 : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_cost;
        public FairyGUI.GTextField m_des;
        public FairyGUI.GComponent m_iconTex;
        public FairyGUI.Controller m_mpColor;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://z3vqi2mxni6o6";

        public static UI_SkillItem1 CreateInstance()
        {
            return (UI_SkillItem1)FairyGUI.UIPackage.CreateObject("UI_Battle", "SkillItem1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller index is independent of the child indices that follow, which run from
            // 0 to 3.
            m_mpColor = GetControllerAt(0);
            m_cost = (FairyGUI.GTextField)GetChildAt(0);
            m_des = (FairyGUI.GTextField)GetChildAt(1);
            m_iconTex = (FairyGUI.GComponent)GetChildAt(2);
            m_name = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
