/*
 * Binding for KingOccCom: a continuous reward list, a king info component, a privilege list and a
 * tips text, bound by child index with no controllers.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the KingOccCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_KingOccCom : FairyGUI.GComponent
    {
        public FairyGUI.GList m_continuousRewardList;
        public FairyGUI.GComponent m_kingInfo;
        public FairyGUI.GList m_privilegeList;
        public FairyGUI.GTextField m_tipsText;
        public const string URL = "ui://5wa6r3o7nxo7m";

        public static UI_KingOccCom CreateInstance()
        {
            return (UI_KingOccCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "KingOccCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only children are bound here, so the four GetChildAt indices must match the package
            // order exactly. UI_OtherOccCom binds matching lists and text at indices 0, 2 and 3.
            m_continuousRewardList = (FairyGUI.GList)GetChildAt(0);
            m_kingInfo = (FairyGUI.GComponent)GetChildAt(1);
            m_privilegeList = (FairyGUI.GList)GetChildAt(2);
            m_tipsText = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
