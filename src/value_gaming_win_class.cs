/*
 * Registers this object as the gaming-win field with ManagerMoneyControl and keeps it across scene
 * loads.
 */
using UnityEngine;

public class value_gaming_win_class : MonoBehaviour
{
    void Start()
    {
        ManagerMoneyControl.SetReferenceGamingFieldWinObj(gameObject);        
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
