/*
 * Loads and saves one car's customisation through PlayerPrefs. Each key is car.Name plus a fixed
 * suffix, and for part arrays the part's GameObject name is included as well. Start restores the
 * window controls, the number flags and texts, part visibility, body colour, wheels, suspension,
 * window metallic values, engine and transmission, but only when f.m_Fist is set. Update writes
 * the same keys every frame while car.Edit is true, so the next load reads what the last edit
 * session wrote. Each setting must use the same key string in both places.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSave : MonoBehaviour
{

   public bool First;
 
    public CarEdit car;
    public  Fist  f;
    // Use this for initialization
    private  void Start()
    {


        // Fist saves its flag as true from its own Update, so on the very first run this reads
        // false and the Inspector values stay. From later runs on, the saved values replace them.
        if (f.m_Fist==true)
        {
            // Slider positions are restored only in edit mode, which matches Update saving them
            // only when Edit is true.
            if (car.Edit == true)
            {
                car.FrontWindows.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "WP2568455");

                car.RearWindows.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "WP2568511");
                car.SideFrot.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "WP2568267");
                car.SideRear.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "WP2568038");

            }

            // NumberAz and NumberRu are plain flags here; the strings that go with them are loaded
            // further down.
            car.NumberAz =         PlayerPrefsX.GetBool(car.Name + "NUM256");

            car.NumberRu = PlayerPrefsX.GetBool(car.Name + "NUM223");
           
            // Keys include the part's GameObject name, so renaming a part in the scene loses its
            // saved visibility, and parts that share a name share one key.
            for (int i = 0; i < car.BumperFront.Length; i++)
            {
                car.BumperFront[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.BumperFront[i].name + "C575841"));

            }

            for (int i = 0; i < car.Accessuar.Length; i++)
            {
                car.Accessuar[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.Accessuar[i].name + "C562579"));

            }


            for (int i = 0; i < car.BumperRear.Length; i++)
            {
                car.BumperRear[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.BumperRear[i].name + "C5623657"));

            }



            for (int i = 0; i < car.HeadLightF.Length; i++)
            {
                car.HeadLightF[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.HeadLightF[i].name + "C5623198"));

            }


            for (int i = 0; i < car.HeadLightR.Length; i++)
            {
                car.HeadLightR[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.HeadLightR[i].name + "C566979198"));

            }


            for (int i = 0; i < car.RearPipe.Length; i++)
            {
                car.RearPipe[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.RearPipe[i].name + "C566972697"));

            }

            for (int i = 0; i < car.Hood.Length; i++)
            {
                car.Hood[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.Hood[i].name + "C566979823"));

            }



            for (int i = 0; i < car.Spoiler.Length; i++)
            {
                car.Spoiler[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.Spoiler[i].name + "C566979261"));

            }



            for (int i = 0; i < car.Girll.Length; i++)
            {
                car.Girll[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.Girll[i].name + "C566979323"));

            }



            for (int i = 0; i < car.LightYU.Length; i++)
            {
                car.LightYU[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.LightYU[i].name + "C566979223"));

            }



            for (int i = 0; i < car.LightOther.Length; i++)
            {
                car.LightOther[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.LightOther[i].name + "C566979865"));

            }


            for (int i = 0; i < car.LightOther.Length; i++)
            {
                car.LightOther[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.LightOther[i].name + "C566979865"));

            }


            
           
            // The colour key also includes BodyColors' name, so it follows the same renaming rule
            // as the part arrays.
            car.BodyColors.color = PlayerPrefsX.GetColor(car.Name + car.BodyColors.name + "CO25032");


            // The loop runs to WheelScript1's length and indexes the other three wheel sets with
            // the same i, so each of them needs at least as many wheels.
            for (int i = 0; i < car.WheelScript1.Wheels.Length; i++)
            {
                car.WheelScript1.Wheels[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.WheelScript1.Wheels[i].name + "WH235958"));

                car.WheelScript2.Wheels[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.WheelScript2.Wheels[i].name + "WH235958"));
                car.WheelScript3.Wheels[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.WheelScript3.Wheels[i].name + "WH235958"));
                car.WheelScript4.Wheels[i].SetActive(PlayerPrefsX.GetBool(car.Name + car.WheelScript4.Wheels[i].name + "WH235958"));

            }





            // Colliders 0 and 1 read one shared key and colliders 2 and 3 read another, so each
            // pair gets one suspension distance. A key that was never saved gives 0.
            car.WheelCollider[0].suspensionDistance = PlayerPrefs.GetFloat(car.Name + "D854632");

            // Suspension values are applied to the colliders in every mode; only the matching
            // slider is gated by Edit.
            if (car.Edit == true)
            {
                car.FrontS.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "D212111");
            }




            car.WheelCollider[1].suspensionDistance = PlayerPrefs.GetFloat(car.Name + "D854632");
           

            car.WheelCollider[2].suspensionDistance = PlayerPrefs.GetFloat(car.Name + "D854605");


            if (car.Edit == true)
            {
                car.RearS.Sl.verticalNormalizedPosition = PlayerPrefs.GetFloat(car.Name + "D2512002");
            }
           


            car.WheelCollider[3].suspensionDistance = PlayerPrefs.GetFloat(car.Name + "D854605");
            




            // Each window material has its own metallic key, and the value is set straight on the
            // material through SetFloat.
            car.FWin.SetFloat("_Metallic", PlayerPrefs.GetFloat(car.Name + "LS25489"));
            car.RWin.SetFloat("_Metallic", PlayerPrefs.GetFloat(car.Name + "LS25484"));

            car.SFWin.SetFloat("_Metallic", PlayerPrefs.GetFloat(car.Name + "LS25482"));
            car.SRWin.SetFloat("_Metallic", PlayerPrefs.GetFloat(car.Name + "LS25480"));

        

            car.Engine = PlayerPrefs.GetFloat(car.Name + "E20058");


            car.Transsmission = PlayerPrefs.GetFloat(car.Name + "E20032");


            car.NumberAz = PlayerPrefsX.GetBool(car.Name + "NUM256");

            car.NumberRu = PlayerPrefsX.GetBool(car.Name + "NUM223");



            car.NomreAZ = PlayerPrefs.GetString(car.Name + "N447");
            car.NomreRU = PlayerPrefs.GetString(car.Name + "N425");
            car.NomreRUSeria = PlayerPrefs.GetString(car.Name + "N402");


        }





    }

    // Update is called once per frame
    private  void Update()
    {


        // Saves every frame rather than only on change, so any value altered while Edit is on is
        // stored by the next frame. Nothing is saved while Edit is false.
        if (car.Edit == true)
        {



            // These are the keys Start reads back into the same four window controls.
            PlayerPrefs.SetFloat(car.Name + "WP2568455", car.FrontWindows.Sl.verticalNormalizedPosition);
            PlayerPrefs.SetFloat(car.Name + "WP2568511", car.RearWindows.Sl.verticalNormalizedPosition);
            PlayerPrefs.SetFloat(car.Name + "WP2568267", car.SideFrot.Sl.verticalNormalizedPosition);
            PlayerPrefs.SetFloat(car.Name + "WP2568038", car.SideRear.Sl.verticalNormalizedPosition);


            PlayerPrefsX.SetBool(car.Name + "NUM256", car.NumberAz);
            PlayerPrefsX.SetBool(car.Name + "NUM223", car.NumberRu);


            PlayerPrefs.SetString(car.Name + "N447", car.NomreAZ);
            PlayerPrefs.SetString(car.Name + "N425", car.NomreRU);
            PlayerPrefs.SetString(car.Name + "N402", car.NomreRUSeria);
            // First is stored under a fixed key without car.Name, so every car shares it; this
            // class never reads it back.
            PlayerPrefsX.SetBool("DDD",First);


            // The active state of each part is stored, so showing or hiding a part is what the
            // next Start restores.
            for (int i = 0; i < car.BumperFront.Length; i++)
            {

                PlayerPrefsX.SetBool(car.Name + car.BumperFront[i].name + "C575841", car.BumperFront[i].activeSelf);


            }



            for (int i = 0; i < car.Accessuar.Length; i++)
            {

                PlayerPrefsX.SetBool(car.Name + car.Accessuar[i].name + "C562579", car.Accessuar[i].activeSelf);


            }





            for (int i = 0; i < car.BumperRear.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.BumperRear[i].name + "C5623657", car.BumperRear[i].activeSelf);
               

            }



            for (int i = 0; i < car.HeadLightF.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.HeadLightF[i].name + "C5623198", car.HeadLightF[i].activeSelf);
               
            }


            for (int i = 0; i < car.HeadLightR.Length; i++)
            {

                PlayerPrefsX.SetBool(car.Name + car.HeadLightR[i].name + "C566979198", car.HeadLightR[i].activeSelf);
               

            }






            for (int i = 0; i < car.RearPipe.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.RearPipe[i].name + "C566972697", car.RearPipe[i].activeSelf);
               
            }

            for (int i = 0; i < car.Hood.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.Hood[i].name + "C566979823", car.Hood[i].activeSelf);
               

            }



            for (int i = 0; i < car.Spoiler.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.Spoiler[i].name + "C566979261", car.Spoiler[i].activeSelf);
             
            }



            for (int i = 0; i < car.Girll.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.Girll[i].name + "C566979323", car.Girll[i].activeSelf);
             

            }



            for (int i = 0; i < car.LightYU.Length; i++)
            {
                PlayerPrefsX.SetBool(car.Name + car.LightYU[i].name + "C566979223", car.LightYU[i].activeSelf);
              

            }



            for (int i = 0; i < car.LightOther.Length; i++)
            {

                PlayerPrefsX.SetBool(car.Name + car.LightOther[i].name + "C566979865", car.LightOther[i].activeSelf);
              

            }

            // Colour goes through PlayerPrefsX, while floats and strings use PlayerPrefs directly.
            PlayerPrefsX.SetColor(car.Name + car.BodyColors.name + "CO25032", car.BodyColors.color);



            for (int i = 0; i < car.WheelScript1.Wheels.Length; i++)
            {

                PlayerPrefsX.SetBool(car.Name + car.WheelScript1.Wheels[i].name + "WH235958", car.WheelScript1.Wheels[i].activeSelf);
                PlayerPrefsX.SetBool(car.Name + car.WheelScript2.Wheels[i].name + "WH235958", car.WheelScript1.Wheels[i].activeSelf);
                PlayerPrefsX.SetBool(car.Name + car.WheelScript3.Wheels[i].name + "WH235958", car.WheelScript1.Wheels[i].activeSelf);
                PlayerPrefsX.SetBool(car.Name + car.WheelScript4.Wheels[i].name + "WH235958", car.WheelScript1.Wheels[i].activeSelf);
            }





            // Collider 1 is written to the same key right after collider 0, so the stored value
            // for that pair is collider 1's distance. In the same way, collider 3 overwrites
            // collider 2.
            PlayerPrefs.SetFloat(car.Name + "D854632", car.WheelCollider[0].suspensionDistance);



            // FrontS and RearS slider positions are saved here with no separate check, because
            // this whole block already runs only under Edit.
            PlayerPrefs.SetFloat(car.Name + "D212111", car.FrontS.Sl.verticalNormalizedPosition);

            PlayerPrefs.SetFloat(car.Name + "D854632", car.WheelCollider[1].suspensionDistance);
            
            PlayerPrefs.SetFloat(car.Name + "D854605", car.WheelCollider[2].suspensionDistance);
            PlayerPrefs.SetFloat(car.Name + "D2512002", car.RearS.Sl.verticalNormalizedPosition);



            PlayerPrefs.SetFloat(car.Name + "D854605", car.WheelCollider[3].suspensionDistance);
          




            // Metallic values are read back from the materials, so changes made to the materials
            // elsewhere are captured here as well.
            PlayerPrefs.SetFloat(car.Name + "LS25489", car.FWin.GetFloat("_Metallic"));
            PlayerPrefs.SetFloat(car.Name + "LS25484", car.RWin.GetFloat("_Metallic"));

            PlayerPrefs.SetFloat(car.Name + "LS25482", car.SFWin.GetFloat("_Metallic"));
            PlayerPrefs.SetFloat(car.Name + "LS25480", car.SRWin.GetFloat("_Metallic"));





            // Engine and Transsmission are saved as floats, and Start restores them into the same
            // fields.
            PlayerPrefs.SetFloat(car.Name + "E20032", car.Transsmission);
            PlayerPrefs.SetFloat(car.Name + "E20058", car.Engine);

        }





    }
}
