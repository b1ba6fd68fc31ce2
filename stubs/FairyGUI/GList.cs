// Stands in for FairyGUI's GList: items made from defaultItem (or itemProvider) through a pool, rendered by itemRenderer, with click selection.
// A virtual list keeps every item as a child, so item index and child index are the same.
using System.Collections.Generic;

namespace FairyGUI
{
    public enum ListSelectionMode { Single, Multiple, Multiple_SingleClick, None }

    public delegate void ListItemRenderer(int index, GObject item);
    public delegate string ListItemProvider(int index);

    public class GList : GComponent
    {
        public string defaultItem;
        public ListItemRenderer itemRenderer;
        public ListItemProvider itemProvider;
        public ListSelectionMode selectionMode = ListSelectionMode.Single;
        /// <summary>The parent's controller that follows the selected item (set in the editor).</summary>
        public Controller selectionController;
        public AlignType align;
        public VertAlignType verticalAlign;
        public int lineGap;
        public bool autoResizeItem = true;
        public bool foldInvisibleItems;
        private bool m_virtual;
        private readonly Dictionary<string, Queue<GObject>> m_pool = new Dictionary<string, Queue<GObject>>();
        private readonly EventCallback1 m_itemClick;

        public GList()
        {
            m_itemClick = OnClickItem;
        }

        public EventListener onClickItem => Listener("onClickItem");
        public bool isVirtual => m_virtual;
        public GObject touchItem { get; private set; }

        public void SetVirtual() { m_virtual = true; }
        /// <summary>
        /// Loop is not kept, so this acts like SetVirtual; FairyGUI repeats the items without end
        /// when a looping list scrolls.
        /// </summary>
        public void SetVirtualAndLoop() { m_virtual = true; }

        public override GObject AddChildAt(GObject child, int index)
        {
            bool added = child.parent != this;
            base.AddChildAt(child, index);
            if (added && child is GButton button)
            {
                button.selected = false;
                button.changeStateOnClick = false;
            }
            child.onClick.Add(m_itemClick);
            return child;
        }

        public override GObject RemoveChildAt(int index, bool dispose = false)
        {
            GObject child = base.RemoveChildAt(index, dispose);
            child.onClick.Remove(m_itemClick);
            return child;
        }

        public GObject GetFromPool(string url)
        {
            if (string.IsNullOrEmpty(url))
                url = defaultItem;
            if (string.IsNullOrEmpty(url))
                return null;
            if (m_pool.TryGetValue(url, out Queue<GObject> queue) && queue.Count > 0)
            {
                GObject obj = queue.Dequeue();
                obj.visible = true;
                return obj;
            }
            return UIPackage.CreateObjectFromURL(url);
        }

        public void ReturnToPool(GObject obj)
        {
            string url = obj.resourceURL;
            if (url == null)
                return;
            if (!m_pool.TryGetValue(url, out Queue<GObject> queue))
                m_pool[url] = queue = new Queue<GObject>();
            queue.Enqueue(obj);
        }

        public GObject AddItemFromPool() { return AddItemFromPool(null); }

        public GObject AddItemFromPool(string url)
        {
            GObject item = GetFromPool(url);
            if (item == null)
                throw new System.InvalidOperationException("FairyGUI: list '" + name + "' (" + parent?.resourceURL + ") has no item to add: url '"
                    + (url ?? defaultItem) + "' is not in assets/ui");
            return AddChild(item);
        }

        public void RemoveChildToPoolAt(int index)
        {
            ReturnToPool(RemoveChildAt(index));
        }

        public void RemoveChildrenToPool() { RemoveChildrenToPool(0, -1); }

        public void RemoveChildrenToPool(int beginIndex, int endIndex)
        {
            if (endIndex < 0 || endIndex >= numChildren)
                endIndex = numChildren - 1;
            for (int i = beginIndex; i <= endIndex; ++i)
                RemoveChildToPoolAt(beginIndex);
        }

