/*
 * Registers a font template object with MainMenuGlobClass on wake, choosing the setter by exact
 * object name; any other name is registered as the button-menu template. The object is then kept
 * across scene loads and hidden.
 */
using UnityEngine;

public class font_btnmenu_template_class : MonoBehaviour {
    //  Добавить соответствующую ссылку в класс глобальных констант:
    void Awake () {
        if (gameObject.name == "Text3dArialFontTemplate") {
            MainMenuGlobClass.SetReferenceFontArialTeplateObj(gameObject);
        } else if (gameObject.name == "Text3dGeorgeFontTemplate") {
            MainMenuGlobClass.SetReferenceFontGeorgiaTeplateObj(gameObject);
        } else {
            MainMenuGlobClass.SetReferenceFontBtnMenuTeplateObj(gameObject);
        }
        DontDestroyOnLoad(gameObject);
        
        //  Делаем неактивным объект:
        gameObject.SetActive(false);
    }
}
