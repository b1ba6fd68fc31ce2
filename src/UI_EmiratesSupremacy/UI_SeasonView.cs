/*
 * Binding for SeasonView: a season list and a version text field. It is created as child 4 of
 * UI_EmiratesSupremacyWindow.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the SeasonView component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_SeasonView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_seasonList;
        public FairyGUI.GTextField m_versionText;
        public const string URL = "ui://5wa6r3o7n1g2e";

        public static UI_SeasonView CreateInstance()
        {
            return (UI_SeasonView)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "SeasonView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 must be a GList and index 1 a text field; a mismatched type at either
            // position throws on the cast.
            m_seasonList = (FairyGUI.GList)GetChildAt(0);
            m_versionText = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
