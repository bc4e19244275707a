/*
 * Shakes the object around the position it had at Start, shrinking the random offset by the decay
 * each frame. When the offset reaches zero, it restores the position and calls
 * ManagerCallBackClass.OnEndCameraShake with the object's Camera. ShakeControl starts the
 * coroutine unless one is waiting on a frame, and passing false ends the running loop at its next
 * check. The Up and Down arrow keys call ShakeControl.
 */
using UnityEngine;
using System;
using System.Collections;


public class camera_shake_behav :MonoBehaviour {

	float shake_intensity;
	float shake_decay;
	
	Vector3 init_pos_v3;
	
	bool b_shake_control;
	bool b_coroutine_pending;
	
	// Use this for initialization
	void Start () 
	{
		shake_intensity = 0.2f;
		shake_decay = 0.002f;
	
		b_shake_control = false;
		init_pos_v3 = transform.position;
		
		b_coroutine_pending = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Input.GetKeyDown(KeyCode.UpArrow) )
		{
			ShakeControl(true,0.2f,0.004f);
		}else if( Input.GetKeyDown(KeyCode.DownArrow) )
		{
			ShakeControl(false,0.3f,0.004f);
		}
	}
	
	public void ShakeControl(bool b_shake, float intensity, float decay)
	{
		b_shake_control = b_shake;
		shake_intensity = intensity;
		shake_decay = decay;

		// A call with false and no coroutine running still starts one, which at once restores the
		// position and reports the end.
		if(!b_coroutine_pending)
			StartCoroutine( ShakeProcess() );
	}
	
	IEnumerator ShakeProcess()
	{		
		while(b_shake_control)
		{
			if( shake_intensity > 0)
			{
				transform.position = init_pos_v3 + UnityEngine.Random.insideUnitSphere * shake_intensity;
				// With intensity 0.2 and decay 0.004, the shake lasts about 50 frames before the
				// offset reaches zero.
				shake_intensity -= shake_decay;
				if( shake_intensity > 0)
				{
					b_coroutine_pending = true;
					yield return null;
				}else
				{
					b_shake_control = false;
				}
			}else
			{
				b_shake_control = false;
			}
		}
		b_coroutine_pending = false;
		transform.position = init_pos_v3;
		ManagerCallBackClass.OnEndCameraShake( gameObject.GetComponent<Camera>() );
	}		
}
