using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Событие с аргументом GameObject
/// </summary>
public class EventTransformArgument : UnityEvent<GameObject>
{
}
/// <summary>
/// Событие с аргументом int
/// </summary>
public class EventIntArgument : UnityEvent<int>
{
}
