/*
 * Typed binding for the BuffTips component: once the base class has built it, ConstructFromXML
 * stores its two text fields. Both are GTextField, so swapping their order in the component would
 * exchange the fields without any error.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BuffTips component of UI_Battle.
    /// </summary>
    public class UI_BuffTips : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_des;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://z3vqi2mxn302r";

        public static UI_BuffTips CreateInstance()
        {
            return (UI_BuffTips)FairyGUI.UIPackage.CreateObject("UI_Battle", "BuffTips");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_des = (FairyGUI.GTextField)GetChildAt(0);
            m_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
