using UnityEngine;

/// <summary>
/// The menu's wallet: Money and key follow the saved Money and Key.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public int Money;
    public int key;

    void Update()
    {
        Money = PlayerPrefs.GetInt("Money");
        key = PlayerPrefs.GetInt("Key");
    }
}
