/*
 * A pet page with a warehouse list and a bag list plus one button for each. UI_StoreHouseWindow
 * casts its child 3 to this type, so this URL must be registered first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_PetPageView : GComponent
    {
        public GButton m_WareHouseDis;
        public GButton m_BagDis;
        public GList m_WareHouseList;
        public GList m_BagList;
        public const string URL = "ui://pp3mctans6qlb";

        public static UI_PetPageView CreateInstance()
        {
            return (UI_PetPageView)UIPackage.CreateObject("UI_StoreHouse", "PetPageView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_WareHouseDis = (GButton)GetChildAt(0);
            m_BagDis = (GButton)GetChildAt(1);
            // The lists sit at 3 and 5, with unbound children at 2 and 4.
            m_WareHouseList = (GList)GetChildAt(3);
            m_BagList = (GList)GetChildAt(5);
        }
    }
}
