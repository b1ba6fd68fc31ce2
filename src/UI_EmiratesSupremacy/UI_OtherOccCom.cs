/*
 * Binding for OtherOccCom: reward and privilege lists, a tips text and a UI_OccListCom detail
 * list. It has the same layout as UI_KingOccCom except for child 1.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the OtherOccCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_OtherOccCom : FairyGUI.GComponent
    {
        public FairyGUI.GList m_continuousRewardList;
        public UI_OccListCom m_detailInfoList;
        public FairyGUI.GList m_privilegeList;
        public FairyGUI.GTextField m_tipsText;
        public const string URL = "ui://5wa6r3o7n6pod";

        public static UI_OtherOccCom CreateInstance()
        {
            return (UI_OtherOccCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "OtherOccCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_continuousRewardList = (FairyGUI.GList)GetChildAt(0);
            // Child 1 must be created as UI_OccListCom, which holds only when that class is
            // registered before this component is built; otherwise this cast throws.
            m_detailInfoList = (UI_OccListCom)GetChildAt(1);
            m_privilegeList = (FairyGUI.GList)GetChildAt(2);
            m_tipsText = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
