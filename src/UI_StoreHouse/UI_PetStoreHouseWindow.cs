/*
 * A pet warehouse window that binds a background button, a resource component, two count texts,
 * warehouse and bag lists and one button per side, all by fixed child position after the base
 * layout is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_PetStoreHouseWindow : GComponent
    {
        public GButton m_Bg;
        public GComponent m_cnt_resource;
        public GTextField m_storeHouseNum;
        public GTextField m_bagNum;
        public GList m_storeHouseList;
        public GList m_bagList;
        public GButton m_WareHouseDis;
        public GButton m_BagDis;
        public const string URL = "ui://pp3mctancc39g";

        public static UI_PetStoreHouseWindow CreateInstance()
        {
            return (UI_PetStoreHouseWindow)UIPackage.CreateObject("UI_StoreHouse", "PetStoreHouseWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            // Bound children alternate with unbound ones (4, 7, 9, 11). Adding a child anywhere
            // before 13 moves each later index by one and breaks these casts.
            m_storeHouseNum = (GTextField)GetChildAt(4);
            m_bagNum = (GTextField)GetChildAt(7);
            m_storeHouseList = (GList)GetChildAt(9);
            m_bagList = (GList)GetChildAt(11);
            m_WareHouseDis = (GButton)GetChildAt(12);
            m_BagDis = (GButton)GetChildAt(13);
        }
    }
}
