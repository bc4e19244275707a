/*
 * Registers a handler on the ball class's static collision event in Start. It relies on some
 * ball's Awake having created that event first. It also exposes seven ball references for the
 * Inspector.
 */
using UnityEngine;

public class test_physics_class : MonoBehaviour {
	
	public physics_ball_control_class Pphysics_ball_control_class_01;
	public physics_ball_control_class Pphysics_ball_control_class_02;
	public physics_ball_control_class Pphysics_ball_control_class_03;
	public physics_ball_control_class Pphysics_ball_control_class_04;
	public physics_ball_control_class Pphysics_ball_control_class_05;
	public physics_ball_control_class Pphysics_ball_control_class_06;
	public physics_ball_control_class Pphysics_ball_control_class_07;

	void Start () 
	{
		physics_ball_control_class.EventOnCollission.AddListener (CallBackOnCollision);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Receives the GameObject of the ball that hit something. The body is empty.
	/// </summary>
	void CallBackOnCollision(GameObject gObj)
	{
	}
}
