/*
 * Wraps one list in a component of the UI_LimitActivity package, binding it as the component's
 * first child.
 */
namespace UI_LimitActivity
{
    public class UI_PetSelectCom : FairyGUI.GComponent
    {
        public FairyGUI.GList m_petList;
        public const string URL = "ui://icm5cc7sx156b5g";

        public static UI_PetSelectCom CreateInstance() 
        {
            return (UI_PetSelectCom)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "PetSelectCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The list must stay at child 0.
            m_petList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
