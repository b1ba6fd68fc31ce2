/*
 * Wraps the RePetNameWindow component: three buttons and a text input are picked out of the built
 * child list by index, so callers reach the input's text through m_nowName.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_RePetNameWindow : GComponent
    {
        public GButton m_sureButton;
        public GButton m_closeButton;
        public GButton m_defaultButton;
        public GTextInput m_nowName;

        public const string URL = "ui://cgim7o6crpj4id";

        public static UI_RePetNameWindow CreateInstance()
        {
            return (UI_RePetNameWindow)UIPackage.CreateObject("UI_Pet", "RePetNameWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_sureButton = (GButton)GetChildAt(4);
            m_closeButton = (GButton)GetChildAt(5);
            m_defaultButton = (GButton)GetChildAt(7);
            // Child 8 must be an input field for this cast to hold.
            m_nowName = (GTextInput)GetChildAt(8);
        }
    }
}
