/*
 * Keeps its game object alive across scene loads and does nothing else.
 */
using UnityEngine;

public class help_trig_dummy_mclick_class : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}
}
