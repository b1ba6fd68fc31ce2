/*
 * Typed binding for the BtnAutoOrder component, placed as child 0 of UI_BattleWindow. It stores
 * two children that are bindings from the UI_Public package, so UI_Public.UI_SkillItem must be
 * registered for its URL before this component is created.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BtnAutoOrder component of UI_Battle.
    /// </summary>
    public class UI_BtnAutoOrder : FairyGUI.GComponent
    {
        public UI_Public.UI_SkillItem m_btn_petAction;
        public UI_Public.UI_SkillItem m_btn_roleAction;
        public const string URL = "ui://z3vqi2mxncukt";

        public static UI_BtnAutoOrder CreateInstance()
        {
            return (UI_BtnAutoOrder)FairyGUI.UIPackage.CreateObject("UI_Battle", "BtnAutoOrder");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_petAction = (UI_Public.UI_SkillItem)GetChildAt(0);
            m_btn_roleAction = (UI_Public.UI_SkillItem)GetChildAt(1);
        }
    }
}
