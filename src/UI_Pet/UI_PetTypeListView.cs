/*
 * Wraps the PetTypeListView component of the UI_Pet package and exposes its list child as a typed
 * field once FairyGUI has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_PetTypeListView : GComponent
    {
        public GList m_petTypeList;

        public const string URL = "ui://cgim7o6cpa1v7j";

        public static UI_PetTypeListView CreateInstance()
        {
            return (UI_PetTypeListView)UIPackage.CreateObject("UI_Pet", "PetTypeListView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Binding is by position, so child 2 must remain a GList.
            m_petTypeList = (GList)GetChildAt(2);
        }
    }
}
