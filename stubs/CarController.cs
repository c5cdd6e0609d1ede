// Stand-in for the CarController script that Unity projects copy in: the wheels CarUserControl and
// BrakeLight use, and Move. Brake torque and sideways friction are left to CarUserControl.
using UnityEngine;

public class CarController : MonoBehaviour
{
    public WheelCollider[] m_WheelColliders = new WheelCollider[4];
    public float m_MaximumSteerAngle = 25;
    public float m_FullTorqueOverAllWheels = 2500;
    public float m_BrakeTorque = 20000;
    public float m_MaxHandbrakeTorque = 100000;

    public float BrakeInput { get; private set; }

    /// <summary>
    /// Turns the front wheels (0 and 1) by steering, drives all four by accel (negative is
    /// backwards) and takes the backward part of footbrake as BrakeInput.
    /// </summary>
    public void Move(float steering, float accel, float footbrake, float handbrake)
    {
        steering = Mathf.Clamp(steering, -1, 1);
        accel = Mathf.Clamp(accel, -1, 1);
        m_WheelColliders[0].steerAngle = steering * m_MaximumSteerAngle;
        m_WheelColliders[1].steerAngle = steering * m_MaximumSteerAngle;
        for (int i = 0; i < 4; i++)
        {
            m_WheelColliders[i].motorTorque = accel * m_FullTorqueOverAllWheels / 4;
        }
        BrakeInput = -Mathf.Clamp(footbrake, -1, 0);
    }
}
