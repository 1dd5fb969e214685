// Stand-in for the Unity engine's UI (UnityEngine.UI, not rebuilt): the components hold their
// values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }

    public class Outline : Behaviour
    {
        public Color effectColor;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>The calls a click makes, in the order they were added.</summary>
    public class UnityEvent
    {
        readonly System.Collections.Generic.List<UnityAction> calls = new System.Collections.Generic.List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (var call in calls.ToArray()) call(); }
    }
}
