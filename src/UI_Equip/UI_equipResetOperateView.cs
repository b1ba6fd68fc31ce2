/*
 * Binds the equipResetOperateView component: four lists in two pairs, two buttons and one generic
 * component, read from children 0 to 6 after the base constructor runs.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the equipResetOperateView component of UI_Equip.
    /// </summary>
    public class UI_equipResetOperateView : FairyGUI.GComponent
    {
        /// <summary>
        /// The 1 and 2 suffixes pair fields by position: m_attriList1 and m_attriList2 sit at
        /// children 0 and 1, and m_skill1 and m_skill2 at 5 and 6.
        /// </summary>
        public FairyGUI.GList m_attriList1;
        public FairyGUI.GList m_attriList2;
        public FairyGUI.GButton m_cancelButton;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GButton m_reserveButton;
        public FairyGUI.GList m_skill1;
        public FairyGUI.GList m_skill2;
        public const string URL = "ui://q3eqp8vxn9dvu";

        public static UI_equipResetOperateView CreateInstance()
        {
            return (UI_equipResetOperateView)FairyGUI.UIPackage.CreateObject("UI_Equip", "equipResetOperateView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Children exist only after this call, so the lookups below cannot move above it.
            base.ConstructFromXML(xml);

            m_attriList1 = (FairyGUI.GList)GetChildAt(0);
            m_attriList2 = (FairyGUI.GList)GetChildAt(1);
            m_cancelButton = (FairyGUI.GButton)GetChildAt(2);
            m_item = (FairyGUI.GComponent)GetChildAt(3);
            m_reserveButton = (FairyGUI.GButton)GetChildAt(4);
            m_skill1 = (FairyGUI.GList)GetChildAt(5);
            m_skill2 = (FairyGUI.GList)GetChildAt(6);
        }
    }
}
