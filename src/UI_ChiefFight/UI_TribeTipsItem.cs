/*
 * Binds the TribeTipsItem package component to a typed class. Once FairyGUI has built it from
 * package XML, its two controllers and two children are exposed as fields.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the TribeTipsItem component of UI_ChiefFight.
    /// </summary>
    public class UI_TribeTipsItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_campCtr;
        public FairyGUI.GRichTextField m_chatTips;
        public FairyGUI.GComponent m_leaderHand;
        public FairyGUI.Controller m_stataCtr;
        public const string URL = "ui://fw4t9i4jpzws3r";

        public static UI_TribeTipsItem CreateInstance()
        {
            return (UI_TribeTipsItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "TribeTipsItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Fields are assigned by index after the base call has built the children and
            // controllers. If the package layout is reordered, the casts throw or bind the wrong
            // object.
            m_campCtr = GetControllerAt(0);
            m_stataCtr = GetControllerAt(1);
            m_chatTips = (FairyGUI.GRichTextField)GetChildAt(0);
            m_leaderHand = (FairyGUI.GComponent)GetChildAt(1);
        }
    }
}
