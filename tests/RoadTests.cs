/*
 * Tests the road scene's driving controls on the shared Car object: throttle and reverse, foot
 * brake and handbrake, three steering modes, drift payouts into saved Money and Key, cameras,
 * lights and wheel meshes. xUnit builds a new instance per test, so the base constructor resets
 * preferences and the constructor below reloads the road each time. Wheel colliders 0 and 1 are
 * the front pair and 2 and 3 the rear pair, as the brake assertions show.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RoadTests : SceneTest
{
    ControllCar control;
    CarEdit car;
    Toggle[] steering;

    /// <summary>
    /// Caches the controls, the car and the steering-mode toggles from the freshly loaded road
    /// scene.
    /// </summary>
    public RoadTests()
    {
        Load(Scenes.Road);
        control = Get<ControllCar>("Controls");
        car = Get<CarEdit>("Car");
        steering = Get<SettingScane>("Settings").Control;
    }

    /// <summary>Leans the car at a speed for some frames, then rights it and plays the payout.</summary>
    void Drift(float pointRoll, float speed, int frames)
    {
        // The roll is applied as z = 360 − pointRoll, so 20 gives z = 20° and 340 gives z = 340°.
        car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        car.transform.eulerAngles = new Vector3(0, 0, 360 - pointRoll);
        // Two frames upright afterwards let the payout and its popup appear.
        Engine.Play(frames);
        car.transform.eulerAngles = new Vector3(0, 0, 0);
        Engine.Play(2);
    }

    [Fact]
    public void GasDrivesByTheGearToggle()
    {
        control.GasDonw();
        Engine.Play();
        Assert.Equal("D", Get<Text>("GearText").text);
        // Gas applies 625 torque to all four wheels. The reverse toggle flips it to −625, and
        // releasing the pedal returns it to 0.
        Assert.All(car.WheelCollider, w => Assert.Equal(625, w.motorTorque));
        Get<Toggle>("Gear").isOn = true;
        Engine.Play();
        Assert.Equal("R", Get<Text>("GearText").text);
        Assert.All(car.WheelCollider, w => Assert.Equal(-625, w.motorTorque));
        control.Up();
        Engine.Play();
        Assert.All(car.WheelCollider, w => Assert.Equal(0, w.motorTorque));
    }

    [Fact]
    public void FootBrakeHoldsTheFrontWheelsAndLightsTheLamps()
    {
        control.BrakeDown();
        Engine.Play();
        Assert.Equal(20000, car.WheelCollider[0].brakeTorque);
        Assert.Equal(20000, car.WheelCollider[1].brakeTorque);
        Assert.Equal(0, car.WheelCollider[2].brakeTorque);
        Assert.NotNull(GameObject.Find("BrakeLampL"));
        control.Up();
        Engine.Play();
        Assert.Equal(0, car.WheelCollider[0].brakeTorque);
        Assert.Null(GameObject.Find("BrakeLampR"));
    }

    [Fact]
    public void HandbrakeLocksTheRearAndLoosensItsGrip()
    {
        control.HandBrakeDown();
        Engine.Play();
        // The handbrake adds 100000 brake torque and raises rear sideways extremumSlip to 3.
        // Releasing it restores 0.2.
        Assert.Equal(100000, car.WheelCollider[3].brakeTorque);
        Assert.Equal(3f, car.WheelCollider[2].sidewaysFriction.extremumSlip);
        Assert.Equal(0, car.WheelCollider[0].brakeTorque);
        control.Up();
        Engine.Play();
        Assert.Equal(0, car.WheelCollider[2].brakeTorque);
        Assert.Equal(0.2f, car.WheelCollider[3].sidewaysFriction.extremumSlip);
    }

    [Fact]
    public void SteeringWheelTurnsTheFrontWheelsAndComesBack()
    {
        steering[1].isOn = false;
        steering[0].isOn = true;
        var rul = Get<Rul>("SteeringWheel");
        rul.OnPointerDown(new PointerEventData { position = new Vector2(300, 200) });
        rul.OnDrag(new PointerEventData { position = new Vector2(200, 100) });
        Engine.Play();
        // The drag must be read as a 90° wheel turn. The expected 6.25 steer equals 90 × 25 / 360,
        // where 25 is the button-steering limit.
        Assert.Equal(90, rul.wheelAngle, 3);
        Assert.Equal(6.25f, car.WheelCollider[0].steerAngle, 3);
        rul.OnPointerUp(new PointerEventData());
        Engine.Play();
        Assert.Equal(0, car.WheelCollider[1].steerAngle);
    }

    [Fact]
    public void ButtonsRampTheSteeringAndReturnItWithoutCrossing()
    {
        control.Right();
        // With 0.05 s frames, two frames reach 10°, which is 100°/s. Seven frames would give 35°,
        // so the 25 seen after five more shows the clamp.
        Engine.Play(2, 0.05f);
        Assert.Equal(10f, car.WheelCollider[0].steerAngle, 3);
        Engine.Play(5, 0.05f);
        Assert.Equal(25f, car.WheelCollider[0].steerAngle, 3);
        control.HUp();
        Engine.Play(2, 0.05f);
        // Releasing returns at the same rate, 25 to 15 in two frames. Five more frames would pass
        // −10, but the angle must stop at 0.
        Assert.Equal(15f, car.WheelCollider[0].steerAngle, 3);
        Engine.Play(5, 0.05f);
        Assert.Equal(0f, car.WheelCollider[0].steerAngle);
        control.Left();
        Engine.Play(1, 0.05f);
        Assert.Equal(-5f, car.WheelCollider[0].steerAngle, 3);
    }

    [Fact]
    public void TiltWinsOverTheOtherSteeringToggles()
    {
        steering[0].isOn = true;
        steering[2].isOn = true;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        control.Right();
        Engine.Play();
        // With tilt on, an x acceleration of 0.5 gives 12.5, or 0.5 × 25, despite the wheel toggle
        // and the Right button. With tilt off, the angle must leave that value.
        Assert.Equal(12.5f, car.WheelCollider[0].steerAngle, 3);
        steering[2].isOn = false;
        Engine.Play();
        Assert.Equal(14.5f, car.WheelCollider[0].steerAngle, 3);
    }

    [Fact]
    public void DriftPaysMoneyWithAPopup()
    {
        Drift(20, 10, 10);
        // Ten frames at 20° and speed 10 pay 37, shown as "+ 37" in a popup, and give no key.
        Assert.Equal(37, PlayerPrefs.GetInt("Money"));
        Assert.Equal("+ 37", Get<Text>("MoneyPopup(Clone)").text);
        Assert.Equal(0, PlayerPrefs.GetInt("Key"));
    }

    [Theory]
    [InlineData(4, 10, false)]
    [InlineData(41, 10, false)]
    [InlineData(340, 10, true)]
    [InlineData(353, 10, false)]
    [InlineData(20, 6, false)]
    public void DriftPaysOnlyInTheLeanBandsAboveTheSpeed(float pointRoll, float speed, bool pays)
    {
        Drift(pointRoll, speed, 10);
        Assert.Equal(pays, PlayerPrefs.GetInt("Money") > 0);
    }

    [Fact]
    public void LongDriftIsCappedAndEarnsAKey()
    {
        Drift(20, 10, 250);
        // A 250-frame drift is capped at 500 money and earns exactly one key, with its popup.
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Key"));
        Assert.NotNull(GameObject.Find("KeyPopup(Clone)"));
    }

    [Fact]
    public void CamerasSwitchByName()
    {
        var cameras = Get<Cameras>("Cameras");
        Assert.True(cameras.cams[0].enabled);
        cameras.Ls("Side");
        Engine.Play();
        // "Side" enables only cams[2], and "Top" leaves all four disabled.
        Assert.Equal(new[] { false, false, true, false }, System.Array.ConvertAll(cameras.cams, c => c.enabled));
        cameras.Ls("Top");
        Engine.Play();
        Assert.All(cameras.cams, c => Assert.False(c.enabled));
    }

    [Fact]
    public void CameraKeepsItsHeight()
    {
        var cam = GameObject.Find("CamBack").transform;
        Assert.Equal(3.5f, cam.position.y);
        cam.position = new Vector3(1, 0.5f, 2);
        Engine.Play();
        // Moved down to 0.5, the back camera's height is expected to be set to 1.44 while z stays
        // at 2.
        Assert.Equal(1.44f, cam.position.y);
        Assert.Equal(2, cam.position.z);
    }

    [Fact]
    public void HazardBlinksAndBrakeLightFollowsBrakeInput()
    {
        var hazard = GameObject.Find("DangerLight").GetComponent<MeshRenderer>();
        var brake = GameObject.Find("BrakeLight").GetComponent<Renderer>();
        // The hazard light is on after 20 frames and off again after 30.
        Engine.Play(20);
        Assert.True(hazard.enabled);
        Engine.Play(10);
        Assert.False(hazard.enabled);
        Assert.False(brake.enabled);
        control.GasDonw();
        Engine.Play();
        // The brake light stays off while gas drives forward and lights once the reverse toggle is
        // on with gas still held.
        Assert.False(brake.enabled);
        Get<Toggle>("Gear").isOn = true;
        Engine.Play();
        Assert.True(brake.enabled);
    }

    [Fact]
    public void WheelMeshesFollowTheirColliders()
    {
        control.Right();
        Engine.Play(15);
        var mesh = car.MeshWheel[1].transform;
        // After 15 frames at the default step, front wheel 1's mesh must show the 25° steer and
        // sit on its collider's position.
        Assert.Equal(25, mesh.rotation.eulerAngles.y, 3);
        Assert.Equal(car.WheelCollider[1].transform.position, mesh.position);
    }
}
