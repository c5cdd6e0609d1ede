using UnityEngine;

/// <summary>
/// The wheel models of one corner of the car.
/// </summary>
public class WheelScript : MonoBehaviour
{
    public GameObject[] Wheels;
}
