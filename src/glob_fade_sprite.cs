/*
 * Registers a full-screen fade sprite with ManagerGlobaLFunc, keeps it across scene loads, scales
 * it to a little more than the main camera's view and leaves it inactive. Its fade-end callbacks
 * hand over to ManagerGlobaLFunc or ManagerMiniPlan; the scene-opening one waits for two end
 * events, then releases an open full lock and hides the sprite.
 */
using UnityEngine;
using System.Collections;

public class glob_fade_sprite : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Awake precedes Start, so the sprite is registered before Start scales and deactivates it.
    /// </summary>
    void Awake()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        DontDestroyOnLoad(this.transform.gameObject);
        PMClobalFunc.InitSettingFadeSprite(this.gameObject);
    }

    void Start()
    {
        float width;
        float height;
        var spriteRenderer = GetComponent<Renderer>();
        // Determine the sprite's width and height relative to the
        // scene. Note that bounds is calculated based on all active
        // renderers attached to that object and its children.
        width = spriteRenderer.bounds.size.x;
        height = spriteRenderer.bounds.size.y;

        // The camera's height is simply is twice its orthographic
        // size on which 2 is the distance from the camera to
        // sprite. Conceptually, the width is the camera's height
        // multiplied by its aspect ratio. We divide the sprite's true,
        // scene size by the camera's.

        float worldScreenHeight;
        worldScreenHeight = Camera.main.orthographicSize;

        var newSpriteScale = transform.localScale;
        // The added 0.5 per axis makes the sprite overshoot the view; a computed 8.89 becomes
        // 9.39.
        newSpriteScale.x = (2 * ((Camera.main.aspect * worldScreenHeight) / width)) * transform.localScale.x + 0.5f;  // типо  остановка камеры не до края монитора а несколько не доезжая
        newSpriteScale.y = (2 * (worldScreenHeight / height)) * transform.localScale.y + 0.5f;

        transform.localScale = newSpriteScale;

        gameObject.SetActive(false);
    }

    // это callback события по висоте aplhfa к глоб файду открытие сцены - так как на цвет прорыв можно сразу делать много разных сцен
    void OnFadeOutEnd()
    {
        // The shared counter lets only every second call through: going from 0 to 1 returns, going
        // from 1 to 2 resets it and starts the delayed handler.
        ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
        if (ManagerGlobaLFunc.chain_open_scene_cam_plus_fade > 1)
        {
            ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
            StartCoroutine("DelayedOnFadeOutEnd");
        }
    }

    IEnumerator DelayedOnFadeOutEnd()
    {
        for (int i = 0; i < 2; i++) yield return null;

        if (ControlMouseEvents.isFullLocking()) ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        this.gameObject.layer = LayerMask.NameToLayer("Default");
        // Deactivating the object stops its coroutines, yet the remaining lines still run because
        // no yield follows; adding one after this point would end the handler there.
        gameObject.SetActive(false);
        Debug.Log("in OnFadeOutEnd");
        ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler();
    }


    // мак-планы - начали открываться, анимация заполнения
    void OnFadeInEndMiniplan()
    {
        ManagerMiniPlan.AnalysOnOpenMiniplan();
    }

    // мак-планы - закрыли заполнение, анализ на новые задачи, включили трегер выхода
    void OnFadeOutEndMiniplan()
    {
        gameObject.SetActive(false);
        ManagerMiniPlan.AnalysOnCloseMiniplan();
    }

}
