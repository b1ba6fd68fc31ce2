// Stand-in for UnityEngine.RectTransform (Unity isn't on this machine): a Transform with UI anchors and size.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector3 anchoredPosition3D
        {
            get => localPosition;
            set => localPosition = value;
        }
        /// <summary>
        /// These two are stored apart here, while Unity derives offsetMin and offsetMax from
        /// sizeDelta and anchoredPosition, and setting them changes both.
        /// </summary>
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        internal void CopyRect(RectTransform src)
        {
            anchorMin = src.anchorMin;
            anchorMax = src.anchorMax;
            pivot = src.pivot;
            sizeDelta = src.sizeDelta;
            offsetMin = src.offsetMin;
            offsetMax = src.offsetMax;
        }
    }
}
