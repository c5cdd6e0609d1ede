using UnityEngine;

/// <summary>
/// The menu's buy panel. LockMenu opens it only when money and keys are enough.
/// </summary>
public class LockPanelMenu : MonoBehaviour
{
    public string SaveName;
    public int prices;
    public int key;

    public void Buy()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - prices);
        PlayerPrefs.SetInt("Key", PlayerPrefs.GetInt("Key") - key);
        PlayerPrefsX.SetBool(SaveName, true);
        gameObject.SetActive(false);
    }
}
