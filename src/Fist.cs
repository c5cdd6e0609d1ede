using UnityEngine;

public class Fist : MonoBehaviour
{
    public bool m_Fist;
    public string SaveName;
    // Use this for initialization
    private void Awake()
    {
        


        // Read in Awake so other Start methods, such as CarSave's, see the stored value before
        // Update sets it.
        m_Fist = PlayerPrefsX.GetBool(SaveName);


    }
    void Start()
    {

        m_Fist = PlayerPrefsX.GetBool(SaveName);


    }

    // Update is called once per frame
    void Update()
    {

        // From the first frame on, the flag is stored as true, so the next launch loads saved
        // data.
        m_Fist = true;
        PlayerPrefsX.SetBool(SaveName, m_Fist);


    }
}
