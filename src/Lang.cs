/*
 * Sets a Text to one of three strings according to the language flags in prefs, at Start and again
 * every frame, so a language change shows at once. The checks run AZ, RU, EN, so if several flags
 * are true EN wins, then RU. With no flag true, the text is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lang : MonoBehaviour {

    public string AZ;
    public string RU;
    public string EN;
    private Text label;

    bool b_AZ;
    bool b_RU;
    bool b_EN;
    // Use this for initialization
    void Start () {

        label = GetComponent<Text>();

        b_AZ = PlayerPrefsX.GetBool("AZLang");

        b_EN = PlayerPrefsX.GetBool("ENLang");

        b_RU = PlayerPrefsX.GetBool("RULang");




        if (b_AZ == true)
            {
            label.text = AZ;
        }

        if (b_RU == true)
        {
            label.text = RU;
        }


        if (b_EN == true)
        {
            label.text = EN;
        }

    }

    // Update is called once per frame
    void Update () {

        b_AZ = PlayerPrefsX.GetBool("AZLang");

        b_EN = PlayerPrefsX.GetBool("ENLang");

        b_RU = PlayerPrefsX.GetBool("RULang");


        if (b_AZ == true)
        {
            label.text = AZ;
        }

        if (b_RU == true)
        {
            label.text = RU;
        }


        if (b_EN == true)
        {
            label.text = EN;
        }
    }
}
