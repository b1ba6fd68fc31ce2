/*
 * Binds the DoantionRankItem component, caching one controller and four text children by position
 * once base construction has created them.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the DoantionRankItem component of UI_ChiefFight.
    /// </summary>
    public class UI_DoantionRankItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_playerName;
        public FairyGUI.GTextField m_pointNum;
        public FairyGUI.Controller m_rankCtr;
        public FairyGUI.GTextField m_rankNum;
        public FairyGUI.GTextField m_serverName;
        public const string URL = "ui://fw4t9i4jnvtf5w";

        public static UI_DoantionRankItem CreateInstance()
        {
            return (UI_DoantionRankItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "DoantionRankItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_rankCtr comes from the controller list and the text fields from the child list.
            // The two index sequences are independent, which is why both start at 0.
            m_rankCtr = GetControllerAt(0);
            m_playerName = (FairyGUI.GTextField)GetChildAt(0);
            m_pointNum = (FairyGUI.GTextField)GetChildAt(1);
            m_rankNum = (FairyGUI.GTextField)GetChildAt(2);
            m_serverName = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
