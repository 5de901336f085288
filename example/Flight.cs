// Plays the Unity engine's part: builds the scene's objects and calls their scripts.
using System;
using UnityEngine;

public class Flight {
	public GameObject helicopter = new("Helicopter"), helicopter2 = new("Helicopter2"), rotor = new("Rotor");
	public GameObject camera = new("Camera"), gate = new("Gate"), wall = new("Wall");
	public Collider body;
	GameObject[] scripted;

	public Flight() {
		body = helicopter.AddComponent<Collider>();
		rotor.AddComponent<Propeller>().speed = 90;
		var follow = camera.AddComponent<SmoothFollow>();
		follow.target = follow.heli1 = helicopter.transform;
		follow.heli2 = helicopter2.transform;
		var move = gate.AddComponent<autoMove>();
		move.moveObj = wall;
		move.moveFlag = move.upDownFlag = true;
		scripted = [rotor, camera, gate];
		// Start goes out only after every field above is set, so those values are in place when
		// the scripts' Start runs; the helicopter and the wall are not listed here and receive no
		// messages.
		foreach (var holder in scripted)
			holder.SendMessage("Start");
	}

	public void Run(int frames) {
		for (int frame = 0; frame < frames; frame++) {
			// Sets deltaTime to the fixed step (0.02 s by default) and adds it to time, so each
			// frame moves the clock by the same amount and Run(60) advances it 1.2 s.
			Time.time += Time.deltaTime = Time.fixedDeltaTime;
			foreach (var holder in scripted) {
				holder.SendMessage("Update");
				holder.SendMessage("FixedUpdate");
			}
		}
	}

	static void Main() {
		var flight = new Flight();
		// Hands the helicopter's collider to the gate's trigger before the clock starts.
		flight.gate.SendMessage("OnTriggerEnter", flight.body);
		flight.Run(60);
		flight.camera.SendMessage("SetAirplane", "first");
		flight.Run(60);
		Console.WriteLine($"{flight.rotor.transform.eulerAngles} {flight.camera.transform.position} {flight.wall.transform.position}");
	}
}
