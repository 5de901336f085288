/*
 * Drives a fresh Flight for a set number of frames and checks positions or angles to within 0.01
 * units. xUnit makes a new instance, and so a new Flight, for each test, but the static Time
 * fields carry over between tests.
 */
using UnityEngine;
using Xunit;

public class FlightTests {
	Flight flight = new();
	Vector3 camera => flight.camera.transform.position;
	Vector3 wall => flight.wall.transform.position;

	static void Near(Vector3 expected, Vector3 actual) => Assert.True(System.Numerics.Vector3.Distance(expected, actual) < 0.01f);

	[Fact]
	public void Propeller() {
		flight.Run(50);
		// 50 frames at 0.02 s make 1 s, matching the rotor speed of 90 set in Flight.
		Near(new Vector3(0, 90, 0), flight.rotor.transform.eulerAngles);
	}

	[Fact]
	public void ChaseCamera() {
		flight.helicopter.transform.Rotate(-10, 0, 0);
		flight.Run(300);
		Near(flight.helicopter.transform.TransformPoint(0, 3.999f, -3), camera);
	}

	[Fact]
	public void Circling() {
		flight.camera.transform.position = new Vector3(0, 0, -5);
		flight.camera.SendMessage("rotateAround");
		flight.Run(750);
		Near(new Vector3(-5, 0, 0), camera);
		flight.camera.SendMessage("refreshAround");
		flight.Run(300);
		Near(new Vector3(0, 3, -3), camera);
	}

	[Fact]
	public void SetAirplane() {
		flight.helicopter2.transform.position = new Vector3(10, 0, 0);
		flight.camera.SendMessage("SetAirplane", "first");
		flight.Run(300);
		Near(new Vector3(10, 5, -15), camera);
		flight.camera.SendMessage("SetAirplane", "");
		flight.Run(300);
		Near(new Vector3(0, 7, -20), camera);
	}

	[Fact]
	public void Obstacle() {
		// A collider that is not the helicopter's body is expected to leave the wall in place.
		flight.gate.SendMessage("OnTriggerEnter", new GameObject("Bird").AddComponent<Collider>());
		flight.Run(10);
		Near(Vector3.zero, wall);
		flight.gate.SendMessage("OnTriggerEnter", flight.body);
		// Restored right after, since Time is static and would leak into later tests.
		Time.timeScale = 0.5f;
		flight.Run(10);
		Time.timeScale = 1;
		Near(Vector3.zero, wall);
		flight.Run(10);
		Assert.True(wall.x == 0 && wall.z == 0 && wall.y != 0);
		flight.gate.SendMessage("OnTriggerExit", flight.body);
		flight.Run(1);
		Near(Vector3.zero, wall);
	}
}
