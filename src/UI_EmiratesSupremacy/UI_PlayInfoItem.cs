/*
 * Binding for PlayInfoItem: an occupation controller and a state controller, plus fight, point,
 * level and server text fields, a model root component and a nick button. ConstructFromXML binds
 * controllers 0 and 1 and children 0 to 5 after the base call.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the PlayInfoItem component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_PlayInfoItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_fightNum;
        public FairyGUI.GComponent m_modelRoot;
        public FairyGUI.GButton m_nick;
        public FairyGUI.Controller m_occCtr;
        public FairyGUI.GTextField m_pointNum;
        public FairyGUI.GTextField m_roleLv;
        public FairyGUI.GTextField m_serverName;
        public FairyGUI.Controller m_stateCtr;
        public const string URL = "ui://5wa6r3o7n9610";

        public static UI_PlayInfoItem CreateInstance()
        {
            return (UI_PlayInfoItem)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "PlayInfoItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_occCtr = GetControllerAt(0);
            m_stateCtr = GetControllerAt(1);
            m_fightNum = (FairyGUI.GTextField)GetChildAt(0);
            m_modelRoot = (FairyGUI.GComponent)GetChildAt(1);
            // m_nick is typed GButton, so the child at index 2 must be a button item in the
            // package; a text field there would make this cast throw.
            m_nick = (FairyGUI.GButton)GetChildAt(2);
            m_pointNum = (FairyGUI.GTextField)GetChildAt(3);
            m_roleLv = (FairyGUI.GTextField)GetChildAt(4);
            m_serverName = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
