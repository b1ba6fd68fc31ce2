/*
 * Typed binding for the SkillIcon component, used as a child of UI_BattleSkill. It binds no
 * children, only two controllers read by index after the base build, so their order in the
 * component decides which field is which.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the SkillIcon component of UI_Battle.
    /// </summary>
    public class UI_SkillIcon : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_hasSkill;
        public FairyGUI.Controller m_selectState;
        public const string URL = "ui://z3vqi2mxn8srx";

        public static UI_SkillIcon CreateInstance()
        {
            return (UI_SkillIcon)FairyGUI.UIPackage.CreateObject("UI_Battle", "SkillIcon");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_hasSkill = GetControllerAt(0);
            m_selectState = GetControllerAt(1);
        }
    }
}
