/*
 * Typed binding for the SkillPanel component, child 16 of UI_BattleWindow. After the base build it
 * keeps one controller and three children (a button, a list and a text field) at fixed positions.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the SkillPanel component of UI_Battle.
    /// </summary>
    public class UI_SkillPanel : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.Controller m_ctrl_has;
        public FairyGUI.GList m_skillList;
        public FairyGUI.GTextField m_txt_mp;
        public const string URL = "ui://z3vqi2mxnjixq";

        public static UI_SkillPanel CreateInstance()
        {
            return (UI_SkillPanel)FairyGUI.UIPackage.CreateObject("UI_Battle", "SkillPanel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // A cast at these indices throws if the component's children are reordered so that a
            // different type lands there.
            m_ctrl_has = GetControllerAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(0);
            m_skillList = (FairyGUI.GList)GetChildAt(1);
            m_txt_mp = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
