/// <summary>
/// Текстовая метка счета в окне Double
/// </summary>
public class text_double_result_class : UnityEngine.MonoBehaviour
{
    // результат
    public enum En_double_result
    {
        /// <summary>
        /// The enum value passed to SetTextDoubleResult picks which loaded string the label shows;
        /// empty clears the label.
        /// </summary>
        empty,
        choose,
        loose,
        win,
        retake,
    }

    // строки
    private string c_you_loose = "";
    /// <summary>
    /// Each string stays empty when its tag cannot be read, so the matching result then shows a
    /// blank label.
    /// </summary>
    private string c_you_win = "";
    private string c_retake = "";
    private string c_choose_card = "";

    /// <summary>
    /// Установка строк из xml
    /// </summary>
    private void Start()
    {
        // проигрыш
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "you_loose_double");
        // GetLastXmlOperState reports on the read just made, so it must be checked before the next
        // ReadTagFromXmlFile call; the attribute is then taken from that same tag.
        if (xml_processing.GetLastXmlOperState())
        {
            c_you_loose = xml_processing.GetXmlAttrValue("name");
        }
        
        // выигрыш
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "you_win_double");
        if (xml_processing.GetLastXmlOperState())
        {
            c_you_win = xml_processing.GetXmlAttrValue("name");
        }

        // переиграть
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "retake_double");
        if (xml_processing.GetLastXmlOperState())
        {
            c_retake = xml_processing.GetXmlAttrValue("name");
        }

        // выберите карту
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "choose_card_double");
        if (xml_processing.GetLastXmlOperState())
        {
            c_choose_card = xml_processing.GetXmlAttrValue("name");
        }

        // скрываем текст
        GetComponent<UnityEngine.TextMesh>().text = "";
        
    }

    /// <summary>
    /// Метод для смены метки результата
    /// </summary>
    /// <param name="result">Результат</param>
    public void SetTextDoubleResult(text_double_result_class.En_double_result result)
    {
        // Each case fetches the TextMesh on this object anew, and a value outside the five named
        // members leaves the current text unchanged. If this is called before Start, every case
        // shows an empty string because the fields still hold their initial values.
        switch (result)
        {
            case text_double_result_class.En_double_result.empty: // неопределенный результат
                GetComponent<UnityEngine.TextMesh>().text = "";
                break;
            case text_double_result_class.En_double_result.choose: // выберите карту
                GetComponent<UnityEngine.TextMesh>().text = c_choose_card;
                break;
            case text_double_result_class.En_double_result.loose: // проигрыш
                GetComponent<UnityEngine.TextMesh>().text = c_you_loose;
                break;
            case text_double_result_class.En_double_result.win: // выигрыш
                GetComponent<UnityEngine.TextMesh>().text = c_you_win;
                break;
            case text_double_result_class.En_double_result.retake: // переиграть
                GetComponent<UnityEngine.TextMesh>().text = c_retake;
                break;
        }
    }
}
/// <summary>
/// Текст во фразе у игрового поля в окне Double, "вы выиграли"
/// </summary>
public class text_in_money_double_class : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Установка строки из xml
	/// </summary>
	void Start ()
    {
        // The text is set once at start; unlike the result label, this class never changes it
        // afterwards.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "in_double_money");
        if (xml_processing.GetLastXmlOperState())
        {
            GetComponent<UnityEngine.TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            // On a failed read the label is cleared rather than left with whatever text the scene
            // gave it.
            GetComponent<UnityEngine.TextMesh>().text = "";
        }
    }
}
/// <summary>
/// Текст внутри выставленной на игровое поле монетки
/// </summary>
public class text_step_money_double_class : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Установка строки из xml
	/// </summary>
	void Start ()
    {
        // Reads its own tag, step_double_money, from the interface XML.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "step_double_money");
        if (xml_processing.GetLastXmlOperState())
        {
            GetComponent<UnityEngine.TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            // The same rule as the money phrase applies: a missing tag leaves the coin text blank.
            GetComponent<UnityEngine.TextMesh>().text = "";
        }
    }
}
/// <summary>
/// Установка ссылки на денежную метку в окне Double
/// </summary>
public class value_in_double_class : UnityEngine.MonoBehaviour {

    /// <summary>
    /// Устанавливаем ссылку на денежный объект окна Double
    /// </summary>
    void Awake()
    {
        // Registering in Awake makes this money label's object known to ManagerMoneyControl before
        // any Start method of objects loaded with it runs.
        ManagerMoneyControl.SetReferenceMoneyFieldInDoubleObj(this.gameObject);
    }
}
