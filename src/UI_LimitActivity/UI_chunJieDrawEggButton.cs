/*
 * Exposes a controller and an icon loader of a button in the UI_LimitActivity package, both bound
 * by index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_chunJieDrawEggButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_buttonType;
        public FairyGUI.GLoader m_itemicon;
        public const string URL = "ui://icm5cc7skzrgrbim";

        public static UI_chunJieDrawEggButton CreateInstance() 
        {
            return (UI_chunJieDrawEggButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "chunJieDrawEggButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The first controller is bound as m_buttonType.
            m_buttonType = GetControllerAt(0);
            // The loader is child 1, and child 0 has no field.
            m_itemicon = (FairyGUI.GLoader)GetChildAt(1);
        }
    }
}
