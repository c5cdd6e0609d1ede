/*
 * Lock overlay for one item whose sold flag is stored in prefs under SaveName. While the item is
 * unsold, the overlay stays and the OnClick toggle cannot be used. Once it is sold, the overlay
 * deactivates and the toggle is enabled. Clicking the overlay opens Lockpnl with this item's
 * Money, Key and SaveName.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lock : MonoBehaviour
{
    public bool Saled;
    [Header("System")]
    public int Money;
    public int Key;
    public  string SaveName;
    int Rl;
    const string SaveNameChars = "qwertyuiopasdfghjsklzxcvbnm0123456789";

    [Header("Panel")]
    public LockPanel Lockpnl;
    public Toggle OnClick;

    Button button;
    // Use this for initialization
    void Start()
    {

        button = GetComponent<Button>();

        button.onClick.AddListener(OnClicks);
        Saled = PlayerPrefsX.GetBool(SaveName);

        if (Saled == false)
        {
            gameObject.SetActive(true);

            OnClick.interactable = false;

            
        }
        else
        {
            // An inactive object gets no Update, so after this the overlay does not come back
            // unless something reactivates it.
            gameObject.SetActive(false);
            OnClick.interactable = true;
        }

    }

    // Update is called once per frame
    void Update()
    {

        Saled = PlayerPrefsX.GetBool(SaveName);


        if (Saled == false)
        {
            gameObject.SetActive(true);
            OnClick.interactable = false;

        }
        else
        {
            gameObject.SetActive(false);
            OnClick.interactable = true;
        }

    }

    public void OnClicks()
    {

        Lockpnl.gameObject.SetActive(true);
        Lockpnl.Money.text = Money + "";
        Lockpnl.Moneys = Money;
        Lockpnl.Keyint = Key;
        Lockpnl.Key.text =Key+"";
        // Passing SaveName ties the panel to this item's pref key.
        Lockpnl.SaveName = SaveName;

    }

    /// <summary>
    /// Called by EditMod. Appends 10 random characters from SaveNameChars to SaveName, so each call
    /// makes the key longer.
    /// </summary>
    public void Lok()
    {

        Debug.Log("OK");

        Rl = Random.Range(0, 10);

        for (int i = 0; i < 10; i++)
        {
            SaveName += SaveNameChars[Random.Range(0, SaveNameChars.Length)];
        }
    }


}
