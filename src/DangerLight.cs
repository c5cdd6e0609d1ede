using UnityEngine;

public class DangerLight : MonoBehaviour {

    private MeshRenderer lights;
    float timer;
    // Use this for initialization
    void Start () {

        lights = GetComponent<MeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

        // timer runs from 0 to 1 each second, so the mesh shows for the first half and hides for the
        // second: a 1 Hz blink.
        timer += Time.deltaTime;
        if(timer>1)
        {
            timer = 0;
        }


        if(timer>=0.5f)
        {
            lights.enabled = false;
        }
        else
        {
            lights.enabled = true;
        }

    }
}
