/*
 * Modal warning dialog with a title, two text lines and close, sure, yes and no buttons. A press
 * closes the popup and then reports which button was pressed through a callback. OnInit finds the
 * child parts by path and opens the popup. OnEnable and OnDisable add and remove the click
 * listeners, and disabling also clears the callback, so a callback set before the popup was last
 * disabled is gone and has to be set again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MainGame;

namespace ILGame
{
    public class WarningPopup : Popup
    {
        BasicButton _closeButton;
        BasicButton _sureButton;
        BasicButton _yesButton;
        BasicButton _noButton;

        Text _textTitle;
        Text _textMain;
        Text _textSecond;

        /// <summary>
        /// Gets the pressed button after the popup closes; OnDisable sets it back to null.
        /// </summary>
        Action<WarningButton> _actionCallBack;
        protected override void OnInit(object data)
        {
            _closeButton = GetChildComponent<BasicButton>("TopBar/CloseButton");
            _sureButton = GetChildComponent<BasicButton>("ButtonSure");
            _yesButton = GetChildComponent<BasicButton>("ButtonYes");
            _noButton = GetChildComponent<BasicButton>("ButtonNo");
            _textTitle = GetChildComponent<Text>("TopBar/TextTitle");
            _textMain = GetChildComponent<Text>("TextMain");
            _textSecond = GetChildComponent<Text>("TextSecond");

            Open();
        }


        protected override void OnDisable()
        {
            // The same method groups added in OnEnable are removed here, so repeated enable and
            // disable cycles leave each button with a single listener.
            _closeButton.onClick.RemoveListener(OnClose);
            _sureButton.onClick.RemoveListener(OnClickSure);
            _yesButton.onClick.RemoveListener(OnClickYes);
            _noButton.onClick.RemoveListener(OnClickNo);
            _actionCallBack = null;
        }

        protected override void OnEnable()
        {
            _closeButton.onClick.AddListener(OnClose);
            _sureButton.onClick.AddListener(OnClickSure);
            _yesButton.onClick.AddListener(OnClickYes);
            _noButton.onClick.AddListener(OnClickNo);
        }

        public void OnClickSure()
        {
            click(WarningButton.Sure);
        }

        public void OnClickYes()
        {
            click(WarningButton.Yes);
        }

        public void OnClickNo()
        {
            click(WarningButton.No);
        }

        public void OnClose()
        {
            click(WarningButton.Close);
        }

        /// <summary>
        /// Close runs first, and then the callback gets the pressed button; when no callback is
        /// set, the press only closes the popup.
        /// </summary>
        private void click(WarningButton button)
        {
            Close();
            if (_actionCallBack != null)
                _actionCallBack(button);
        }

        public void setWarningText(WarningMode mode, string title, string main, string second)
        {
            // Each mode shows its own buttons and hides the others, so a reused instance does not
            // keep buttons hidden by an earlier mode. Any other mode leaves all buttons as they are.
            if (mode == WarningMode.Sure)
            {
                _sureButton.gameObject.SetActive(true);
                _yesButton.gameObject.SetActive(false);
                _noButton.gameObject.SetActive(false);
            }
            else if (mode == WarningMode.YesOrNo)
            {
                _yesButton.gameObject.SetActive(true);
                _noButton.gameObject.SetActive(true);
                _sureButton.gameObject.SetActive(false);
            }

            // A null value hides its text object. A non-null value only sets the text and does not
            // change whether that object is active.
            if (title == null)
                _textTitle.gameObject.SetActive(false);
            else
                _textTitle.text = title;

            if (main == null)
                _textMain.gameObject.SetActive(false);
            else
                _textMain.text = main;

            if (second == null)
                _textSecond.gameObject.SetActive(false);
            else
                _textSecond.text = second;
        }

        public void setActionCallback(Action<WarningButton> action)
        {
            // Replaces any earlier callback; passing null makes every press only close the popup.
            _actionCallBack = action;
        }
    }
}
