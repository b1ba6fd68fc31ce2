/*
 * Registers the UI_ThrillWars main window and wraps it, giving typed access to one controller and
 * two buttons.
 */
namespace UI_ThrillWars
{
    public class UI_ThrillWarsBinder
    {
        /// <summary>
        /// Must run before CreateInstance, because the cast there succeeds only when this type is
        /// the registered extension for URL.
        /// </summary>
        public static void BindAll ()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_UIThrilWarsMainWindow.URL, typeof (UI_UIThrilWarsMainWindow));
        }
    }

    public class UI_UIThrilWarsMainWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_show;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GButton m_tipsButton;
        public const string URL = "ui://0lpnun6pi8pg0";

        public static UI_UIThrilWarsMainWindow CreateInstance ()
        {
            return (UI_UIThrilWarsMainWindow)FairyGUI.UIPackage.CreateObject ("UI_ThrillWars", "UIThrilWarsMainWindow");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Controllers and children are separate indexed lists, so controller 0 and child 2 are
            // unrelated.
            this.m_show = this.GetControllerAt (0);
            this.m_closeBtn = (FairyGUI.GButton)this.GetChildAt (2);
            this.m_tipsButton = (FairyGUI.GButton)this.GetChildAt (3);
        }
    }
}
