/*
 * Shifts moveObj's local position each frame while moveFlag is set, a collider named Helicopter is
 * inside this trigger and time runs above half speed; leaving the trigger returns it to local
 * zero.
 */
using UnityEngine;

public class autoMove : MonoBehaviour {
	public GameObject moveObj;
	public bool moveFlag=false;
	public bool noticeTrigger=false;
	public bool upDownFlag=false;
	public bool rightLeftFlag=false;
	private float moveInterval=0f;
	private Vector3 _position; 

	// Use this for initialization
	void Start () {
		_position=moveObj.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		if (moveFlag && noticeTrigger && Time.timeScale>0.5f){
			if (rightLeftFlag){
				// PingPong yields 0 to 1, so each frame adds between -0.5 and 0.5 to the stored x,
				// building on prior frames.
				_position=new Vector3(_position.x+Mathf.PingPong(Time.time*2, 1)-0.5f,_position.y,_position.z);
				}
			if (upDownFlag){
				_position=new Vector3(_position.x,_position.y+Mathf.PingPong(Time.time*2, 1)-0.5f,_position.z);
			}
		}
		moveObj.transform.localPosition=_position;
	}
	void OnTriggerEnter(Collider col){
		if (col.name=="Helicopter"){
			noticeTrigger=true;
		}
	}
	void OnTriggerExit(Collider col){
		if (col.name=="Helicopter"){
			noticeTrigger=false;
			_position=Vector3.zero;
		}
	}
	}
