using UnityEngine;

/// <summary>
/// Holds the garage's car for the paint and number plate controls.
/// </summary>
public class MainScript : MonoBehaviour
{
    public CarEdit Car;
}
