// Stands in for FairyGUI's GButton and GLabel: title and icon go to the children named "title" and "icon"; a click toggles check/radio buttons.
namespace FairyGUI
{
    public enum ButtonMode { Common, Check, Radio }

    public class GButton : GComponent
    {
        private string m_title;
        private string m_icon;
        private bool m_selected;
        public ButtonMode mode = ButtonMode.Common;
        public bool changeStateOnClick = true;
        /// <summary>The controller of its parent whose page a click selects (set in the editor), and that page's name.</summary>
        public Controller relatedController;
        public string relatedPageId;

        public GButton()
        {
            onClick.builtIn = OnBuiltInClick;
        }

        public EventListener onChanged => Listener("onChanged");

        public string title
        {
            get => m_title;
            set
            {
                m_title = value;
                GObject obj = GetChild("title");
                if (obj != null && obj != this)
                    obj.text = value;
            }
        }

        public override string text { get => title; set => title = value; }

        public override string icon
        {
            get => m_icon;
            set
            {
                m_icon = value;
                GObject obj = GetChild("icon");
                if (obj != null && obj != this)
                    obj.icon = value;
            }
        }

        public UnityEngine.Color titleColor
        {
            get => GetTextField()?.color ?? UnityEngine.Color.black;
            set { GTextField tf = GetTextField(); if (tf != null) tf.color = value; }
        }

        public GTextField GetTextField()
        {
            GObject obj = GetChild("title");
            if (obj is GTextField tf)
                return tf;
            if (obj is GLabel label)
                return label.GetTextField();
            if (obj is GButton button)
                return button.GetTextField();
            return null;
        }

        /// <summary>Keeps a "button" controller's up/down page in step, as the button's look does.
        /// Taken in any mode, since the package descriptions do not give the mode.</summary>
        public bool selected
        {
            get => m_selected;
            set
            {
                if (m_selected == value)
                    return;
                m_selected = value;
                Controller c = GetController("button");
                if (c != null && c.HasPage(value ? "down" : "up"))
                    c.selectedPage = value ? "down" : "up";
            }
        }

        /// <summary>With clickCall, a click as the user's: the button's own behaviour, then its onClick listeners.</summary>
        public void FireClick(bool downEffect, bool clickCall = false)
        {
            if (!clickCall)
                return;
            OnBuiltInClick(null);
            onClick.Call();
        }

        private void OnBuiltInClick(EventContext context)
        {
            if (mode == ButtonMode.Check)
            {
                if (changeStateOnClick)
                {
                    // Tied to a controller, it is selected while the controller shows its page, as FairyGUI keeps them in step.
                    selected = relatedController != null ? relatedController.selectedPage != relatedPageId : !m_selected;
                    onChanged.Call();
                }
            }
            else if (mode == ButtonMode.Radio)
            {
                if (changeStateOnClick && !m_selected)
                {
                    selected = true;
                    onChanged.Call();
                }
            }
            // A check button unselected shows the controller's other page (FairyGUI's oppositePageId).
            if (relatedController != null && mode == ButtonMode.Check && !m_selected)
                relatedController.selectedIndex = relatedController.GetPageName(0) == relatedPageId ? 1 : 0;
            else if (relatedController != null)
                relatedController.selectedPage = relatedPageId;
        }
    }

    public class GLabel : GComponent
    {
        private string m_title;
        private string m_icon;

        public string title
        {
            get => m_title;
            set
            {
                m_title = value;
                GObject obj = GetChild("title");
                if (obj != null)
                    obj.text = value;
            }
        }

        public override string text { get => title; set => title = value; }

        public override string icon
        {
            get => m_icon;
            set
            {
                m_icon = value;
                GObject obj = GetChild("icon");
                if (obj != null)
                    obj.icon = value;
            }
        }

        public UnityEngine.Color titleColor
        {
            get => GetTextField()?.color ?? UnityEngine.Color.black;
            set { GTextField tf = GetTextField(); if (tf != null) tf.color = value; }
        }

        public GTextField GetTextField()
        {
            GObject obj = GetChild("title");
            if (obj is GTextField tf)
                return tf;
            if (obj is GLabel label)
                return label.GetTextField();
            if (obj is GButton button)
                return button.GetTextField();
            return null;
        }
    }
}
