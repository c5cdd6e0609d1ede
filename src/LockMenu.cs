/*
 * Lock for a menu item. It reads the item's sold flag from prefs under SaveName and keeps the Car
 * toggle disabled until the flag is set, then enables the toggle and hides itself. A click opens
 * panel only when the MainMenu on the object named Canvas has at least Priceint money and Key
 * keys, and it passes the price, key count and SaveName to the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockMenu : MonoBehaviour
{
    public string Price;
    public int Priceint;
    public int Key;
    public string SaveName;
    public bool Saled;
    [Header("UI")]
    public Text Pricetext;
    public Text Keytext;
    public Toggle Car;
    public LockPanelMenu panel;

    Button button;

    MainMenu menu;
    // Use this for initialization
    void Start()
    {

    
        menu = GameObject.Find("Canvas").GetComponent<MainMenu>();
        
        button = GetComponent<Button>();
        button.onClick.AddListener(Click);
        Saled = PlayerPrefsX.GetBool(SaveName);


        if (Saled == false)
        {
            Car.interactable = false;

            Pricetext.text = Price;
            Keytext.text = Key + "";
        }
        else
        {

           Car.interactable = true;

            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

        Saled = PlayerPrefsX.GetBool(SaveName);


        if (Saled == false)
        {
            Car.interactable = false;
  

        }
        else
        {
            Car.interactable = true;

            gameObject.SetActive(false);
        }

    }

    public void Click()
    {


        // Price is only the text that is shown; the check and the panel use Priceint, so the two
        // must agree. With too little money or too few keys, the click does nothing.
        if(menu.Money>=Priceint && menu.key>=Key)
        {
            panel.gameObject.SetActive(true);
            Pricetext.text = Price;
            Keytext.text = Key + "";
            panel.SaveName = SaveName;
            panel.prices = Priceint;
            panel.key = Key;
        }

       


    }


}
