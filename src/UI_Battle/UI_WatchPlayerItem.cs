/*
 * Typed binding for the WatchPlayerItem component: once the base class has built it,
 * ConstructFromXML stores a plain component and two text fields by child position. The two text
 * fields share a type, so only their order tells m_familyName from m_name.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the WatchPlayerItem component of UI_Battle.
    /// </summary>
    public class UI_WatchPlayerItem : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_PetAvatar;
        public FairyGUI.GTextField m_familyName;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://z3vqi2mxn5xjw";

        public static UI_WatchPlayerItem CreateInstance()
        {
            return (UI_WatchPlayerItem)FairyGUI.UIPackage.CreateObject("UI_Battle", "WatchPlayerItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_PetAvatar = (FairyGUI.GComponent)GetChildAt(0);
            m_familyName = (FairyGUI.GTextField)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
