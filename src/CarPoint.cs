/*
 * Turns the car's lean into drift earnings. Each frame, Update zeroes Point's world roll and reads
 * its local z angle. While speed is above 20, a lean of 5–40 or of 320–352 counts as drifting,
 * which adds speed/8 to moneyfloat and speed to Keys. When both leans stop, Old sets driftEnded,
 * and the next frame adds the whole-number total to the Money pref. When Keys passes 6500, one is
 * added to the Key pref.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarPoint : MonoBehaviour
{
    float spd;
    int Money;
    float moneyfloat;
    float RZ;
    float LZ;
  public  GameObject Point;
    bool RightOn;
    bool LeftOn;
   public   float Keys;
    public Moneyboard money;
    public Moneyboard Keyboard;
    public GameObject instante;
    bool driftEnded;
    bool drifting;

    // Use this for initialization
 
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        Point.transform.eulerAngles = new Vector3(Point.transform.eulerAngles.x, Point.transform.eulerAngles.y, 0);
        RZ = Point.transform.localEulerAngles.z;
        LZ = Point.transform.localEulerAngles.z;


        // Angles above 40 are not a right lean. For example, a reading of 350 leaves RZ at 0, so
        // only LZ can trigger on that frame.
        if (RZ > 40)
        {
            RZ = 0;
        }
        if (LZ < 320)
        {
            LZ = 0;
        }
        if (Keys > 6500)
        {
            GameObject keyObject = Instantiate(Keyboard.gameObject);
            keyObject.transform.SetParent(instante.transform, false);


            Keys = 0;

            PlayerPrefs.SetInt("Key", PlayerPrefs.GetInt("Key") + 1);
        }


        // Pays once a drift has ended (driftEnded is set by Old) and something was earned.
        if (moneyfloat > 0 && driftEnded == true)
{

    money.pirice.text = "+ " + Money;
    GameObject moneyObject = Instantiate(money.gameObject);
    moneyObject.transform.SetParent(instante.transform, false);

    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + Money);

    moneyfloat = 0;
    Money = 0;
    driftEnded = false;
}


// Speed is the velocity magnitude times 3, so 10 m/s gives spd 30, which is past the threshold of
// 20. A drift at that speed adds 30/8 = 3.75 to moneyfloat each frame.
spd = GetComponent<Rigidbody>().velocity.magnitude*3;

GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 100;



if (spd>20)
{

    if (RZ >= 5)
    {
        RightOn = true;
    }
    else
    {
        RightOn = false;
    }



}
else
{
    RightOn = false;
}


if (spd > 20)
{

    if (LZ < 352 && LZ > 320)
    {
        LeftOn = true;
    }
    else
    {
        LeftOn = false;
    }


}
else
{
    LeftOn = false;
}

Money = (int)moneyfloat;


if (RightOn == true)
{
    moneyfloat += spd / 8;
    Keys += spd;
    drifting = true;

}


if (LeftOn == true)
{
    moneyfloat += spd / 8;

    drifting = true;
        Keys += spd;
}


// drifting marks a drift in progress. When both sides stop, Old flags the payout for the next frame.
if (drifting == true)
{
    if (RightOn == false)
    {

        if (LeftOn == false)
        {
            if (moneyfloat > 0)
            {
                Old();
            }

        }

    }

}

// Caps what a single drift can earn at 500.
moneyfloat = Mathf.Clamp(moneyfloat, 0, 500);

}




public void Old()
{ driftEnded = true;
    drifting = false;
    

}


}
