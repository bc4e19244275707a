/*
 * Sends a click on a quick main-menu button to UserDefinedClass.BtnRenderMenuPressed with this
 * button's menu id, number and state. mOnMouseDown does the same without any checks.
 */
using UnityEngine;

/// <summary>
/// Класс предназначен для быстрых кнопок в главном меню
/// </summary>
public class btn_render_menu_class : MonoBehaviour
{
    /// <summary>
    /// Переменная для отработки период. событий
    /// </summary>
    private float TimeMDownFireOnce;
    
    /// <summary>
    /// Номер меню
    /// </summary>
    public int id_menu;
    
    /// <summary>
    /// Номер кнопки
    /// </summary>
    public int btn_num;
    
    /// <summary>
    /// Состояние кнопки
    /// </summary>
    public int state_btn;

    /// <summary>
    /// Задаем таймер
    /// </summary>
    void Start()
    {
        TimeMDownFireOnce = (float)(UnityEngine.Time.time);
    }

    /// <summary>
    /// Событие для корректного запуска с Galaxy и Hauwei
    /// </summary>
    void mOnMouseDown()
    {
        UserDefinedClass.BtnRenderMenuPressed(id_menu, btn_num, state_btn);
    }

    /// <summary>
    /// Вызов соответствующего метода нажатия на кнопку большого меню
    /// </summary>
    void OnMouseDown()
    {
        // Clicks within 0.05 s of the last accepted one, or of Start, are ignored, as are all
        // clicks on objects that also carry button_chang_img_behav.
        if (TimeMDownFireOnce + 0.05 < UnityEngine.Time.time && this.gameObject.GetComponent<button_chang_img_behav>() == null)
        {
            if (UnityEngine.GUIUtility.hotControl == 0)
            {
                UserDefinedClass.BtnRenderMenuPressed(id_menu, btn_num, state_btn);
            }
            // The timer restarts even when an IMGUI control holds the mouse and the press is not
            // forwarded.
            TimeMDownFireOnce = (float)(UnityEngine.Time.time);
        }
    }
}
