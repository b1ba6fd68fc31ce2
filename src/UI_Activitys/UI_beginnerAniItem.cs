/*
 * Binds a component whose only bound parts are its first controller and its first transition. Both
 * are stored after the base class has built the component.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_beginnerAniItem : GComponent
    {
        public Controller m_taskType;

        public Transition m_ani;
        public const string URL = "ui://br60o1wyrtkcrbab";

        public static UI_beginnerAniItem CreateInstance()
        {
            return (UI_beginnerAniItem)UIPackage.CreateObject("UI_Activitys", "beginnerAniItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_taskType = this.GetControllerAt(0);
            // Transitions have their own index list, separate from controllers and children.
            this.m_ani = this.GetTransitionAt(0);
        }
    }
}
