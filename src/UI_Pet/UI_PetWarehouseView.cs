/*
 * Wraps the PetWarehouseView component, exposing two buttons and two lists fetched from fixed
 * child positions after the base construction pass.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_PetWarehouseView : GComponent
    {
        public GButton m_WareHouseDis;
        public GButton m_BagDis;
        public GList m_WareHouseList;
        public GList m_BagList;

        public const string URL = "ui://cgim7o6cpa1v7z";

        public static UI_PetWarehouseView CreateInstance()
        {
            return (UI_PetWarehouseView)UIPackage.CreateObject("UI_Pet", "PetWarehouseView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Positions 0 and 2 are skipped; if the editor order shifts, these casts throw
            // InvalidCastException or bind a different child.
            m_WareHouseDis = (GButton)GetChildAt(1);
            m_BagDis = (GButton)GetChildAt(3);
            m_WareHouseList = (GList)GetChildAt(4);
            m_BagList = (GList)GetChildAt(5);
        }
    }
}
