/*
 * A UnityEvent whose listeners receive one En_SourceMoneyFlow value.
 */
using UnityEngine;
using UnityEngine.Events;

public class EventEnumArgument : UnityEvent< En_SourceMoneyFlow >
{
}
