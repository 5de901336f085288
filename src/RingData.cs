using UnityEngine;

public class RingData : MonoBehaviour {
	public bool first=false;
	public bool end=false;
	/// <summary>
	/// Each ring points to the following one; end marks the last ring, first the start.
	/// </summary>
	public GameObject nextRing;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
