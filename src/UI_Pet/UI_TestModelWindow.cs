/*
 * Wraps the TestModelWindow component, binding two lists, two buttons, two text inputs, a nested
 * component and a background button from fixed child positions after the base pass builds them;
 * CreateInstance creates it from the UI_Pet package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_TestModelWindow : GComponent
    {
        public GButton m_bg;
        public GList m_petModelList;
        public GButton m_findButton;
        public GTextInput m_num;
        public GComponent m_petModel;
        public GTextInput m_pos;
        public GButton m_findPosButton;
        public GList m_model_list;

        public const string URL = "ui://cgim7o6cgv0din";

        public static UI_TestModelWindow CreateInstance()
        {
            return (UI_TestModelWindow)UIPackage.CreateObject("UI_Pet", "TestModelWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Gaps at 2, 4, 6, 8 and 11 are children this wrapper does not expose.
            m_bg = (GButton)GetChildAt(0);
            m_petModelList = (GList)GetChildAt(1);
            m_findButton = (GButton)GetChildAt(3);
            m_num = (GTextInput)GetChildAt(5);
            m_petModel = (GComponent)GetChildAt(7);
            m_pos = (GTextInput)GetChildAt(9);
            m_findPosButton = (GButton)GetChildAt(10);
            m_model_list = (GList)GetChildAt(12);

        }
    }
}
