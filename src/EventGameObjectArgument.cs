/*
 * Declares a UnityEvent subclass whose listeners receive a GameObject argument.
 */
using UnityEngine;
using UnityEngine.Events;



public class EventGameObjectArgument : UnityEvent<GameObject>
{
}
