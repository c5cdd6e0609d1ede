using UnityEngine;

/// <summary>
/// Runs in the editor too, so each Start there appends a new random suffix to Lock.SaveName.
/// </summary>
[ExecuteInEditMode]
public class EditMod : MonoBehaviour {

    public Lock lok;
	// Use this for initialization
	void Start () {
        lok = GetComponent<Lock>();
        lok.Lok();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
