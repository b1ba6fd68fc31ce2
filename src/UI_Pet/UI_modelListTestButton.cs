/*
 * Extends a FairyGUI button and exposes its first child as a graph object, cast from index 0 after
 * the base constructor has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_modelListTestButton : GButton
    {
        public GGraph m_ooo;

        public const string URL = "ui://cgim7o6cgv0dio";

        public static UI_modelListTestButton CreateInstance()
        {
            return (UI_modelListTestButton)UIPackage.CreateObject("UI_Pet", "modelListTestButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ooo = (GGraph)GetChildAt(0);
        }
    }
}
