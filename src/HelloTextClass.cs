/*
 * Prepares the main menu on start. It sets the idle cursor, calls the singleton's maximum-height
 * methods for the table, inventory, common interface and minigame, and passes false for all four
 * flags of ShowUserControls. It then may rebuild the saved inventory.
 */
using UnityEngine;

public class HelloTextClass : MonoBehaviour {
    private ManagerGlobaLFunc PMClobalFunc;

    void Start () {
        //  Отображаем специальным образом курсор мыши:
        ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.idle, ManagerCursor.En_directionCursor.up);
        //  Взять наиболее правильное положение отображения высказывания Говарда:
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.GetMaximumHogTableHeight();
        PMClobalFunc.GetMaximumInventoryHeight();
        PMClobalFunc.GetMaximumCommonInterfHeight(false);
        PMClobalFunc.GetMaximumMinigameHeight();
        PMClobalFunc.ShowUserControls(false, false, false, false);
        //  В случае, если следующая загружаемая сцена будет после persist, загружаем сохраненную для данного слота
        //  игровую сессию и подефолту все нулевое, т.к. новая игровая сессия запускается только со сцены dz и из класса,
        //  обеспечивающего ее запуск, вся низкоуровневая функциональность реализуется чуть ли не нативными средствами
        //  среды разработки:
        if ((ManagerGlobaLFunc.scenePrevName == "persist") && (MainMenuGlobClass.F_need_create_new_player == false)) {
            // Runs only when the previous scene name is exactly "persist" and no new player is
            // being created; otherwise the inventory is left as it is.
            InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();
        }
    }
}
