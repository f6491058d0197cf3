// Stand-in for Unity's UI and event system: images, buttons, texts and the pointer events of a touch.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } } // 0 to 1, as in Unity
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public bool IsInteractable() { return interactable; }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unity builds this type only from an EventSystem; this stub needs none.
    /// </summary>
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
