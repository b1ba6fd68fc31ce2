/*
 * Wraps the ImpactFortFirstPassRewardWindow component and exposes a close button, a reward list, a
 * layer label and a mask group. CreateInstance creates it and ConstructFromXML binds children 2,
 * 5, 6 and 9.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ImpactFortFirstPassRewardWindow : GComponent
    {
        public GButton m_closeBtn;
        public GList m_rewardList;
        public GTextField m_layerTex;
        public GGroup m_mask;

        public const string URL = "ui://3lcwpvg2b47012w";

        public static UI_ImpactFortFirstPassRewardWindow CreateInstance()
        {
            return (UI_ImpactFortFirstPassRewardWindow)UIPackage.CreateObject("UI_ImpactFort", "ImpactFortFirstPassRewardWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)GetChildAt(2);
            m_rewardList = (GList)GetChildAt(5);
            m_layerTex = (GTextField)GetChildAt(6);
            // The mask is a GGroup, which holds a child index like any element.
            m_mask = (GGroup)GetChildAt(9);
        }
    }
}
