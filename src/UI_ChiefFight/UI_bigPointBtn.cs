/*
 * Typed binding for the bigPointBtn button component. It binds no children, so construction is
 * left entirely to GButton.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the bigPointBtn component of UI_ChiefFight.
    /// </summary>
    public class UI_bigPointBtn : FairyGUI.GButton
    {
        /// <summary>
        /// Key under which this class must be registered with UIObjectFactory so that CreateObject
        /// returns it.
        /// </summary>
        public const string URL = "ui://fw4t9i4jb4mwr";

        public static UI_bigPointBtn CreateInstance()
        {
            return (UI_bigPointBtn)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "bigPointBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
