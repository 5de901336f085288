using UnityEngine;

public class Propeller : MonoBehaviour {
	public float speed=1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the local Y axis; speed is in degrees per second, so rotation stays
		// frame-rate independent.
		transform.Rotate (0, Time.deltaTime * speed, 0);
	}
}
