/*
 * Extends GButton rather than GComponent, so the item keeps button behaviour. It also exposes a
 * controller, three texts, a head component and an icon loader as fields set up on construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_EmiratesSupremacy
{
    public class UI_handComItem : GButton
    {
        public Controller m_campCtr;
        public GTextField m_pointNum;
        public GTextField m_fightNum;
        public GTextField m_occupationName;
        public GComponent m_cnt_head;
        public GLoader m_campIcon;
        public const string URL = "ui://5wa6r3o7qvbq8";

        public static UI_handComItem CreateInstance()
        {
            return (UI_handComItem)UIPackage.CreateObject("UI_EmiratesSupremacy", "handComItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = this.GetControllerAt(0);
            m_pointNum = (GTextField)this.GetChildAt(0);
            m_fightNum = (GTextField)this.GetChildAt(1);
            m_occupationName = (GTextField)this.GetChildAt(2);
            m_cnt_head = (GComponent)this.GetChildAt(3);
            // m_campIcon is a GLoader, so its image is changed by assigning its url rather than by
            // replacing a texture directly.
            m_campIcon = (GLoader)this.GetChildAt(4);
        }
    }
}
