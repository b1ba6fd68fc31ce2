/*
 * Binding for ComHeadExt: a head container component and a name text field, bound from children 0
 * and 1.
 */
namespace UI_Entertainment
{
    /// <summary>
    /// Binding of the ComHeadExt component of UI_Entertainment.
    /// </summary>
    public class UI_ComHeadExt : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_cnt_head;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://e4ntm9wknj2x0";

        public static UI_ComHeadExt CreateInstance()
        {
            // UI_ComPkMatch casts twelve of its children to this class, so this class must be
            // registered before that component is created.
            return (UI_ComHeadExt)FairyGUI.UIPackage.CreateObject("UI_Entertainment", "ComHeadExt");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_cnt_head = (FairyGUI.GComponent)GetChildAt(0);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
