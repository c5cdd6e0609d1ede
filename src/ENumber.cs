/*
 * Binds the number UI to main.Car. Start fills the two toggles and the three input fields from the
 * car, and every Update copies them back, so after start the car holds whatever the UI shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class ENumber : MonoBehaviour
{
    public MainScript main;
    public InputField Numberaz;
    public InputField Numberru;
    public InputField Numberruserial;


    public Toggle SelectAz;
    public Toggle SelectRu;
    // Use this for initialization
    void Start()
    {


        SelectAz.isOn = main.Car.NumberAz;

        SelectRu.isOn = main.Car.NumberRu;


        Numberaz.text = main.Car.NomreAZ;
        Numberru.text = main.Car.NomreRU;
        Numberruserial.text = main.Car.NomreRUSeria;


    }

    // Update is called once per frame
    void Update()
    {



        main.Car.NumberAz = SelectAz.isOn;
        main.Car.NumberRu = SelectRu.isOn;


        main.Car.NomreAZ = Numberaz.text;
        main.Car.NomreRU = Numberru.text;
        main.Car.NomreRUSeria = Numberruserial.text;

    }


}
