/*
 * One cell of the level-select grid, placed and numbered by lvmenu_bgnd_class. On Start it caches
 * the global manager and makes sure the shared main-menu save record is loaded.
 */
using UnityEngine;

public class lvmenu_button_class : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    public Sprite button_green_push;
    public Sprite button_green_glow;
    public Sprite button_green_normal;
    public Sprite button_blue_push;
    public Sprite button_blue_glow;
    public Sprite button_blue_normal;
    public Sprite button_grey;
    private Sprite[] mas_sprite;

    public int num_button;

    private float TimeMDownFireOnce;

    private void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // Only the first button to start with an empty slot loads the record, and all later
        // buttons reuse it. The cast throws if GetSaveSceneStruct returns a different record type.
        if (UserDefinedClass.PStrSave_scene_main_menu == null)
        {
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu) PMClobalFunc.GetSaveSceneStruct("main_menu");
        }

        mas_sprite = new Sprite[3];
    }

    private void OnMouseDown()
    {
    }

    private void reset_back()
    {
        GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
    }

    private void OnMouseEnter()
    {
        GetComponent<SpriteRenderer>().sprite = mas_sprite[1];
    }

    private void OnMouseExit()
    {
        GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
    }

    private void Update()
    {
    }
}
