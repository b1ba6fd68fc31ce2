/*
 * Binds one text field, taken from child 0 of the UI_Family postItem component once the base
 * constructor has built it.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the postItem component of UI_Family.
    /// </summary>
    public class UI_postItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_postName;
        public const string URL = "ui://afk6ipzjnjseg";

        public static UI_postItem CreateInstance()
        {
            return (UI_postItem)FairyGUI.UIPackage.CreateObject("UI_Family", "postItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast throws if child 0 is not a text field.
            m_postName = (FairyGUI.GTextField)GetChildAt(0);
        }
    }
}
