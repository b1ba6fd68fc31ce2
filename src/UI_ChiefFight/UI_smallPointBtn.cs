/*
 * Typed binding for the smallPointBtn button component. It binds no children or controllers of its
 * own.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the smallPointBtn component of UI_ChiefFight.
    /// </summary>
    public class UI_smallPointBtn : FairyGUI.GButton
    {
        public const string URL = "ui://fw4t9i4jb4mwl";

        public static UI_smallPointBtn CreateInstance()
        {
            // The cast holds only after URL is mapped to this class with
            // UIObjectFactory.SetPackageItemExtension.
            return (UI_smallPointBtn)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "smallPointBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
