// Stand-in for Unity's uGUI (UnityEngine.UI, UnityEngine.EventSystems.UIBehaviour): plain holders, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    // A dirty graphic rebuilds its vertices at the end of the frame (before OnGUI).
    public abstract class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        bool dirty = true;
        public List<UIVertex> vertices = new List<UIVertex>();
        public void SetVerticesDirty() { dirty = true; }

        internal void Rebuild()
        {
            if (!dirty) return;
            dirty = false;
            List<UIVertex> verts = new List<UIVertex>();
            OnFillVertices(verts);
            foreach (Component c in gameObject.components.ToArray())
                if (c is BaseVertexEffect e && e.live) e.ModifyVertices(verts);
            vertices = verts;
        }
        protected virtual void OnFillVertices(List<UIVertex> verts) { }
        internal override void Live(bool on) { base.Live(on); dirty = true; }
    }

    public abstract class MaskableGraphic : Graphic { }

    // Lays out fontSize/2 wide cells, one line per '\n'; four vertices (top-left, top-right,
    // bottom-right, bottom-left) for every character, newlines included.
    public class Text : MaskableGraphic
    {
        [SerializeField] string textValue = "";
        [SerializeField] int fontSizeValue = 14;
        [SerializeField] TextAnchor alignmentValue;
        public string text { get { return textValue; } set { if (textValue != value) { textValue = value; SetVerticesDirty(); } } }
        public int fontSize { get { return fontSizeValue; } set { fontSizeValue = value; SetVerticesDirty(); } }
        public TextAnchor alignment { get { return alignmentValue; } set { alignmentValue = value; SetVerticesDirty(); } }

        /// <summary>
        /// Alignment and font play no part here; Unity's Text places its quads by alignment and the
        /// font's glyph metrics.
        /// </summary>
        protected override void OnFillVertices(List<UIVertex> verts)
        {
            float w = fontSize / 2f, h = fontSize, x = 0, y = 0;
            foreach (char ch in text ?? "")
            {
                verts.Add(new UIVertex { position = new Vector3(x, y) });
                verts.Add(new UIVertex { position = new Vector3(x + w, y) });
                verts.Add(new UIVertex { position = new Vector3(x + w, y - h) });
                verts.Add(new UIVertex { position = new Vector3(x, y - h) });
                if (ch == '\n') { x = 0; y -= h; } else x += w;
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        /// <summary>
        /// Any value is kept here; Unity's Image clamps fillAmount to the range 0 to 1 when it is
        /// set.
        /// </summary>
        public float fillAmount = 1f;
    }

    public struct SpriteState
    {
        public Sprite pressedSprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public SpriteState spriteState;
    }

    public class Button : Selectable { }

    // Gets the graphic's vertices (see Graphic) when they are rebuilt.
    public abstract class BaseVertexEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyVertices(List<UIVertex> verts);
        internal override void Live(bool on)
        {
            base.Live(on);
            if (graphic != null) graphic.SetVerticesDirty();
        }
    }
}
