/*
 * Lets a scene object be dragged. Attaching it disables its collider, moves it to the Interface
 * layer and records it in the scene-wide ManagerCursor.AttachedObjToCursor, and Update then keeps
 * it under the mouse through the interface camera. Only one object is held at a time, because
 * attaching another first sends the held one back through IMouseAttaching.ComeBackToInitPosition.
 * On the way back the object slides to where it was attached, and then its collider, layer and the
 * global reference are restored. DetachFromCursor(true) restores them at once instead.
 */
using UnityEngine;

/// <summary>
/// Скрипт приклепляет перетаскиваемый объект к курсору
/// </summary>
public class active_object : MonoBehaviour, IMouseAttaching
{
    [HideInInspector]
    public bool b_not_active_blink; // отодвигаем миганеие для этого объекта

    // смещение объекта относительно курсора
    [HideInInspector]
    public Vector3 attached_offset_v3 = Vector3.zero;

    // переменные для отработки период. событий
    private float TimeMDownFireOnce;

    private bool isAttached = false; // приклеплен или нет
    private bool comeBack = false; // возврат на прежнее место
    [HideInInspector]
    public Vector3 initial_position; // первоначальная позиция
    /// <summary>
    /// This is the speed in units per second for the slide back; Update also uses the same value as
    /// the z of the dragged object.
    /// </summary>
    private const float speed_back = 10.0f; // скорость возврата на прежнее место
    private float StartCallBackTime;
    private Vector3 initial_position_up;

    private int layer_before_attach;

    // коллайдеры на объекте
    private UnityEngine.BoxCollider2D coll2d;
    private UnityEngine.PolygonCollider2D polcoll2d;

    /// <summary>
    /// Задаем таймеры
    /// </summary>
    void Start()
    {
        TimeMDownFireOnce = (float)UnityEngine.Time.time;
        coll2d = GetComponent<UnityEngine.BoxCollider2D>();
        // When a polygon collider is present, it is the one toggled during dragging; with neither
        // collider a box collider is added so the object stays clickable.
        polcoll2d = gameObject.GetComponent<PolygonCollider2D>();
        if (coll2d == null && polcoll2d == null)
        {
            coll2d = gameObject.AddComponent<UnityEngine.BoxCollider2D>();
        }
    }

    /// <summary>
    /// Меняем слой объекта перед прикреплением, если это требуется
    /// </summary>
    /// <param name="layerName">Имя нового слоя</param>
    public void ChangeLayerBeforeAttaching(string layerName)
    {
        // AttachToCursor overwrites layer_before_attach with the current layer, so this call only
        // has an effect after attaching, where it sets the layer restored on detach.
        layer_before_attach = UnityEngine.LayerMask.NameToLayer(layerName);
    }

