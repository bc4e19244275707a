/// <summary>
/// Найдет частиц для миграния и установит глобальную ссылку
/// </summary>
public class blink_particle_class : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Устанавливаем глобальную ссылку
	/// </summary>
	void Awake()
    {
        // перемещение между игровыми сценами может быть только через Mechanism, его сложные перемещения, в начале единожды создается(и тут указывается невыгружаемой - глобальной)
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        // DontDestroyOnLoad keeps this particle object across scene loads, so the global reference
        // stays valid for blink_active_objs_class.
        ManagerGlobaLFunc.SetRefObjBlinkActObjParticle(gameObject);
    }

    /// <summary>
    /// Выключаем видимость при началеы
    /// </summary>
    private void Start()
    {
        // The object is hidden after Awake registers it; the blinking coroutine activates it only
        // while a sparkle plays.
        gameObject.SetActive(false);
    }
}
