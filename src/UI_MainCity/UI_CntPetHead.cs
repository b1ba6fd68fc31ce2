/*
 * Wraps the CntPetHead component and binds two progress bars, a button and a level text to fields
 * by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_CntPetHead : GComponent
    {
        public GProgressBar m_petHp;
        public GProgressBar m_petMp;
        public GButton m_petItem;
        public GTextField m_petLv;
        public const string URL = "ui://zd864f1gljribdv";

        public static UI_CntPetHead CreateInstance()
        {
            return (UI_CntPetHead)UIPackage.CreateObject("UI_MainCity", "CntPetHead");
        }

        public override void ConstructFromXML(XML xml)
        {
            // This call must come first, because GetChildAt only finds children after the base
            // class has created them from the XML.
            base.ConstructFromXML(xml);

            m_petHp = (GProgressBar)GetChildAt(1);
            m_petMp = (GProgressBar)GetChildAt(2);
            m_petItem = (GButton)GetChildAt(3);
            m_petLv = (GTextField)GetChildAt(4);
        }
    }
}
