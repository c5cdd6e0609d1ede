using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage's buy panel, filled by Lock.OnClicks.
/// </summary>
public class LockPanel : MonoBehaviour
{
    public Text Money;
    public Text Key;
    public int Moneys;
    public int Keyint;
    public string SaveName;

    /// <summary>
    /// Pays from the saved Money and Key, unlocks SaveName and closes; while either is short nothing
    /// is paid.
    /// </summary>
    public void Buy()
    {
        int money = PlayerPrefs.GetInt("Money");
        int keys = PlayerPrefs.GetInt("Key");
        if (money >= Moneys && keys >= Keyint)
        {
            PlayerPrefs.SetInt("Money", money - Moneys);
            PlayerPrefs.SetInt("Key", keys - Keyint);
            PlayerPrefsX.SetBool(SaveName, true);
            gameObject.SetActive(false);
        }
    }
}
