/*
 * Keeps a car's optional parts, wheel styles, suspension and window tint in step with a set of
 * editor controls, and keeps the visible wheel meshes on their colliders. When Edit is set, Start
 * copies the scene's current state into the controls once. After that, Update pushes the control
 * values back onto the scene every frame, so the controls decide what is shown. Each part array is
 * matched by index with its controller's Selecteds entries. Outside edit mode, Update only copies
 * wheel poses.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarEdit : MonoBehaviour
{
    [Header("Save")]
  public string Name;

    [Header("Edit Or Game")]
    public bool Edit;

    [Header("Edit")]
    public GameObject[] BumperFront;
    public GameObject[] BumperRear;

    public GameObject[] HeadLightF;
    public GameObject[] HeadLightR;

    public GameObject[] RearPipe;
    public GameObject[] Hood;
    public GameObject[] Spoiler;
    public GameObject[] Girll;
    public GameObject[] LightYU;
    public GameObject[] LightOther;    

    /// <summary>
    /// Matched by index with MeshWheel. In edit mode, entries 0 and 1 get the front suspension and
    /// entries 2 and 3 get the rear, so at least four colliders are needed there.
    /// </summary>
    public WheelCollider[] WheelCollider;
    public GameObject[] MeshWheel;

    public GameObject[] Accessuar;

    /// <summary>
    /// WheelScript1's Wheels length sets how many WheelSelect entries Start fills. Update drives
    /// all four scripts from the same WheelSelect entry per index, so every wheel position shows
    /// the same chosen style.
    /// </summary>
    public WheelScript WheelScript1;
    public WheelScript WheelScript2;
    public WheelScript WheelScript3;
    public WheelScript WheelScript4;

    public Material FWin;
    public Material RWin;
    public Material SFWin;
    public Material SRWin;

    public string NomreAZ;
    public string NomreRU;
    public string NomreRUSeria;
    /// <summary>
    /// Engine and Transsmission are copied each edit-mode frame from Enginse.Engine and
    /// Transmission.Transfromer.
    /// </summary>
    public float Engine;
    public float Transsmission;
    public bool NumberAz;
    public bool NumberRu;

    public Material BodyColors;

    [Header("Script")]
    public Selected FHeadLights;
    public Selected RHeadLights;
    public Selected BumperF;
    public Selected BumperR;
    public Selected RearPipes;
    public Selected Hoods;
    public Selected Spoilers;
    public Selected Girlls;
    public Selected LightYUs;
    public Selected LightOders;
    public Slider FrontS;
    public Slider RearS;
    public Selected WheelSelect;
    
    public Selected Accessuars;
    public EngineSel Enginse;
    public EngineSel Transmission;
    public Slider FrontWindows;
    public Slider RearWindows;
    public Slider SideFrot;
    public Slider SideRear;
    /// <summary>
    /// Start must read the scene before the first Update writes to it. Otherwise the controls'
    /// default values would overwrite the car's existing part choices.
    /// </summary>
    void Start()
    {
        if (Edit == true)
        {
            // The array length bounds each loop, so any extra Selecteds entries beyond the part
            // count are left as they were.
            for (int i = 0; i < BumperFront.Length; i++)
            {
                BumperF.Selecteds[i].isOn = BumperFront[i].activeSelf;
            }
            for (int i = 0; i < Accessuar.Length; i++)
            {
                Accessuars.Selecteds[i].isOn = Accessuar[i].activeSelf;
            }
            for (int i = 0; i < HeadLightF.Length; i++)
            {
                FHeadLights.Selecteds[i].isOn = HeadLightF[i].activeSelf;
            }
            for (int i = 0; i < HeadLightR.Length; i++)
            {
                RHeadLights.Selecteds[i].isOn = HeadLightR[i].activeSelf;
            }
            for (int i = 0; i < BumperRear.Length; i++)
            {
                BumperR.Selecteds[i].isOn = BumperRear[i].activeSelf;
            }
            for (int i = 0; i < RearPipe.Length; i++)
            {
                RearPipes.Selecteds[i].isOn = RearPipe[i].activeSelf;
            }
            for (int i = 0; i < Hood.Length; i++)
            {
                Hoods.Selecteds[i].isOn = Hood[i].activeSelf;
            }
            for (int i = 0; i < Spoiler.Length; i++)
            {
                Spoilers.Selecteds[i].isOn = Spoiler[i].activeSelf;
            }
            for (int i = 0; i < Girll.Length; i++)
            {
                Girlls.Selecteds[i].isOn = Girll[i].activeSelf;
            }
            for (int i = 0; i < LightYU.Length; i++)
            {
                LightYUs.Selecteds[i].isOn = LightYU[i].activeSelf;
            }
            for (int i = 0; i < LightOther.Length; i++)
            {
                LightOders.Selecteds[i].isOn = LightOther[i].activeSelf;
            }
            for (int i = 0; i < WheelScript1.Wheels.Length; i++)
            {
                WheelSelect.Selecteds[i].isOn = WheelScript1.Wheels[i].activeSelf;
            }
            // Both lines assign the same slider, so the second one wins: FrontS ends up holding
            // collider 1's distance and RearS holds collider 3's.
            FrontS.Degree = WheelCollider[0].suspensionDistance;
            FrontS.Degree = WheelCollider[1].suspensionDistance;

            RearS.Degree = WheelCollider[2].suspensionDistance;
            RearS.Degree = WheelCollider[3].suspensionDistance;

            // Window tint is stored as the material's _Metallic float. Because these are Material
            // references, changing them later affects every renderer that shares the material.
            FrontWindows.Degree = FWin.GetFloat("_Metallic");
            RearWindows.Degree = RWin.GetFloat("_Metallic");

            SideFrot.Degree = SFWin.GetFloat("_Metallic");
            SideRear.Degree = SRWin.GetFloat("_Metallic");
        }
    }

    /// <summary>
    /// In edit mode each part's active flag follows its control every frame, so turning a part on
    /// or off elsewhere is undone on the next frame while Edit is true.
    /// </summary>
    void Update()
    {
        if (Edit == true)
        {
            // The Accessuar entries line up one-to-one with Accessuars.Selecteds. If the part
            // array has more entries than there are controls, the lookup runs past the end of
            // Selecteds.
            for (int i = 0; i < Accessuar.Length; i++)
            {
                Accessuar[i].SetActive(Accessuars.Selecteds[i].isOn);
            }
            for (int i = 0; i < HeadLightF.Length; i++)
            {
                HeadLightF[i].SetActive(FHeadLights.Selecteds[i].isOn);
            }
            for (int i = 0; i < HeadLightR.Length; i++)
            {
                HeadLightR[i].SetActive(RHeadLights.Selecteds[i].isOn);
            }
            for (int i = 0; i < BumperFront.Length; i++)
            {
                BumperFront[i].SetActive(BumperF.Selecteds[i].isOn);
            }
            for (int i = 0; i < BumperRear.Length; i++)
            {
                BumperRear[i].SetActive(BumperR.Selecteds[i].isOn);
            }
            for (int i = 0; i < RearPipe.Length; i++)
            {
                RearPipe[i].SetActive(RearPipes.Selecteds[i].isOn);
            }
            for (int i = 0; i < Hood.Length; i++)
            {
                Hood[i].SetActive(Hoods.Selecteds[i].isOn);
            }
            for (int i = 0; i < Spoiler.Length; i++)
            {
                Spoiler[i].SetActive(Spoilers.Selecteds[i].isOn);
            }
            for (int i = 0; i < Girll.Length; i++)
            {
                Girll[i].SetActive(Girlls.Selecteds[i].isOn);
            }
            for (int i = 0; i < LightYU.Length; i++)
            {
                LightYU[i].SetActive(LightYUs.Selecteds[i].isOn);
            }
            for (int i = 0; i < LightOther.Length; i++)
            {
                LightOther[i].SetActive(LightOders.Selecteds[i].isOn);
            }
            for (int i = 0; i < WheelCollider.Length; i++)
            {
                Vector3 position;
                Quaternion rotation;
                WheelCollider[i].GetWorldPose(out position, out rotation);
                MeshWheel[i].transform.position = position;
                MeshWheel[i].transform.rotation = rotation;
            }
            // The same WheelSelect index is applied to all four wheel sets. Each WheelScript's
            // Wheels array therefore cannot be longer than WheelSelect.Selecteds.
            for (int i = 0; i < WheelScript1.Wheels.Length; i++)
            {
                WheelScript1.Wheels[i].SetActive(WheelSelect.Selecteds[i].isOn);
            }
            for (int i = 0; i < WheelScript2.Wheels.Length; i++)
            {
                WheelScript2.Wheels[i].SetActive(WheelSelect.Selecteds[i].isOn);
            }
            for (int i = 0; i < WheelScript3.Wheels.Length; i++)
            {

                WheelScript3.Wheels[i].SetActive(WheelSelect.Selecteds[i].isOn);
            }
            for (int i = 0; i < WheelScript4.Wheels.Length; i++)
            {
                WheelScript4.Wheels[i].SetActive(WheelSelect.Selecteds[i].isOn);
            }
            // One slider value feeds both wheels on an axle. For example, FrontS.Degree of 0.3
            // sets colliders 0 and 1 to a suspensionDistance of 0.3.
            WheelCollider[0].suspensionDistance = FrontS.Degree;
            WheelCollider[1].suspensionDistance = FrontS.Degree;

            WheelCollider[2].suspensionDistance = RearS.Degree;
            WheelCollider[3].suspensionDistance = RearS.Degree;

            // These values are read from the engine and transmission selectors and stored on this
            // component, where other code can pick them up.
            Engine = Enginse.Engine;
            Transsmission = Transmission.Transfromer;

            // Writes the slider values back onto the shared window materials, the reverse of the
            // read done in Start.
            FWin.SetFloat("_Metallic", FrontWindows.Degree);
            RWin.SetFloat("_Metallic", RearWindows.Degree);

            SFWin.SetFloat("_Metallic", SideFrot.Degree);
            SRWin.SetFloat("_Metallic", SideRear.Degree);
        }  

        // This runs in every mode, so the visible wheels follow the physics colliders' position
        // and rotation every frame. MeshWheel must have at least as many entries as WheelCollider.
        for (int i = 0; i < WheelCollider.Length; i++)
        {
            Vector3 position;
            Quaternion rotation;
            WheelCollider[i].GetWorldPose(out position, out rotation);
            MeshWheel[i].transform.position = position;
            MeshWheel[i].transform.rotation = rotation;
        }
    }
}
