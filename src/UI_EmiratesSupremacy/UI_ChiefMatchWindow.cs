/*
 * Binding for the ChiefMatchWindow component: one match-state controller, a close button, a match
 * time text, and a head component and name text for each of the player and the rival. Fields are
 * filled by index in ConstructFromXML after the base call builds the children.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the ChiefMatchWindow component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_ChiefMatchWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.Controller m_matchState;
        public FairyGUI.GTextField m_matchTime;
        public FairyGUI.GComponent m_playerHead;
        public FairyGUI.GTextField m_playerName;
        public FairyGUI.GComponent m_rivalHead;
        public FairyGUI.GTextField m_rivalName;
        public const string URL = "ui://5wa6r3o7nsjy6";

        public static UI_ChiefMatchWindow CreateInstance()
        {
            return (UI_ChiefMatchWindow)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "ChiefMatchWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child indices follow the package's child order, 0 to 5, so moving a child in the
            // package shifts every later binding.
            m_matchState = GetControllerAt(0);
            m_closeButton = (FairyGUI.GButton)GetChildAt(0);
            m_matchTime = (FairyGUI.GTextField)GetChildAt(1);
            m_playerHead = (FairyGUI.GComponent)GetChildAt(2);
            m_playerName = (FairyGUI.GTextField)GetChildAt(3);
            m_rivalHead = (FairyGUI.GComponent)GetChildAt(4);
            m_rivalName = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
