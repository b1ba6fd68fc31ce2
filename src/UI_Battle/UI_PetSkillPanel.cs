/*
 * Typed binding for the PetSkillPanel component, held by UI_BattleWindow as child 9. It keeps its
 * first controller and its first child, a list; these come from separate lists, so both use index
 * 0.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetSkillPanel component of UI_Battle.
    /// </summary>
    public class UI_PetSkillPanel : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_has;
        public FairyGUI.GList m_skillList;
        public const string URL = "ui://z3vqi2mxnzyzg";

        public static UI_PetSkillPanel CreateInstance()
        {
            return (UI_PetSkillPanel)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetSkillPanel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_has = GetControllerAt(0);
            m_skillList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
