/*
 * Binding for OccListCom, which exposes a single model list taken from child 0.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the OccListCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_OccListCom : FairyGUI.GComponent
    {
        public FairyGUI.GList m_modelList;
        public const string URL = "ui://5wa6r3o7ndh1b";

        public static UI_OccListCom CreateInstance()
        {
            return (UI_OccListCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "OccListCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_OtherOccCom holds this component as its child 1, so this class must be registered
            // before that parent is created.
            m_modelList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
