using UnityEngine;

/// <summary>
/// Holds the engine and gearbox values picked by EngineSelected toggles.
/// </summary>
public class EngineSel : MonoBehaviour
{

   public float Engine;
   public float Transfromer;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
