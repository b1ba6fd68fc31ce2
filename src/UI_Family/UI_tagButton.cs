/*
 * Extends GButton with a single controller read from index 0; everything else comes from the
 * button base class.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the tagButton component of UI_Family.
    /// </summary>
    public class UI_tagButton : FairyGUI.GButton
    {
        /// <summary>
        /// Null until FairyGUI runs ConstructFromXML on this object.
        /// </summary>
        public FairyGUI.Controller m_isState;
        public const string URL = "ui://afk6ipzjnfkr7";

        public static UI_tagButton CreateInstance()
        {
            return (UI_tagButton)FairyGUI.UIPackage.CreateObject("UI_Family", "tagButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isState = GetControllerAt(0);
        }
    }
}
