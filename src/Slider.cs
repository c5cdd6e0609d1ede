using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scroll control: when the player scrolls Sl, Degree moves over Min..Max. A Degree set from
/// outside holds until the next scroll.
/// </summary>
public class Slider : MonoBehaviour
{
    public ScrollRect Sl;
    public float Degree;
    public float Min;
    public float Max = 1;
    float last;

    void Start()
    {
        last = Sl.verticalNormalizedPosition;
    }

    void Update()
    {
        if (Sl.verticalNormalizedPosition != last)
        {
            last = Sl.verticalNormalizedPosition;
            Degree = Min + (Max - Min) * last;
        }
    }
}
