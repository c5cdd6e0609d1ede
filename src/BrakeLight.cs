/*
 * Shows this object's renderer only while the car's brake input is positive.
 */
using UnityEngine;

public class BrakeLight : MonoBehaviour {
	public CarController car;
	Renderer m_Renderer;
	void Start () {
		m_Renderer = GetComponent<Renderer>();
	}
	void Update () {
		m_Renderer.enabled = car.BrakeInput > 0;
	}
}
