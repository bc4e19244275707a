/*
 * Registers this object as the level-win field and keeps it across scenes.
 */
using UnityEngine;


public class value_level_win_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        ManagerMoneyControl.SetReferenceLevelFieldWinObj(gameObject);
    }
}
