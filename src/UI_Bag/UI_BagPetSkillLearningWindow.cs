/*
 * Binds BagPetSkillLearningWindow: ConstructFromXML takes its four children (two buttons, a list
 * and a text field) by index into typed fields.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BagPetSkillLearningWindow component of UI_Bag.
    /// </summary>
    public class UI_BagPetSkillLearningWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_cancelBtn;
        public FairyGUI.GButton m_learnBtn;
        public FairyGUI.GList m_skillList;
        public FairyGUI.GTextField m_skillName;
        public const string URL = "ui://5iorjarhnclar";

        public static UI_BagPetSkillLearningWindow CreateInstance()
        {
            // The cast succeeds only after UI_BagBinder has mapped URL to this class; otherwise
            // the package returns a plain GComponent.
            return (UI_BagPetSkillLearningWindow)FairyGUI.UIPackage.CreateObject("UI_Bag", "BagPetSkillLearningWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_cancelBtn = (FairyGUI.GButton)GetChildAt(0);
            m_learnBtn = (FairyGUI.GButton)GetChildAt(1);
            m_skillList = (FairyGUI.GList)GetChildAt(2);
            m_skillName = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
