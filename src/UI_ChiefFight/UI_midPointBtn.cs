/*
 * Typed binding for the midPointBtn button component. ConstructFromXML adds nothing to GButton's
 * own construction.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the midPointBtn component of UI_ChiefFight.
    /// </summary>
    public class UI_midPointBtn : FairyGUI.GButton
    {
        /// <summary>
        /// Key under which this class must be registered with UIObjectFactory so that CreateObject
        /// returns it.
        /// </summary>
        public const string URL = "ui://fw4t9i4jb4mwp";

        public static UI_midPointBtn CreateInstance()
        {
            return (UI_midPointBtn)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "midPointBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
