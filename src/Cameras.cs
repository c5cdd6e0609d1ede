/*
 * Each frame enables the camera that matches CamName and disables the others; Ls sets the name.
 */
using UnityEngine;

public class Cameras : MonoBehaviour {
	public Camera[] cams;
	public string CamName;
	void Start () {
	}

	/// <summary>
	/// cams needs at least four entries, in the order Norm, Front, Side, Back.
	/// </summary>
	void Update () {
		// Empty and "Norm" both select cams[0]; any other unknown name leaves all four disabled.
		if(CamName == "Norm" || CamName == string.Empty){
			cams[0].enabled = true;}
		else{
			cams[0].enabled = false;}

		if(CamName == "Front"){
			cams[1].enabled = true;}
		else{
			cams[1].enabled = false;}
		
		if(CamName == "Side"){
			cams[2].enabled = true;}
		else{
			cams[2].enabled = false;}
		
		if(CamName == "Back"){
			cams[3].enabled = true;}
		else{
			cams[3].enabled = false;}
	}

	public void Ls(string camName){
		CamName = camName;
	}
}
