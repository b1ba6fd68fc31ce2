/*
 * Typed binding for the SelectOrderPanel component, child 13 of UI_BattleWindow, which stores two
 * lists by position after the base build. Both are GList, so swapping them in the component
 * exchanges the fields without any error.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the SelectOrderPanel component of UI_Battle.
    /// </summary>
    public class UI_SelectOrderPanel : FairyGUI.GComponent
    {
        public FairyGUI.GList m_list_pet;
        public FairyGUI.GList m_list_role;
        public const string URL = "ui://z3vqi2mxnozgv";

        public static UI_SelectOrderPanel CreateInstance()
        {
            return (UI_SelectOrderPanel)FairyGUI.UIPackage.CreateObject("UI_Battle", "SelectOrderPanel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_pet = (FairyGUI.GList)GetChildAt(0);
            m_list_role = (FairyGUI.GList)GetChildAt(1);
        }
    }
}
