/*
 * Drives the garage scene through its UI, using selection groups, scroll sliders, toggles, input
 * fields and lock buttons, and checks the car object those controls edit. It also checks the
 * prices taken from the saved Money and Key values, and what a later scene load reads back. The
 * SceneTest constructor clears the preferences, so any saved state a test sees was written within
 * that test. Engine.Play runs frames so that changed controls reach the car, and reloading a scene
 * is how the tests show that a choice was stored.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : SceneTest
{
    /// <summary>
    /// Finds the selection group named kind + "Select" and turns on only the toggle at index,
    /// switching every other toggle off, so exactly one option of that group stays chosen.
    /// </summary>
    static void Pick(string kind, int index)
    {
        var toggles = Get<Selected>(kind + "Select").Selecteds;
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i].isOn = i == index;
        }
    }

    [Fact]
    public void PartsAndWheelsAreFitted()
    {
        Load(Scenes.Garage);
        Pick("Hood", 1);
        Pick("Wheel", 1);
        Engine.Play();
        var car = Get<CarEdit>("Car");
        Assert.True(car.Hood[1].activeSelf);
        Assert.False(car.Hood[0].activeSelf);
        // All four wheel scripts must show the same choice, so a single pick in the "Wheel" group
        // is expected to reach every wheel.
        foreach (var wheel in new[] { car.WheelScript1, car.WheelScript2, car.WheelScript3, car.WheelScript4 })
        {
            Assert.True(wheel.Wheels[1].activeSelf);
            Assert.False(wheel.Wheels[0].activeSelf);
        }
    }

    [Fact]
    public void SuspensionAndTintFollowTheSliders()
    {
        Load(Scenes.Garage);
        var car = Get<CarEdit>("Car");
        Engine.Play(2);
        // Before any slider moves, the front wheels already hold 0.2.
        Assert.Equal(0.2f, car.WheelCollider[0].suspensionDistance);
        // The expected suspension values fit 0.1 + 0.2 × slider position: 1 gives 0.3 here, and
        // 1/8 and 2/8 in the saved-car test give 0.125 and 0.15.
        Get<ScrollRect>("FrontSuspension").verticalNormalizedPosition = 1;
        Get<ScrollRect>("RearWindowTint").verticalNormalizedPosition = 0.5f;
        Engine.Play(2);
        Assert.Equal(0.3f, car.WheelCollider[1].suspensionDistance);
        // Rear wheel 2 keeps 0.2 because only the front slider was moved.
        Assert.Equal(0.2f, car.WheelCollider[2].suspensionDistance);
        // The tint slider position is expected to be written unchanged into the window material's
        // _Metallic value.
        Assert.Equal(0.5f, car.RWin.GetFloat("_Metallic"));
    }

    [Fact]
    public void EngineAndGearboxAreChosen()
    {
        Load(Scenes.Garage);
        // The 1.6 toggle is switched off explicitly before 2.0 is switched on.
        Get<Toggle>("Engine1.6").isOn = false;
        Get<Toggle>("Engine2.0").isOn = true;
        Get<Toggle>("Gearbox6").isOn = true;
        Engine.Play(2);
        var car = Get<CarEdit>("Car");
        Assert.Equal(2f, car.Engine);
        Assert.Equal(6f, car.Transsmission);
    }

    [Fact]
    public void BodyIsPaintedAndTheChoiceKept()
    {
        Load(Scenes.Garage);
        Get<Toggle>("Blue").isOn = true;
        Engine.Play();
        Assert.Equal(new Color(0, 0, 1), Get<CarEdit>("Car").BodyColors.color);
        // Reloading the scene shows whether the colour choice was stored rather than held only in
        // the running scene.
        Load(Scenes.Garage);
        Assert.True(Get<Toggle>("Blue").isOn);
    }

    [Fact]
    public void NumberPlatesAreEnteredAndShownAgain()
    {
        Load(Scenes.Garage);
        Get<InputField>("PlateAZ").text = "10-AA-100";
        Get<Toggle>("PlateAZOn").isOn = true;
        Engine.Play(2);
        Assert.Equal("10-AA-100", Get<CarEdit>("Car").NomreAZ);
        Load(Scenes.Garage);
        Assert.Equal("10-AA-100", Get<InputField>("PlateAZ").text);
        Assert.True(Get<Toggle>("PlateAZOn").isOn);
    }

    /// <summary>
    /// Kinds lists the selection groups and Sliders lists the scroll sliders that the saved-car
    /// test sets. PartsOf returns the matching part arrays, ending with the four wheel arrays, all
    /// of which the "Wheel" group drives.
    /// </summary>
    static readonly string[] Kinds = { "BumperFront", "BumperRear", "HeadLightF", "HeadLightR", "RearPipe", "Hood", "Spoiler", "Girll", "LightYU", "LightOther", "Accessuar", "Wheel" };
    static readonly string[] Sliders = { "FrontSuspension", "RearSuspension", "FrontWindowTint", "RearWindowTint", "SideFrontTint", "SideRearTint" };

    static GameObject[][] PartsOf(CarEdit car)
    {
        return new[] { car.BumperFront, car.BumperRear, car.HeadLightF, car.HeadLightR, car.RearPipe, car.Hood, car.Spoiler, car.Girll, car.LightYU, car.LightOther, car.Accessuar,
            car.WheelScript1.Wheels, car.WheelScript2.Wheels, car.WheelScript3.Wheels, car.WheelScript4.Wheels };
    }

    [Fact]
    public void SavedCarLoadsOnTheRoadAndInTheGarage()
    {
        // Presets the saved flag under Spoiler1Lock before loading. The purchase tests show
        // spoiler toggle 1 starting locked, so this lets the spoiler pick take effect.
        PlayerPrefsX.SetBool("Spoiler1Lock", true);
        Load(Scenes.Garage);
        foreach (var kind in Kinds)
        {
            Pick(kind, 1);
        }
        for (int i = 0; i < Sliders.Length; i++)
        {
            // Slider i is set to (i + 1)/8, so FrontSuspension is 0.125 and RearWindowTint is
            // 0.75, with no two sliders sharing a value.
            Get<ScrollRect>(Sliders[i]).verticalNormalizedPosition = (i + 1) / 8f;
        }
        Get<Toggle>("Engine2.0").isOn = true;
        Get<Toggle>("Gearbox6").isOn = true;
        Get<Toggle>("Red").isOn = true;
        Get<Toggle>("PlateAZOn").isOn = true;
        Get<Toggle>("PlateRUOn").isOn = true;
        Get<InputField>("PlateAZ").text = "10-AA-100";
        Get<InputField>("PlateRU").text = "A123BC";
        Get<InputField>("PlateRUSerial").text = "77";
        // Three frames are run so that the edits are saved before the scene changes.
        Engine.Play(3);
        // The same saved car must appear both on the road and back in the garage.
        foreach (var scene in new System.Action[] { Scenes.Road, Scenes.Garage })
        {
            Load(scene);
            var car = Get<CarEdit>("Car");
            // Every part array must show option 1 active and option 0 hidden.
            Assert.All(PartsOf(car), parts => Assert.Equal(new[] { false, true }, System.Array.ConvertAll(parts, p => p.activeSelf)));
            // Rounding to four decimals absorbs float noise in the stored suspension. Front wheels
            // come from 1/8 and rear wheels from 2/8 of the slider range.
            Assert.Equal(new[] { 0.125f, 0.125f, 0.15f, 0.15f }, System.Array.ConvertAll(car.WheelCollider, w => System.MathF.Round(w.suspensionDistance, 4)));
            Assert.Equal(new[] { 3 / 8f, 4 / 8f, 5 / 8f, 6 / 8f }, System.Array.ConvertAll(new[] { car.FWin, car.RWin, car.SFWin, car.SRWin }, m => m.GetFloat("_Metallic")));
            Assert.Equal(new Color(1, 0, 0), car.BodyColors.color);
            Assert.True(car.NumberAz && car.NumberRu);
            Assert.Equal("10-AA-100 A123BC 77", car.NomreAZ + " " + car.NomreRU + " " + car.NomreRUSeria);
            // Engine and gearbox values are asserted only on the road scene.
            if (scene == Scenes.Road)
            {
                Assert.Equal(2f, car.Engine);
                Assert.Equal(6f, car.Transsmission);
            }
        }
        // The loop ended on the garage, so the sliders there must be restored to the saved
        // positions.
        for (int i = 0; i < Sliders.Length; i++)
        {
            Assert.Equal((i + 1) / 8f, Get<ScrollRect>(Sliders[i]).verticalNormalizedPosition);
        }
        Assert.Equal(0.125f, Get<CarEdit>("Car").FrontS.Degree, 5);
    }

    [Fact]
    public void NothingLoadsBeforeTheFirstSave()
    {
        // With cleared preferences the road shows defaults: part 0, suspension 0.2 and a white
        // body.
        Load(Scenes.Road);
        var car = Get<CarEdit>("Car");
        Assert.True(car.BumperFront[0].activeSelf);
        Assert.Equal(0.2f, car.WheelCollider[3].suspensionDistance);
        Assert.Equal(new Color(1, 1, 1), car.BodyColors.color);
    }

    [Fact]
    public void LockedPartIsBoughtWithMoneyAndKeys()
    {
        // The spoiler lock costs 300 money and one key: 500 money with 1 key leaves 200 and 0.
        PlayerPrefs.SetInt("Money", 500);
        PlayerPrefs.SetInt("Key", 1);
        Load(Scenes.Garage);
        var toggle = Get<Toggle>("SpoilerToggle1");
        Assert.False(toggle.interactable);
        Get<Button>("Spoiler1Lock").onClick.Invoke();
        // The price is already displayed right after the lock button is clicked, before any frame
        // is played.
        Assert.Equal("300", Get<Text>("LockPrice").text);
        Get<Button>("LockBuy").onClick.Invoke();
        Engine.Play();
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Key"));
        Assert.True(toggle.interactable);
        // After the purchase, the lock button and its panel are both gone.
        Assert.Null(GameObject.Find("Spoiler1Lock"));
        Assert.Null(GameObject.Find("LockPanel"));
    }

    [Theory]
    [InlineData(299, 1)]
    [InlineData(300, 0)]
    public void LockedPartIsRefusedWhileMoneyOrKeysAreShort(int money, int keys)
    {
        PlayerPrefs.SetInt("Money", money);
        PlayerPrefs.SetInt("Key", keys);
        Load(Scenes.Garage);
        Get<Button>("Spoiler1Lock").onClick.Invoke();
        Get<Button>("LockBuy").onClick.Invoke();
        Engine.Play();
        Assert.Equal(money, PlayerPrefs.GetInt("Money"));
        Assert.Equal(keys, PlayerPrefs.GetInt("Key"));
        Assert.False(Get<Toggle>("SpoilerToggle1").interactable);
        // On refusal the panel stays open and nothing is charged.
        Assert.NotNull(GameObject.Find("LockPanel"));
    }

    [Fact]
    public void EditModGivesTheLockAUniqueSaveKey()
    {
        // Loaded without playing a frame, so both EditMod components are in place before the first
        // frame runs.
        Engine.Load(Scenes.Garage);
        var first = Get<Lock>("Spoiler1Lock");
        first.gameObject.AddComponent<EditMod>();
        var second = new GameObject("Lock2").AddComponent<Lock>();
        second.gameObject.AddComponent<Button>();
        // Both locks begin with the same save name.
        second.SaveName = first.SaveName;
        second.OnClick = Get<Toggle>("HoodToggle1");
        second.gameObject.AddComponent<EditMod>();
        Engine.Play();
        // Each lock must end up with its name followed by ten lowercase letters or digits, and the
        // two names must differ.
        Assert.Matches("^Spoiler1Lock[a-z0-9]{10}$", first.SaveName);
        Assert.NotEqual(first.SaveName, second.SaveName);
    }
}
