using UnityEngine;

public class DangerLight : MonoBehaviour {

    private MeshRenderer lights;
    float sp;
    // Use this for initialization
    void Start () {

        lights = GetComponent<MeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

        // sp runs from 0 to 1 each second, so the mesh shows for the first half and hides for the
        // second: a 1 Hz blink.
        sp += 1 * Time.deltaTime;
        if(sp>1)
        {
            sp = 0;
        }


        if(sp>=0.5f)
        {
            lights.enabled = false;
        }
        else
        {
            lights.enabled = true;
        }

    }
}
