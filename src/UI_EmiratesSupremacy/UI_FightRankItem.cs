/*
 * Binding for one FightRankItem row: a rank controller plus player name, point and rank text
 * fields, bound after base construction.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the FightRankItem component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_FightRankItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_playerName;
        public FairyGUI.GTextField m_pointNum;
        public FairyGUI.Controller m_rankCtr;
        public FairyGUI.GTextField m_rankNum;
        public const string URL = "ui://5wa6r3o7npkj9";

        public static UI_FightRankItem CreateInstance()
        {
            return (UI_FightRankItem)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "FightRankItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // GetControllerAt and GetChildAt use separate index sequences, so controller 0 and
            // child 0 are unrelated. An index past the end of either list throws.
            m_rankCtr = GetControllerAt(0);
            m_playerName = (FairyGUI.GTextField)GetChildAt(0);
            m_pointNum = (FairyGUI.GTextField)GetChildAt(1);
            m_rankNum = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
