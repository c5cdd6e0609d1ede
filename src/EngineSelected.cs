/*
 * Each toggle carries a Size. While the toggle is on, it writes Size to sel.Engine when Engine is
 * true, and to sel.Transfromer otherwise. If several toggles are on, the last one to update wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class EngineSelected : MonoBehaviour
{
   private Toggle tog;

    public EngineSel sel;

    public float Size;

    public bool Engine;
	// Use this for initialization
	void Start () {

        tog = GetComponent<Toggle>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Engine == true)
        {

            if (tog.isOn == true)
            {
                sel.Engine = Size;
            }
        }
        else
        {
            if (tog.isOn == true)
            {
                sel.Transfromer = Size;
            }
        }

	}
}
