// Stand-in for UnityEngine.UI and UnityEngine.Events: the widgets the scripts use, as plain holders
// (a Button keeps its listeners; the Player's `click` calls the view's method as a listener would).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction a) { listeners.Add(a); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public TextAnchor alignment;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public float preferredWidth { get { return sprite == null ? 0 : sprite.width; } }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Toggle : Selectable
    {
        /// <summary>
        /// A plain field here: setting it calls no onValueChanged listener, unlike Unity, which
        /// raises the event.
        /// </summary>
        public bool isOn;
        internal Events.UnityEvent onValueChanged = new Events.UnityEvent();
    }

    public class InputField : Selectable
    {
        public string text = "";
        /// <summary>
        /// Empty here; Unity focuses the field.
        /// </summary>
        public void ActivateInputField() { }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
    }
}
