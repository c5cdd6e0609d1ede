/*
 * Turns ControllCar's input state into CarController movement each frame. Update picks the
 * steering mode from the settings toggles, works out the steer value h, and sets throttle v from
 * the pedal state and the reverse toggle. On brake it applies front brake torque; on handbrake it
 * applies rear brake torque and a looser rear sideways grip. It then calls Move with h and v.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof (CarController))]
public class CarUserControl : MonoBehaviour
{

    private CarController m_Car;
    public ControllCar control;
    public GameObject[] BrakeLight;
    public SettingScane settings;
    float h;
    float v;
    WheelFrictionCurve rearFriction;






    private void Awake()
    {
        m_Car = GetComponent<CarController>();


        // If several toggles are on, the later check wins, so index 2 beats 1 and 1 beats 0.
        if (settings.Control[0].isOn == true)
        {
            control.ControlBand = 0;
        }

        if (settings.Control[1].isOn == true)
        {
            control.ControlBand = 1;
        }

        if (settings.Control[2].isOn == true)
        {
            control.ControlBand = 2;
        }



    }


    



    private void Update()
    {

        if (settings.Control[0].isOn == true)
        {
            control.ControlBand = 0;
        }

        if (settings.Control[1].isOn == true)
        {
            control.ControlBand = 1;
        }

        if (settings.Control[2].isOn == true)
        {
            control.ControlBand = 2;
        }


        for (int i = 0; i < BrakeLight.Length; i++)
        {

            // HV is -1 only while the brake is held, so the brake lights follow the brake exactly.
            if (control.HV == -1)
            {
                BrakeLight[i].SetActive(true);
            }
            else
            {
                BrakeLight[i].SetActive(false);
            }

        }




        if (control.ControlBand == 2)
        {
            h = Input.acceleration.x;
        }
        if (control.ControlBand == 0)
        {
            // The wheel angle is divided by 360, so a 90 degree turn gives h 0.25.
            h = control.rul.wheelAngle / 360f;

        }

        if (control.ControlBand == 1)
        {

            // Button steering moves h by 4 per second, so reaching full lock from centre takes
            // 0.25 s, and the clamp stops it at ±1.
            if (control.H == 1)
            {
                h += 4 * Time.deltaTime;

                h = Mathf.Clamp(h, -1, 1);
            }
            if (control.H == -1)
            {
                h -= 4 * Time.deltaTime;

                h = Mathf.Clamp(h, -1, 1);

            }
            // With no button held, h returns toward 0, and the clamp stops it at 0 instead of
            // overshooting. For example, at 60 fps h 0.02 minus 0.067 becomes 0.
            if (control.H == 0)
            {
                if (h > 0)
                {
                    h -= 4 * Time.deltaTime;

                    h = Mathf.Clamp(h, 0, 1);
                }
                if (h < 0)
                {
                    h += 4 * Time.deltaTime;

                    h = Mathf.Clamp(h, -1, 0);

                }

            }


        }



        if (control.HV == 1)
        {


            // A toggle that is on is labelled R by ControllCar, and this branch gives v -1.
            if (control.Transsmision.isOn == true)
            {

           
                v = -1;
                m_Car.Move(h, v, v, 0f);
            }
            else
            {
                


                v = 1;
                m_Car.Move(h, v, v, 0f);
            }



        }



        else
        {
            v = 0;
        }




        // WheelFrictionCurve is a struct, so it is filled here and then assigned to each rear
        // collider; only extremumSlip differs between the two branches.
        rearFriction.extremumValue = 1;
        rearFriction.asymptoteSlip = 0.5f;
        rearFriction.asymptoteValue = 0.75f;
        rearFriction.stiffness = 1;


        if(control.HV== -1)
        {
            m_Car.m_WheelColliders[0].brakeTorque = m_Car.m_BrakeTorque;
            m_Car.m_WheelColliders[1].brakeTorque = m_Car.m_BrakeTorque;

        }

        else
        {
            m_Car.m_WheelColliders[0].brakeTorque = 0;
            m_Car.m_WheelColliders[1].brakeTorque = 0;

        }



        if (control.HV == -2)
        {
            m_Car.m_WheelColliders[2].brakeTorque = m_Car.m_MaxHandbrakeTorque;
            m_Car.m_WheelColliders[3].brakeTorque = m_Car.m_MaxHandbrakeTorque;



            // The handbrake raises rear extremumSlip from 0.2 to 3, which lets the rear wheels
            // slide much further before reaching peak grip.
            rearFriction.extremumSlip = 3f;

            m_Car.m_WheelColliders[2].sidewaysFriction = rearFriction;
            m_Car.m_WheelColliders[3].sidewaysFriction = rearFriction;




        }
        else
        {

            m_Car.m_WheelColliders[2].brakeTorque = 0;
            m_Car.m_WheelColliders[3].brakeTorque = 0;



            rearFriction.extremumSlip = 0.2f;

            m_Car.m_WheelColliders[2].sidewaysFriction = rearFriction;
            m_Car.m_WheelColliders[3].sidewaysFriction = rearFriction;
        }






        m_Car.Move(h, v, v, 0f);




    }

}
