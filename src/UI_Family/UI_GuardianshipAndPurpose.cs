/*
 * Binds a FairyGUI component from the "UI_Family" package to typed fields, so other code can reach
 * its controllers and children by name instead of by position. CreateInstance asks the package for
 * the object and casts it. While the object is being created, the library calls ConstructFromXML,
 * which lets the base class build the display tree first. The fields are then read out of that
 * tree by index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_GuardianshipAndPurpose : GComponent
    {
        public Controller m_isWrite;
        public Controller m_isButtonState;
        public Controller m_playType;
        public Controller m_isChange;
        public Controller m_raceStatus;
        public GTextField m_message;
        public GButton m_ModifyButton;
        public GTextInput m_writeMessage;
        public GTextField m_noDesc;
        public GButton m_rightButton;
        public GButton m_leftButton;
        public GComponent m_petModel;
        public GButton m_generalButton;
        public GTextField m_noGuardian;
        public GButton m_rightButton1;
        public GButton m_leftButton1;
        public GComponent m_petModel1;
        public GButton m_generalButton1;
        public GTextField m_noGuardian1;
        public const string URL = "ui://afk6ipzjohiq12";

        /// <summary>
        /// The cast succeeds only if the package item resolves to this class. Any other object type
        /// throws InvalidCastException, while a null result passes through the cast as null.
        /// </summary>
        public static UI_GuardianshipAndPurpose CreateInstance()
        {
            return (UI_GuardianshipAndPurpose)UIPackage.CreateObject("UI_Family", "GuardianshipAndPurpose");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are taken by index, so these numbers must match the order
            // in the package layout. Reordering items there rebinds fields to the wrong objects or
            // makes a cast throw.
            m_isWrite = GetControllerAt(0);
            m_isButtonState = GetControllerAt(1);
            m_playType = GetControllerAt(2);
            m_isChange = GetControllerAt(3);
            m_raceStatus = GetControllerAt(4);
            m_message = (GTextField)GetChildAt(3);
            m_ModifyButton = (GButton)GetChildAt(4);
            m_writeMessage = (GTextInput)GetChildAt(5);
            m_noDesc = (GTextField)GetChildAt(6);
            m_rightButton = (GButton)GetChildAt(10);
            m_leftButton = (GButton)GetChildAt(11);
            m_petModel = (GComponent)GetChildAt(12);
            m_generalButton = (GButton)GetChildAt(13);
            m_noGuardian = (GTextField)GetChildAt(14);
            // This second group of buttons, model and label mirrors the first at an offset of
            // nine: child 10 maps to 19, and child 14 maps to 23. Children 0–2, 7–9 and 15–18 are
            // left unbound.
            m_rightButton1 = (GButton)GetChildAt(19);
            m_leftButton1 = (GButton)GetChildAt(20);
            m_petModel1 = (GComponent)GetChildAt(21);
            m_generalButton1 = (GButton)GetChildAt(22);
            m_noGuardian1 = (GTextField)GetChildAt(23);
        }
    }
}
