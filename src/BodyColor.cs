/*
 * Saves each body-color toggle's state per car in PlayerPrefs, restores it on start, and applies
 * the color at the same index in Coloor.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyColor : MonoBehaviour {
	public Toggle[] Color;
	public Color[] Coloor;
	public MainScript main;
	void Start () {
		for(int x=0;x<Color.Length;x++){
			Color[x].isOn = PlayerPrefsX.GetBool(main.Car.Name + "C5410002"+Color[x].name);
		}
	}
	void Update () {
		for(int x=0;x<Color.Length;x++){
			PlayerPrefsX.SetBool(main.Car.Name + "C5410002"+Color[x].name,Color[x].isOn);
		}
	
		// If several toggles are on, the last one in the array sets the color.
		for(int x=0;x<Color.Length;x++){
			if(Color[x].isOn){
				main.Car.BodyColors.color = Coloor[x];
			}
		}
	}
	public void Colors(){
	}
}
