/*
 * Binds a state controller, a text field and a component container of a button in the
 * UI_LimitActivity package, all by fixed index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_PetDisPatchBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_stateCtr;
        public FairyGUI.GTextField m_vipText;
        public FairyGUI.GComponent m_modelRoot;
        public const string URL = "ui://icm5cc7s83pmb5b";

        public static UI_PetDisPatchBtn CreateInstance() 
        {
            return (UI_PetDisPatchBtn)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "PetDisPatchBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Controller index 1 is used, so m_stateCtr is the button's second controller and the
            // first one has no field.
            m_stateCtr = GetControllerAt(1);
            m_vipText = (FairyGUI.GTextField)GetChildAt(2);
            // The cast to plain GComponent accepts any component subclass at child 4.
            m_modelRoot = (FairyGUI.GComponent)GetChildAt(4);
        }
    }
}
