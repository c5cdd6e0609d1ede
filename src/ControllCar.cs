/*
 * Holds the input state that CarUserControl reads. Button handlers set HV to 1 for gas, -1 for
 * brake, -2 for handbrake and 0 on release, and set H to 1, -1 or 0 for steering. Update labels
 * the Transsmision toggle R when it is on and D when it is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllCar : MonoBehaviour
{

    public  int HV;
    public int H;
  public   Rul rul;
    public Toggle Transsmision;
  public   Text TransText;
    public int ControlBand;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        if(Transsmision.isOn==true)
        {
            TransText.text = "R";
        }
        else
        {
            TransText.text = "D";
        }
    }

    public void GasDonw()
    {
        HV = 1;

    }

    public void Up()
    {
        HV = 0;

    }

    public void HandBrakeDown()
    {
        HV = -2;

    }

    public void BrakeDown()
    {
        HV = -1;

    }


    public void Right()
    {
        H = 1;

    }
    public void Left()
    {
        H = -1;
    }


    public void HUp()
    {
        H = 0;
    }


}
