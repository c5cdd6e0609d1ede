using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen steering wheel. Dragging around its centre turns it, clockwise positive, up to
/// MaxAngle either way; released, it goes back to 0.
/// </summary>
public class Rul : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float wheelAngle;
    public float MaxAngle = 360;
    float lastAngle;

    float PointerAngle(PointerEventData eventData)
    {
        return Mathf.Atan2(eventData.position.y - transform.position.y, eventData.position.x - transform.position.x) * Mathf.Rad2Deg;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        lastAngle = PointerAngle(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        float angle = PointerAngle(eventData);
        wheelAngle = Mathf.Clamp(wheelAngle - Mathf.DeltaAngle(lastAngle, angle), -MaxAngle, MaxAngle);
        lastAngle = angle;
        transform.localEulerAngles = new Vector3(0, 0, -wheelAngle);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        wheelAngle = 0;
        transform.localEulerAngles = new Vector3(0, 0, 0);
    }
}