    /// <summary>
    /// Привязывает объект к курсору с заданным смещением
    /// </summary>
    /// <param name="v2_offset">смещение</param>
    public void AttachToCursor(Vector2 v2_offset)
    {
        // The parameterless overload resets the offset to zero, so the offset must be set after
        // it, as done here.
        AttachToCursor();
        // задаем смещение
        attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0.0f);
    }

    /// <summary>
    /// Привязывает объект к курсору
    /// </summary>
    public void AttachToCursor()
    {
        // если до этого был приклеплен другой объект - убираем его обратно
        if (ManagerCursor.AttachedObjToCursor != null)
        {
            // возможно, что кликнули по этому же объекту несколько раз:
            if(ManagerCursor.AttachedObjToCursor.Equals(this.gameObject))
            {
                // A repeated click on the held object keeps the position recorded at the first
                // attach.
                return;
            }
            // очистка предыдущего(возможно) объекта
            IMouseAttaching AttachedInterface = ManagerCursor.AttachedObjToCursor.GetComponent(typeof(IMouseAttaching)) as IMouseAttaching;
            // Objects without IMouseAttaching are skipped; the global reference is overwritten
            // below in any case.
            AttachedInterface?.ComeBackToInitPosition();
        }

        // обнуление смещения
        attached_offset_v3 = Vector3.zero;
        // объект сейчас на своем месте, запоминаем его позицию
        initial_position = transform.position;
        // сначала запрещаем коллайдер
        if (polcoll2d == null)
        {
            coll2d.enabled = false;
        }
        else
        {
            polcoll2d.enabled = false;
        }
        // запоминанием в глабальное для сцены место (чтобы можно было открепить, прописав в другом объекте)
        ManagerCursor.AttachedObjToCursor = this.gameObject;
        // задаем новый слой для объекта приклепленного
        layer_before_attach = this.gameObject.layer;
        gameObject.layer = UnityEngine.LayerMask.NameToLayer("Interface");
        // состояния объекта
        isAttached = true;
        comeBack = false;
    }

    /// <summary>
    /// Открепляет объект. b_full_detach - полное открепление
    /// </summary>
    public void DetachFromCursor(bool b_full_detach)
    {
        // With b_full_detach false only the flag clears; the collider, layer and global reference
        // stay as they are, and Update stops moving the object.
        isAttached = false;
        // в текущем скрипте isAttached больше не хранится, чисто для вызова метода в других скриптах
        if (b_full_detach)
        {
            // а вот тут удаление должно быть немедленным
            if (polcoll2d == null)
            {
                coll2d.enabled = true;
            }
            else
            {
                polcoll2d.enabled = true;
            }
            gameObject.layer = layer_before_attach;
            ManagerCursor.AttachedObjToCursor = null;
        }
    }

    /// <summary>
    /// Вернет true если объект был прикреплен к курсору
    /// </summary>
    /// <returns></returns>
    public bool IsAttachedToCursor()
    {
        return isAttached;
    }

    /// <summary>
    /// Анимирует возврат обратно
    /// </summary>
    public void ComeBackToInitPosition()
    {
        // Only a held object starts the slide, so a second call during a slide does not restart
        // it.
        if (isAttached)
        {
            isAttached = false;
            comeBack = true;
            StartCallBackTime = UnityEngine.Time.time;
            initial_position_up = initial_position;
            // The target keeps the current z, so the slide runs in x and y only; the original z is
            // put back when the slide ends.
            initial_position_up.z = transform.position.z;
            // возврат выполняет сам класс, т.к. метод для интерфеса, которым обладают и кнопки
            ManagerCursor.AttachedObjToCursor = null;
        }
    }

    /// <summary>
    /// Позиционирует объект на позицию курсора, если он был прикреплен
    /// </summary>
    void Update()
    {
        if (isAttached || comeBack)
        {
            // Movement
            if (isAttached)
            {
                UnityEngine.Vector3 position = Input.mousePosition;
                position = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(position);
                position.z = speed_back;
                position = position + attached_offset_v3;
                transform.position = position;
            }
            else if (comeBack)
            {
                // StartCallBackTime is reset every frame, so each step is the frame time times 10.
                // At 0.02 s per frame the object moves 0.2 units, covering 3 units in about 15
                // frames.
                float MoveSpeed = (UnityEngine.Time.time - StartCallBackTime) * speed_back;
                transform.position = UnityEngine.Vector3.MoveTowards(transform.position, initial_position_up, MoveSpeed);
                StartCallBackTime = UnityEngine.Time.time;

                // MoveTowards lands exactly on the target once the step covers the remaining
                // distance, which makes the magnitude zero.
                if (UnityEngine.Mathf.Approximately(UnityEngine.Vector3.Magnitude(transform.position - initial_position_up), 0.0f))
                {
                    transform.position = initial_position;
                    comeBack = false;
                }
            }
            
            // отключение привязок
            if (isAttached == false && comeBack == false)
            {
                // turn on collider
                if (polcoll2d == null)
                {
                    coll2d.enabled = true;
                }
                else
                {
                    polcoll2d.enabled = true;
                }
                gameObject.layer = layer_before_attach;
                // The reference was already cleared when the slide began and may now name another
                // object, so it is cleared only if it still points here.
                if (ManagerCursor.AttachedObjToCursor == this.gameObject)
                {
                    ManagerCursor.AttachedObjToCursor = null;
                }
            }
        }
    }
}
