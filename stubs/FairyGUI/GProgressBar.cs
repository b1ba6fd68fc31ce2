// Stands in for FairyGUI's GProgressBar, GSlider, GComboBox and GGroup: values and items are kept and shown in the "title" child, nothing is drawn.
namespace FairyGUI
{
    public enum ProgressTitleType { Percent, ValueAndMax, Value, Max }

    public class GProgressBar : GComponent
    {
        private double m_value;
        private double m_max = 100;
        public double min;
        private ProgressTitleType m_titleType;

        public double max { get => m_max; set { m_max = value; Update(m_value); } }
        public double value { get => m_value; set { GTween.Kill(this); m_value = value; Update(value); } }
        public ProgressTitleType titleType { get => m_titleType; set { m_titleType = value; Update(m_value); } }

        /// <summary>Text put in the "title" child as is.</summary>
        public string titleText
        {
            get => GetChild("title")?.text;
            set { GObject title = GetChild("title"); if (title != null) title.text = value; }
        }

        public GTweener TweenValue(double value, float duration)
        {
            double old = m_value;
            GTween.Kill(this);
            m_value = value;
            return GTween.ToDouble(old, value, duration).SetTarget(this).OnApply(t => Update(t.value.d));
        }

        /// <summary>Writes the shown value to the "title" child.</summary>
        public void Update(double newValue)
        {
            GObject title = GetChild("title");
            if (title == null)
                return;
            switch (m_titleType)
            {
                case ProgressTitleType.Percent:
                    title.text = (m_max > min ? (int)System.Math.Round((newValue - min) / (m_max - min) * 100) : 0) + "%";
                    break;
                case ProgressTitleType.ValueAndMax:
                    title.text = System.Math.Round(newValue) + "/" + System.Math.Round(m_max);
                    break;
                case ProgressTitleType.Value:
                    title.text = System.Math.Round(newValue).ToString();
                    break;
                case ProgressTitleType.Max:
                    title.text = System.Math.Round(m_max).ToString();
                    break;
            }
        }
    }

    public class GSlider : GComponent
    {
        public double min;
        public double max = 100;
        public double value;
        public ProgressTitleType titleType;

        /// <summary>Raised when the user drags the grip; setting value from code does not raise it.</summary>
        public EventListener onChanged => Listener("onChanged");

        /// <summary>The value; text typed into the slider (the host's type) is the user's drag to that value.</summary>
        public override string text
        {
            get => value.ToString();
            set
            {
                if (!double.TryParse(value, out double v))
                    return;
                this.value = System.Math.Clamp(v, min, max);
                onChanged.Call();
            }
        }
    }

    public class GComboBox : GComponent
    {
        public string[] items = new string[0];
        public string[] values = new string[0];
        public string[] icons;
        private int m_selectedIndex = -1;
        /// <summary>The controller of its parent whose page follows the selected item (set in the editor).</summary>
        public Controller selectionController;

        /// <summary>Raised when the user picks an item; setting selectedIndex from code does not raise it.</summary>
        public EventListener onChanged => Listener("onChanged");

        /// <summary>A click opens the drop-down: a popup list "dropdown" of the items, whose click picks one.</summary>
        public GComboBox()
        {
            onClick.Add(() =>
            {
                if (items.Length == 0)
                    return;
                var list = new GList { name = "dropdown" };
                for (int i = 0; i < items.Length; i++)
                {
                    int index = i;
                    var item = new GButton { name = "item" + i, text = items[i] };
                    item.onClick.Add(() =>
                    {
                        GRoot.inst.HidePopup(list);
                        selectedIndex = index;
                        onChanged.Call();
                    });
                    list.AddChild(item);
                }
                GRoot.inst.ShowPopup(list, this);
            });
        }

        public int selectedIndex
        {
            get => m_selectedIndex;
            set
            {
                m_selectedIndex = value;
                if (selectionController != null && value >= 0)
                    selectionController.selectedIndex = value;
                GObject title = GetChild("title");
                if (title != null)
                    title.text = value >= 0 && value < items.Length ? items[value] : string.Empty;
            }
        }

        public string value
        {
            get => m_selectedIndex >= 0 && m_selectedIndex < values.Length ? values[m_selectedIndex] : null;
            set => selectedIndex = System.Array.IndexOf(values, value);
        }

        public override string text
        {
            get => m_selectedIndex >= 0 && m_selectedIndex < items.Length ? items[m_selectedIndex] : base.text;
            set => base.text = value;
        }

        /// <summary>The text shown on the box: kept, and given to its "title" child.</summary>
        public string title
        {
            get => text;
            set
            {
                base.text = value;
                GObject titleObject = GetChild("title");
                if (titleObject != null)
                    titleObject.text = value;
            }
        }
    }

    public class GGroup : GObject
    {
    }
}
