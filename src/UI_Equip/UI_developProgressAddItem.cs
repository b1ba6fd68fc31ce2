/*
 * Binds a UI_Equip item holding one text field and one transition; the transition comes from
 * GetTransitionAt, an index list separate from children and controllers.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the developProgressAddItem component of UI_Equip.
    /// </summary>
    public class UI_developProgressAddItem : FairyGUI.GComponent
    {
        /// <summary>
        /// Null until ConstructFromXML runs; callers play it through FairyGUI's Transition API.
        /// </summary>
        public FairyGUI.Transition m_ani;
        public FairyGUI.GTextField m_attriNum;
        public const string URL = "ui://q3eqp8vxnd0wn";

        public static UI_developProgressAddItem CreateInstance()
        {
            return (UI_developProgressAddItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "developProgressAddItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriNum = (FairyGUI.GTextField)GetChildAt(0);
            m_ani = GetTransitionAt(0);
        }
    }
}
