// Stand-in for the Unity engine's UI: not the engine itself, only what the game's scripts call, so
// that they run for real on .NET. See README.md. UI state is real; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>A UI object's rectangle; the scene gives its size.</summary>
    public class RectTransform : Transform
    {
        public Rect rect { get; set; } = new Rect(0, 0, 100, 100);
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// With nothing drawn, a screen point maps onto a rectangle by its position alone: the local
        /// point is the screen point less the rectangle's position.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(0, 0, 0, 1);
    }

    public class Text : Graphic
    {
        public string text { get; set; } = string.Empty;
    }

    public class Image : Graphic
    {
        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        public Sprite sprite { get; set; }
        public Type type { get; set; }
    }

    public class Selectable : Behaviour
    {
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        internal override Component CloneComponent()
        {
            var copy = (Button)base.CloneComponent();
            copy.onClick = new UnityEvent();
            return copy;
        }
    }

    /// <summary>
    /// Switching a toggle on while it is active switches the others of its group off.
    /// </summary>
    public class Toggle : Selectable
    {
        private bool on;

        public ToggleGroup group { get; set; }

        public bool isOn
        {
            get { return on; }
            set
            {
                on = value;
                if (value && group != null && gameObject != null && gameObject.activeInHierarchy)
                {
                    foreach (Toggle other in group.Members().Where(t => t != this))
                    {
                        other.on = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The toggles that name this group; as in the engine, those on inactive objects are not
    /// counted.
    /// </summary>
    public class ToggleGroup : Behaviour
    {
        internal IEnumerable<Toggle> Members()
        {
            return Engine.AllObjects().SelectMany(o => o.components.OfType<Toggle>()).Where(t => t.group == this && t.isActiveAndEnabled);
        }

        public IEnumerable<Toggle> ActiveToggles()
        {
            return Members().Where(t => t.isOn);
        }

        public bool AnyTogglesOn()
        {
            return ActiveToggles().Any();
        }
    }

    /// <summary>
    /// Typed text; the Text that shows it (textComponent) follows it, as in the engine.
    /// </summary>
    public class InputField : Selectable
    {
        private string typed = string.Empty;

        public Text textComponent { get; set; }

        public string text
        {
            get { return typed; }
            set
            {
                typed = value ?? string.Empty;
                if (textComponent != null)
                {
                    textComponent.text = typed;
                }
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition { get; set; }
        public float verticalNormalizedPosition { get; set; } = 1;

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set
            {
                horizontalNormalizedPosition = value.x;
                verticalNormalizedPosition = value.y;
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Keeps the selected UI object; the host selects what the user clicks.</summary>
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; set; }

        public GameObject currentSelectedGameObject { get; private set; }

        public EventSystem()
        {
            current = this;
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToList())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Two scripts name this namespace and use nothing from it; the stand-in has one scene only.
    /// </summary>
    internal static class SceneManagementNamespace
    {
    }
}
