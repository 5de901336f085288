/*
 * Trails a camera behind or ahead of a target, shifting its height by the target's pitch and
 * easing toward that spot each physics step. rotateAround switches to orbiting the target until
 * refreshAround; SetAirplane swaps targets with preset height and distance.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public Transform heli1;
	public Transform heli2;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	private float angle;
	private bool rotateFlag=false;
	
	// Use this for initialization
	void Start() {}
	
	void FixedUpdate() {
		if (!rotateFlag){
			// Pitch of 40 or more is wrapped negative, e.g. 350 becomes -10, which raises the
			// wanted height from 3 to about 4.
			if (target.eulerAngles.x<40){
				angle=target.eulerAngles.x;
			} else {
				angle=target.eulerAngles.x-360;
			}
			Vector3 wantedPosition;
			if(followBehind) 
		  	wantedPosition = target.TransformPoint(0, height-3*angle*0.0333f, -distance);
			else
			wantedPosition = target.TransformPoint(0, height-3*angle*0.0333f, distance);
// Smoothly follow the target
		  transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
			transform.LookAt(target, target.up);
		}
		if (rotateFlag){
			transform.RotateAround(target.position,target.up,Time.fixedDeltaTime * 6);
		}
	}
	void rotateAround(){
		rotateFlag=true;
		transform.LookAt(target);
	}
	void refreshAround(){
		rotateFlag=false;
	}
	void SetAirplane(string param){
		if (param=="first"){
			height=5f;
			distance=15f;
			target=heli2.transform;
		} else {
			target=heli1.transform;
			height=7f;
			distance=20f;
		}
	}
}
