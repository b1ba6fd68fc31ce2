/*
 * Typed binding for the PetCommandPanel component. FairyGUI calls ConstructFromXML after building
 * it, and the method stores one controller and five children (a plain component, two text fields,
 * a button and a list) by fixed position.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetCommandPanel component of UI_Battle.
    /// </summary>
    public class UI_PetCommandPanel : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_curSkillIcon;
        public FairyGUI.GTextField m_curSkillName;
        public FairyGUI.GTextField m_petName;
        public FairyGUI.GButton m_selectBtn;
        public FairyGUI.Controller m_selectCtrl;
        public FairyGUI.GList m_skillList;
        public const string URL = "ui://z3vqi2mxn3ej0";

        public static UI_PetCommandPanel CreateInstance()
        {
            return (UI_PetCommandPanel)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetCommandPanel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectCtrl = GetControllerAt(0);
            m_curSkillIcon = (FairyGUI.GComponent)GetChildAt(0);
            // m_curSkillName and m_petName are both GTextField, so if the two children trade
            // places the fields swap silently rather than failing a cast.
            m_curSkillName = (FairyGUI.GTextField)GetChildAt(1);
            m_petName = (FairyGUI.GTextField)GetChildAt(2);
            m_selectBtn = (FairyGUI.GButton)GetChildAt(3);
            m_skillList = (FairyGUI.GList)GetChildAt(4);
        }
    }
}
