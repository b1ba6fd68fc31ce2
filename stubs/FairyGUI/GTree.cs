// Stands in for FairyGUI's GTree and GTreeNode: the list's children are the cells of the nodes whose parents are all expanded, in tree order.
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void TreeNodeRenderDelegate(GTreeNode node, GComponent obj);
    public delegate void TreeNodeWillExpandDelegate(GTreeNode node, bool expand);

    public class GTree : GList
    {
        public TreeNodeRenderDelegate treeNodeRender;
        public TreeNodeWillExpandDelegate treeNodeWillExpand;
        /// <summary>1: a click on a folder's cell expands or collapses it (the package does not say; on here).</summary>
        public int clickToExpand = 1;
        // A folder's expanded state when its cell's touch began: a click toggles it only if that is unchanged, so a
        // click the code calls itself (no touch) on an expanded folder leaves it open.
        private bool m_expandedStatusInEvt;
        private readonly GTreeNode m_rootNode;

        public GTree()
        {
            m_rootNode = new GTreeNode(true);
            m_rootNode.SetTree(this);
            m_rootNode.expanded = true;
        }

        public GTreeNode rootNode => m_rootNode;

        public void SelectNode(GTreeNode node, bool scrollItToView = false)
        {
            for (GTreeNode p = node.parent; p != null && p != m_rootNode; p = p.parent)
                p.expanded = true;
            if (node.cell != null)
                AddSelection(GetChildIndex(node.cell), scrollItToView);
        }

        /// <summary>
        /// Cells get no indent: FairyGUI widens a cell's "indent" child by the node's depth, while
        /// here every level lines up flush.
        /// </summary>
        internal void CreateCell(GTreeNode node)
        {
            GComponent cell = (GComponent)(GetFromPool(node.resURL) ?? new GComponent());
            cell.treeNode = node;
            node.cell = cell;
            cell.onTouchBegin.Add(CellTouchBegin);
            if (cell.GetChild("expandButton") is GButton expandButton)
            {
                expandButton.onClick.Add(context =>
                {
                    context.StopPropagation();
                    node.expanded = !node.expanded;
                });
            }
            UpdateCellState(node);
        }

        private void CellTouchBegin(EventContext context)
        {
            m_expandedStatusInEvt = ((GObject)context.sender).treeNode.expanded;
        }

        internal void UpdateCellState(GTreeNode node)
        {
            node.cell.GetController("expanded")?.SetSelectedIndex(node.expanded ? 1 : 0);
            node.cell.GetController("leaf")?.SetSelectedIndex(node.isFolder ? 0 : 1);
        }

        internal void WillExpand(GTreeNode node, bool expand)
        {
            treeNodeWillExpand?.Invoke(node, expand);
        }

        /// <summary>Puts the shown cells in tree order; cells shown anew are rendered.</summary>
        internal void Rebuild()
        {
            var shown = new List<GComponent>();
            Collect(m_rootNode, shown);
            var before = new HashSet<GObject>(m_children);
            foreach (GObject child in m_children.ToArray())
                if (!shown.Contains(child as GComponent))
                    RemoveChild(child);
            for (int i = 0; i < shown.Count; i++)
                AddChildAt(shown[i], i);
            foreach (GComponent cell in shown)
            {
                if (!before.Contains(cell))
                    treeNodeRender?.Invoke(cell.treeNode, cell);
            }
        }

        private void Collect(GTreeNode node, List<GComponent> shown)
        {
            for (int i = 0; i < node.numChildren; i++)
            {
                GTreeNode child = node.GetChildAt(i);
                if (child.cell == null)
                    CreateCell(child);
                shown.Add(child.cell);
                if (child.isFolder && child.expanded)
                    Collect(child, shown);
            }
        }

        internal override void DispatchItemEvent(GObject item, EventContext context)
        {
            GTreeNode node = item.treeNode;
            // Any nonzero clickToExpand toggles on a single click; in FairyGUI a value of 2
            // expands on a double click instead.
            if (clickToExpand != 0 && node != null && node.isFolder && node.expanded == m_expandedStatusInEvt)
                node.expanded = !node.expanded;
            base.DispatchItemEvent(item, context);
        }
    }

    public class GTreeNode
    {
        public object data;
        public GTreeNode parent { get; private set; }
        public GTree tree { get; private set; }
        public GComponent cell { get; internal set; }
        public bool isFolder { get; private set; }
        public string resURL { get; private set; }
        private readonly List<GTreeNode> m_children;
        private bool m_expanded;

        public GTreeNode(bool hasChild, string resURL = null)
        {
            isFolder = hasChild;
            if (hasChild)
                m_children = new List<GTreeNode>();
            this.resURL = resURL;
        }

        public int numChildren => m_children?.Count ?? 0;

        public bool expanded
        {
            get => m_expanded;
            set
            {
                if (m_children == null || m_expanded == value)
                    return;
                m_expanded = value;
                if (tree != null && parent != null)
                {
                    tree.WillExpand(this, value);
                    tree.UpdateCellState(this);
                    tree.Rebuild();
                }
            }
        }

        public string text
        {
            get => cell?.text;
            set { if (cell != null) cell.text = value; }
        }

        public string icon
        {
            get => cell?.icon;
            set { if (cell != null) cell.icon = value; }
        }

        public GTreeNode AddChild(GTreeNode child) { return AddChildAt(child, numChildren); }

        public GTreeNode AddChildAt(GTreeNode child, int index)
        {
            child.parent?.RemoveChild(child);
            m_children.Insert(index, child);
            child.parent = this;
            if (tree != null)
            {
                child.SetTree(tree);
                tree.Rebuild();
            }
            return child;
        }

        public GTreeNode RemoveChild(GTreeNode child)
        {
            int i = m_children.IndexOf(child);
            if (i != -1)
                RemoveChildAt(i);
            return child;
        }

        public GTreeNode RemoveChildAt(int index)
        {
            GTreeNode child = m_children[index];
            m_children.RemoveAt(index);
            child.parent = null;
            if (tree != null)
            {
                child.SetTree(null);
                tree.Rebuild();
            }
            return child;
        }

        public void RemoveChildren()
        {
            while (numChildren > 0)
                RemoveChildAt(numChildren - 1);
        }

        public GTreeNode GetChildAt(int index) { return m_children[index]; }
        public int GetChildIndex(GTreeNode child) { return m_children.IndexOf(child); }

        internal void SetTree(GTree value)
        {
            if (value == null && cell != null && tree != null)
            {
                tree.ReturnToPool(cell);
                cell.treeNode = null;
                cell = null;
            }
            tree = value;
            if (m_children != null)
                foreach (GTreeNode child in m_children)
                    child.SetTree(value);
        }
    }
}
