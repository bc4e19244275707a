/*
 * Registers its object in Awake with ManagerMoneyControl as the prompt's money field, before any
 * Start methods run.
 */
using UnityEngine;


public class Win_ask_double_class : MonoBehaviour
{

void Awake()  
{
    ManagerMoneyControl.SetReferenceMoneyFieldAskDoubleObj(gameObject);
}


}
