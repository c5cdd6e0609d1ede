/*
 * Shows only the car chosen by index. Start loads the index from the Carselected pref, and Number
 * changes it. Every Update saves the index, activates Car[num] and deactivates every other entry,
 * so a change shows on the next frame.
 */
using UnityEngine;

public class CarSelected : MonoBehaviour
{

   public  GameObject[] Car;
    public  int num;

    // Use this for initialization
    void Start()
    {
       

            // A missing pref gives 0, which is the first car. The index must lie within Car's
            // bounds.
            num = PlayerPrefs.GetInt("Carselected");
      

        for (int i = 0; i < Car.Length; i++)
        {

            Car[num].SetActive(true);


            if (num > i)
            {
                Car[i].SetActive(false);
            }

           
            if (num < i)
            {
                Car[i].SetActive(false);
            }


        }




    }

    // Update is called once per frame
    void Update()
    {



        PlayerPrefs.SetInt("Carselected", num);



        for (int i = 0; i < Car.Length; i++)
        {
            Car[num].SetActive(true);

           

            if (num > i)
            {
                Car[i].SetActive(false);
            }
            if (num < i)
            {
                Car[i].SetActive(false);
            }


        }





    }

    public  void Number(int index)
    {

        num = index;




    }

}
