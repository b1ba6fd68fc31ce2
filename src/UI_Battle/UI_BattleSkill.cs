/*
 * Typed binding for the BattleSkill component. After the base build it keeps one controller, a
 * button, a plain component and a nested UI_SkillIcon, all taken by fixed position.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleSkill component of UI_Battle.
    /// </summary>
    public class UI_BattleSkill : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_change;
        public FairyGUI.Controller m_hasSKill;
        public FairyGUI.GComponent m_select;
        public UI_SkillIcon m_skillIcon;
        public const string URL = "ui://z3vqi2mxnj8nc";

        public static UI_BattleSkill CreateInstance()
        {
            return (UI_BattleSkill)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleSkill");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_hasSKill = GetControllerAt(0);
            m_change = (FairyGUI.GButton)GetChildAt(0);
            m_select = (FairyGUI.GComponent)GetChildAt(1);
            // This cast needs UI_SkillIcon registered for its URL before this component is
            // created; otherwise the child is a plain GComponent and the cast throws.
            m_skillIcon = (UI_SkillIcon)GetChildAt(2);
        }
    }
}
