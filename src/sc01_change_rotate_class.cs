/*
 * Rotates the object about the Z axis without stopping, completing one full turn every 6 seconds.
 * The sign of the angle depends on rotation, which Start sets to 0.
 */
using UnityEngine;

public class sc01_change_rotate_class : MonoBehaviour
{
	private int rotation;
	private float TimeToGo;
	float angel;
	private float startMoveTime;
	private float move_distance;
	private float move_time;
	private float koeff;

	// Use this for initialization
	void Start ()
	{
		angel = 0;		
		rotation = 0;
		start_move();
	}
	public void start_move()
	{
		move_distance = 360; //расстояние перемещения
		move_time  = move_distance/60; // время перемещения на дистанцию
		startMoveTime = Time.time; // текущее время перемещения
	}
	// Update is called once per frame
	void Update ()
	{
		// koeff is the fraction of a turn elapsed so far. With move_time equal to 360/60 = 6 s, 3
		// s in gives koeff 0.5 and an angle of 180.
		koeff = (Time.time - startMoveTime)/move_time;
		if(rotation==0)
		{
		angel = koeff*360f;
		// On reaching a full turn the timer restarts, so the angle wraps to 0 instead of growing
		// without bound.
		if(angel>=360f){angel=0;startMoveTime = Time.time;}
		}
		else
		{
		angel = koeff*360f*-1;
		if(angel<=-360f){angel=0;startMoveTime = Time.time;}	
		}
		gameObject.transform.rotation = Quaternion.Euler(0f,0f,angel);
	}
}
