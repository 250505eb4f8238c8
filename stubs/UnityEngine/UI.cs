// Stand-in for Unity's UI (UGUI) and UnityEvent: graphics keep their colour and text; a button runs its
// listeners when the host taps it.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        internal readonly List<UnityAction> listeners = new List<UnityAction>();

        public void RemoveAllListeners()
        {
            // Unity keeps persistent listeners set in the Inspector through this call. Here a
            // listener wired from a prefab is cleared too.
            listeners.Clear();
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToArray())
            {
                listener();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        void OnClick()
        {
            onClick.Invoke();
        }
    }

    public abstract class Graphic : UIBehaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        internal override string Describe()
        {
            return GetType().Name + " alpha=" + color.a.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
    }

    public class RawImage : MaskableGraphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text;

        internal override string Describe()
        {
            return "Text \"" + text + "\" " + base.Describe().Substring(5);
        }
    }
}
