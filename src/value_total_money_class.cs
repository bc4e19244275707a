/*
 * Registers the total field, a step that also creates the money manager's end event.
 */
using UnityEngine;

public class value_total_money_class : MonoBehaviour 
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);        
        ManagerMoneyControl.SetReferenceMoneyFieldTotalObj(gameObject);
    }


    
}
