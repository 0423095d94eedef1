// Stand-in of Unity's UI types that the shop uses: RectTransform, and in UnityEngine.UI the Text
// label and the GridLayoutGroup. They lay out and draw nothing.
namespace UnityEngine
{
    /// <summary>
    /// Its rect is its sizeDelta around the pivot.
    /// </summary>
    public class RectTransform : Component
    {
        public Vector2 sizeDelta;

        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class GridLayoutGroup : Behaviour
    {
        public enum Axis { Horizontal, Vertical }

        public Axis startAxis;
        public Vector2 cellSize;
        public Vector2 spacing;
        public RectOffset padding = new RectOffset();
    }
}
