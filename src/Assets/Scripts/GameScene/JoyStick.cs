using UnityEngine;
using UnityEngine.EventSystems;

public class JoyStick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler {

    public static JoyStick instance;

    public float radius;
    private Vector2 inputVector;

    void Awake ()
    {
        instance = this;
    }

    public void OnDrag(PointerEventData eventData)
    {
        inputVector = (eventData.position - (Vector2)transform.position) / radius;
        if (inputVector.magnitude > 1)
        {
            inputVector = inputVector.normalized;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        inputVector = Vector2.zero;
    }

    //left and right, from -1 to 1
    public float Horizontal()
    {
        return inputVector.x;
    }

    //pushed up past half of the stick
    public bool Vertical()
    {
        return inputVector.y > 0.5f;
    }

    //called when character lands, so one push up is one jump
    public void OnGroundReset()
    {
        inputVector.y = 0;
    }
}
