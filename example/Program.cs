/*
 * Loads the three scenes in turn through Engine and sets UI fields and the car's motion directly
 * where a player would act. It then plays frames so the scripts react, and prints what they left
 * in PlayerPrefs and on components. Engine.Load drops the previous scene's objects, so every
 * object is looked up again after each load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the menu, garage and road in turn, touches what a player would,
/// plays frames and prints what the scripts did.
/// </summary>
public static class Program
{
    static T Get<T>(string name) where T : class
    {
        // Throws if no active object has the name, so each name must match one that Scenes creates
        // and that is active in the hierarchy.
        return GameObject.Find(name).GetComponent<T>();
    }

    public static void Main()
    {
        Engine.Load(Scenes.Menu);
        // One frame first, so Awake and Start have run before anything is touched.
        Engine.Play();
        Get<CarSelected>("CarSelected").Number(1);
        Engine.Play();
        Console.WriteLine("Menu: chosen car " + PlayerPrefs.GetInt("Carselected") + ", shown: " + GameObject.Find("Car1").activeSelf);

        Engine.Load(Scenes.Garage);
        Engine.Play();
        var bumpers = Get<Selected>("BumperFrontSelect");
        bumpers.Selecteds[0].isOn = false;
        bumpers.Selecteds[1].isOn = true;
        // Slider.Start read position 0 during the frame above, so the next Update sees the change
        // and sets Degree = 0.1 + (0.3 - 0.1) * 1 = 0.3.
        Get<ScrollRect>("FrontSuspension").verticalNormalizedPosition = 1;
        Engine.Play(3);
        var garageCar = Get<CarEdit>("Car");
        Console.WriteLine("Garage: fitted " + (garageCar.BumperFront[1].activeSelf ? "BumperFront1" : "BumperFront0")
            + ", front suspension " + garageCar.WheelCollider[0].suspensionDistance);

        Engine.Load(Scenes.Road);
        Engine.Play();
        var control = Get<ControllCar>("Controls");
        control.GasDonw();
        control.Right();
        Engine.Play(10);
        var road = Get<CarEdit>("Car");
        Console.WriteLine("Road: front suspension " + road.WheelCollider[0].suspensionDistance
            + ", front wheels steer " + road.WheelCollider[0].steerAngle + " and " + road.WheelCollider[1].steerAngle
            + ", motor torque " + road.WheelCollider[0].motorTorque + " and " + road.WheelCollider[1].motorTorque);

        road.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        road.transform.eulerAngles = new Vector3(0, 0, 340);
        // 250 frames at the default 0.02 seconds hold the 340-degree roll for 5 seconds of game
        // time.
        Engine.Play(250);
        road.transform.eulerAngles = new Vector3(0, 0, 0);
        Engine.Play(2);
        Console.WriteLine("Drift: money " + PlayerPrefs.GetInt("Money") + ", keys " + PlayerPrefs.GetInt("Key")
            + ", popup \"" + Get<Text>("MoneyPopup(Clone)").text + "\"");
        // True only if Music survived both later loads.
        Console.WriteLine("Music kept across scenes: " + (GameObject.Find("Music") != null));
    }
}
