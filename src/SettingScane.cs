using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings panel: Control holds the steering toggles (0 wheel, 1 buttons, 2 tilt); the language
/// toggles are loaded from the flags Lang reads and write them back every frame.
/// </summary>
public class SettingScane : MonoBehaviour
{
    public Toggle[] Control;
    public Toggle AZ;
    public Toggle RU;
    public Toggle EN;

    void Start()
    {
        AZ.isOn = PlayerPrefsX.GetBool("AZLang");
        RU.isOn = PlayerPrefsX.GetBool("RULang");
        EN.isOn = PlayerPrefsX.GetBool("ENLang");
    }

    void Update()
    {
        PlayerPrefsX.SetBool("AZLang", AZ.isOn);
        PlayerPrefsX.SetBool("RULang", RU.isOn);
        PlayerPrefsX.SetBool("ENLang", EN.isOn);
    }
}
