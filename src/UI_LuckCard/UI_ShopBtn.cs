/*
 * Button variant in the LuckCard package that exposes its red-point image at child index 2;
 * UI_LuckCardWindow holds two of these.
 */
namespace UI_LuckCard
{
    public class UI_ShopBtn : FairyGUI.GButton
    {
        public FairyGUI.GImage m_redPoint;
        public const string URL = "ui://8zj8s8drfhg675";

        public static UI_ShopBtn CreateInstance()
        {
            return (UI_ShopBtn)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "ShopBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = (FairyGUI.GImage)GetChildAt(2);
        }
    }
}
