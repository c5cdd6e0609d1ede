using UnityEngine;

public class Dontdestroy : MonoBehaviour {

    public static Dontdestroy instance;

    private void Awake()
    {
        // The first instance persists across scene loads. Any later copy, such as one from
        // reloading its scene, is destroyed at once.
        if (instance)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
