/*
 * Builds each scene from plain objects and components and wires by hand the fields the scripts
 * read. Small helpers make named objects, two-model part sets, two-toggle pickers, scroll-backed
 * sliders and option toggles. Car assembles the car that Garage and Road both use; they differ in
 * Edit and in what each adds afterwards. Creation order matters because Engine.Play calls Awake,
 * Start and Update in the order components were added. Names matter because Program finds objects
 * by name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu, garage and road scenes as the Unity inspector would set them up: each builder creates
/// the objects, named so a caller can find them, and wires every field the scripts read. Art is
/// left out: a part or a wheel model is a blank object.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Makes a new object on each call. Two objects with one name both exist, and Find returns the
    /// one created first.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return (parent == null ? new GameObject(name) : Child(name, parent)).AddComponent<T>();
    }

    /// <summary>
    /// Parenting keeps world angles and leaves position untouched, so positions set later are world
    /// ones. An inactive child, and everything under it, is skipped by Find and by Engine.Play.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>Two models of one kind of part; the first is fitted.</summary>
    static GameObject[] Parts(string kind, GameObject car)
    {
        // Parts("Spoiler", car) gives Spoiler0, active, and Spoiler1, inactive, both under the
        // car; Find cannot reach index 1 until something activates it.
        return new[] { Child(kind + "0", car), Child(kind + "1", car, false) };
    }

    static Selected Select(string kind)
    {
        // "BumperFront" gives BumperFrontSelect with BumperFrontToggle0 and BumperFrontToggle1.
        // Both are top-level and both start off, since Toggle.isOn defaults to false.
        var selected = Add<Selected>(kind + "Select");
        selected.Selecteds = new[] { Add<Toggle>(kind + "Toggle0"), Add<Toggle>(kind + "Toggle1") };
        return selected;
    }

    static Slider Slide(string name, float min, float max)
    {
        // The ScrollRect sits on the slider's own object at position 0, so Degree stays 0, not
        // Min, until the position changes. Position 0.5 on a 0.1 to 0.3 slider then gives 0.1 +
        // 0.2 * 0.5 = 0.2.
        var slider = Add<Slider>(name);
        slider.Sl = slider.gameObject.AddComponent<ScrollRect>();
        slider.Min = min;
        slider.Max = max;
        return slider;
    }

    static void Choice(string name, EngineSel sel, float size, bool engine, bool on)
    {
        // Each option's toggle object also carries EngineSelected, tied to the shared group, with
        // the option's size and whether it is an engine (true) or gearbox (false) choice.
        var toggle = Add<Toggle>(name);
        toggle.isOn = on;
        var choice = toggle.gameObject.AddComponent<EngineSelected>();
        choice.sel = sel;
        choice.Size = size;
        choice.Engine = engine;
    }

    static SettingScane Settings()
    {
        var settings = Add<SettingScane>("Settings");
        // Only index 1 starts on. The language toggles start off until SettingScane.Start
        // overwrites them from the saved flags on the first frame.
        settings.Control = new[] { Add<Toggle>("SteerWheel"), Add<Toggle>("SteerButtons"), Add<Toggle>("SteerTilt") };
        settings.Control[1].isOn = true;
        settings.AZ = Add<Toggle>("LangAZ");
        settings.RU = Add<Toggle>("LangRU");
        settings.EN = Add<Toggle>("LangEN");
        return settings;
    }

    static Moneyboard Popup(string name)
    {
        // The Text lives on the popup's own object, and Prefab hides that object from Find and
        // Play. Instantiate names a copy MoneyPopup(Clone) and points its pirice at the copy's own
        // Text.
        var board = Add<Moneyboard>(name);
        board.pirice = board.gameObject.AddComponent<Text>();
        Engine.Prefab(board.gameObject);
        return board;
    }

    /// <summary>The car, Car0, with its parts, wheels and materials; CarSave comes before CarEdit.</summary>
    static CarEdit Car(bool edit)
    {
        var go = new GameObject("Car");
        // Added before CarEdit so that, each frame, Engine.Play calls CarSave's Awake, Start and
        // Update ahead of CarEdit's.
        var save = go.AddComponent<CarSave>();
        save.First = true;
        save.f = go.AddComponent<Fist>();
        save.f.SaveName = "DDD";
        var car = go.AddComponent<CarEdit>();
        save.car = car;
        car.Name = "Car0";
        car.Edit = edit;
        car.BumperFront = Parts("BumperFront", go);
        car.BumperRear = Parts("BumperRear", go);
        car.HeadLightF = Parts("HeadLightF", go);
        car.HeadLightR = Parts("HeadLightR", go);
        car.RearPipe = Parts("RearPipe", go);
        car.Hood = Parts("Hood", go);
        car.Spoiler = Parts("Spoiler", go);
        car.Girll = Parts("Girll", go);
        car.LightYU = Parts("LightYU", go);
        car.LightOther = Parts("LightOther", go);
        car.Accessuar = Parts("Accessuar", go);
        // This corner order puts the front wheels at indices 0 and 1, the two CarController
        // steers.
        string[] corners = { "FL", "FR", "RL", "RR" };
        car.WheelCollider = new WheelCollider[4];
        car.MeshWheel = new GameObject[4];
        var wheels = new WheelScript[4];
        for (int i = 0; i < 4; i++)
        {
            car.WheelCollider[i] = Add<WheelCollider>("Wheel" + corners[i], go);
            // An even index is left and an index below 2 is front: i = 0 gives (-0.8, 0.3, 1.3)
            // and i = 3 gives (0.8, 0.3, -1.3).
            car.WheelCollider[i].transform.position = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0.3f, i < 2 ? 1.3f : -1.3f);
            car.WheelCollider[i].suspensionDistance = 0.2f;
            wheels[i] = Add<WheelScript>("Mesh" + corners[i], go);
            // Rims are named like RimFL_0 and RimFL_1 and sit under the wheel's mesh object.
            wheels[i].Wheels = Parts("Rim" + corners[i] + "_", wheels[i].gameObject);
            car.MeshWheel[i] = wheels[i].gameObject;
        }
        car.WheelScript1 = wheels[0];
        car.WheelScript2 = wheels[1];
        car.WheelScript3 = wheels[2];
        car.WheelScript4 = wheels[3];
        car.FWin = new Material("FrontWindow");
        car.RWin = new Material("RearWindow");
        car.SFWin = new Material("SideFrontWindow");
        car.SRWin = new Material("SideRearWindow");
        car.BodyColors = new Material("Body") { color = new Color(1, 1, 1) };
        return car;
    }

    public static void Menu()
    {
        Add<MainMenu>("Canvas");
        var select = Add<CarSelected>("CarSelected");
        // The three models are top-level and all start active; Program reads Car1's active flag
        // after choosing car 1.
        select.Car = new[] { new GameObject("Car0"), new GameObject("Car1"), new GameObject("Car2") };
        var toggles = new[] { Add<Toggle>("CarToggle0"), Add<Toggle>("CarToggle1"), Add<Toggle>("CarToggle2") };
        var panel = Add<LockPanelMenu>("BuyCarPanel");
        // The button is added before the panel is hidden, and it stays out of Find while the panel
        // is inactive.
        Add<Button>("BuyCar", panel.gameObject).onClick.AddListener(panel.Buy);
        panel.gameObject.SetActive(false);
        // The lock covers the third car: 1000 money, given both as text and as a number, and 2
        // keys. It is tied to the third car toggle and the buy panel above.
        var lockCar = Add<LockMenu>("Car2Lock");
        lockCar.gameObject.AddComponent<Button>();
        lockCar.Price = "1000";
        lockCar.Priceint = 1000;
        lockCar.Key = 2;
        lockCar.SaveName = "Car2Sale";
        lockCar.Pricetext = Add<Text>("Car2Price", lockCar.gameObject);
        lockCar.Keytext = Add<Text>("Car2Keys", lockCar.gameObject);
        lockCar.Car = toggles[2];
        lockCar.panel = panel;
        Settings();
        var title = Add<Text>("Title");
        title.text = "Title";
        var lang = title.gameObject.AddComponent<Lang>();
        lang.AZ = "Masin sec";
        lang.RU = "Vybor mashiny";
        lang.EN = "Choose a car";
        Add<Dontdestroy>("Music");
    }

    public static void Garage()
    {
        var car = Car(true);
        var main = Add<MainScript>("Main");
        main.Car = car;
        // car.Spoilers.Selecteds[1] is reused below as the spoiler lock's toggle.
        car.BumperF = Select("BumperFront");
        car.BumperR = Select("BumperRear");
        car.FHeadLights = Select("HeadLightF");
        car.RHeadLights = Select("HeadLightR");
        car.RearPipes = Select("RearPipe");
        car.Hoods = Select("Hood");
        car.Spoilers = Select("Spoiler");
        car.Girlls = Select("Girll");
        car.LightYUs = Select("LightYU");
        car.LightOders = Select("LightOther");
        car.Accessuars = Select("Accessuar");
        car.WheelSelect = Select("Wheel");
        car.FrontS = Slide("FrontSuspension", 0.1f, 0.3f);
        car.RearS = Slide("RearSuspension", 0.1f, 0.3f);
        car.FrontWindows = Slide("FrontWindowTint", 0, 1);
        car.RearWindows = Slide("RearWindowTint", 0, 1);
        car.SideFrot = Slide("SideFrontTint", 0, 1);
        car.SideRear = Slide("SideRearTint", 0, 1);
        car.Enginse = Add<EngineSel>("Engine");
        car.Transmission = Add<EngineSel>("Gearbox");
        // The 1.6 engine and the 5-speed gearbox start on.
        Choice("Engine1.6", car.Enginse, 1.6f, true, true);
        Choice("Engine2.0", car.Enginse, 2f, true, false);
        Choice("Gearbox5", car.Transmission, 5, false, true);
        Choice("Gearbox6", car.Transmission, 6, false, false);
        var paint = Add<BodyColor>("Paint");
        paint.main = main;
        // Toggle i picks colour i: Red is (1, 0, 0) and Blue is (0, 0, 1).
        paint.Color = new[] { Add<Toggle>("Red"), Add<Toggle>("Blue") };
        paint.Coloor = new[] { new Color(1, 0, 0), new Color(0, 0, 1) };
        var plates = Add<ENumber>("Plates");
        plates.main = main;
        plates.Numberaz = Add<InputField>("PlateAZ");
        plates.Numberru = Add<InputField>("PlateRU");
        plates.Numberruserial = Add<InputField>("PlateRUSerial");
        plates.SelectAz = Add<Toggle>("PlateAZOn");
        plates.SelectRu = Add<Toggle>("PlateRUOn");
        var panel = Add<LockPanel>("LockPanel");
        panel.Money = Add<Text>("LockPrice", panel.gameObject);
        panel.Key = Add<Text>("LockKeys", panel.gameObject);
        Add<Button>("LockBuy", panel.gameObject).onClick.AddListener(panel.Buy);
        panel.gameObject.SetActive(false);
        var spoilerLock = Add<Lock>("Spoiler1Lock");
        spoilerLock.gameObject.AddComponent<Button>();
        spoilerLock.Money = 300;
        spoilerLock.Key = 1;
        spoilerLock.SaveName = "Spoiler1Lock";
        spoilerLock.Lockpnl = panel;
        // The second spoiler toggle, matching the inactive Spoiler1 model.
        spoilerLock.OnClick = car.Spoilers.Selecteds[1];
    }

    public static void Road()
    {
        var car = Car(false);
        var go = car.gameObject;
        go.tag = "Player";
        go.AddComponent<Rigidbody>();
        var controller = go.AddComponent<CarController>();
        // This is the same array object, so the steer angles and torque that Move writes are what
        // Program reads through CarEdit.WheelCollider.
        controller.m_WheelColliders = car.WheelCollider;
        var control = Add<ControllCar>("Controls");
        control.rul = Add<Rul>("SteeringWheel");
        // Rul measures pointer angles around this position, so drag positions count from (200,
        // 200).
        control.rul.transform.position = new Vector3(200, 200, 0);
        control.Transsmision = Add<Toggle>("Gear");
        control.TransText = Add<Text>("GearText");
        var user = go.AddComponent<CarUserControl>();
        user.control = control;
        // A new settings panel, so steering starts on buttons.
        user.settings = Settings();
        user.BrakeLight = new[] { Child("BrakeLampL", go), Child("BrakeLampR", go) };
        var point = go.AddComponent<CarPoint>();
        point.Point = Child("Point", go);
        point.money = Popup("MoneyPopup");
        point.Keyboard = Popup("KeyPopup");
        point.instante = new GameObject("Popups");
        var cameras = Add<Cameras>("Cameras");
        cameras.CamName = "";
        // Only the back camera, index 3, is moved, to (0, 5, -6), and given CamUp.
        cameras.cams = new[] { Add<Camera>("CamNorm"), Add<Camera>("CamFront"), Add<Camera>("CamSide"), Add<Camera>("CamBack") };
        cameras.cams[3].transform.position = new Vector3(0, 5, -6);
        cameras.cams[3].gameObject.AddComponent<CamUp>();
        var brakeLight = new GameObject("BrakeLight");
        brakeLight.AddComponent<MeshRenderer>();
        brakeLight.AddComponent<BrakeLight>().car = controller;
        var hazard = new GameObject("DangerLight");
        hazard.AddComponent<MeshRenderer>();
        hazard.AddComponent<DangerLight>();
    }
}