        /// <summary>Makes or pools items up to the count and renders each one, at once.</summary>
        public int numItems
        {
            get => numChildren;
            set
            {
                int cnt = numChildren;
                if (m_virtual && itemProvider != null)
                {
                    for (int i = 0; i < System.Math.Min(value, cnt); i++)
                    {
                        string url = itemProvider(i) ?? defaultItem;
                        if (url != GetChildAt(i).resourceURL)
                        {
                            RemoveChildToPoolAt(i);
                            AddChildAt(GetFromPool(url), i);
                        }
                    }
                }
                if (value > cnt)
                {
                    for (int i = cnt; i < value; i++)
                        AddItemFromPool(itemProvider != null ? itemProvider(i) : null);
                }
                else
                {
                    RemoveChildrenToPool(value, cnt);
                }
                if (itemRenderer != null)
                {
                    for (int i = 0; i < value; i++)
                        itemRenderer(i, GetChildAt(i));
                }
            }
        }

        public void RefreshVirtualList()
        {
            numItems = numChildren;
        }

        public int selectedIndex
        {
            get
            {
                for (int i = 0; i < numChildren; i++)
                    if (m_children[i] is GButton button && button.selected)
                        return i;
                return -1;
            }
            set
            {
                if (value >= 0 && value < numChildren)
                {
                    if (selectionMode != ListSelectionMode.Single)
                        ClearSelection();
                    AddSelection(value, false);
                }
                else
                {
                    ClearSelection();
                }
            }
        }

        public List<int> GetSelection() { return GetSelection(null); }

        public List<int> GetSelection(List<int> result)
        {
            if (result == null)
                result = new List<int>();
            for (int i = 0; i < numChildren; i++)
                if (m_children[i] is GButton button && button.selected)
                    result.Add(i);
            return result;
        }

        /// <summary>
        /// scrollItToView is ignored here; FairyGUI scrolls the item into view when it is true.
        /// </summary>
        public void AddSelection(int index, bool scrollItToView)
        {
            if (selectionMode == ListSelectionMode.None)
                return;
            if (selectionMode == ListSelectionMode.Single)
                ClearSelectionExcept(m_children[index]);
            if (m_children[index] is GButton button)
                button.selected = true;
        }

        public void ClearSelection() { ClearSelectionExcept(null); }
        public void SelectNone() { ClearSelectionExcept(null); }

        private void ClearSelectionExcept(GObject except)
        {
            foreach (GObject child in m_children)
                if (child != except && child is GButton button)
                    button.selected = false;
        }

        public int ChildIndexToItemIndex(int index) { return index; }
        public int ItemIndexToChildIndex(int index) { return index; }
        /// <summary>
        /// Both do nothing here. FairyGUI's ScrollToView scrolls the list to the item, and
        /// ResizeToFit sizes the list to fit the given number of items.
        /// </summary>
        public void ScrollToView(int index, bool ani = false, bool setFirst = false) { }
        public void ResizeToFit(int itemCount = int.MaxValue, int minSize = 0) { }

        private void OnClickItem(EventContext context)
        {
            GObject item = context.sender as GObject;
            touchItem = item;
            if (item is GButton button && selectionMode != ListSelectionMode.None)
            {
                if (selectionMode == ListSelectionMode.Single)
                {
                    if (!button.selected)
                    {
                        ClearSelectionExcept(button);
                        button.selected = true;
                    }
                }
                else
                {
                    // Multiple also toggles on a plain click here; in FairyGUI a click in Multiple
                    // mode without shift or ctrl selects only the clicked item.
                    button.selected = !button.selected;
                }
                if (selectionController != null && button.selected)
                    selectionController.selectedIndex = GetChildIndex(item);
            }
            DispatchItemEvent(item, context);
        }

        internal virtual void DispatchItemEvent(GObject item, EventContext context)
        {
            onClickItem.Call(item);
        }
    }
}
