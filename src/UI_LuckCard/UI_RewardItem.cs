/*
 * Reward entry with an icon button at child index 0 and a name text at index 1, bound when
 * FairyGUI builds the component; the icon is typed as a button, not a loader.
 */
namespace UI_LuckCard
{
    public class UI_RewardItem : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_icon;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://8zj8s8drfhg67a";

        public static UI_RewardItem CreateInstance()
        {
            return (UI_RewardItem)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "RewardItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (FairyGUI.GButton)GetChildAt(0);
            m_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
