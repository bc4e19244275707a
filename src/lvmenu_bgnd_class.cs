/*
 * Builds the level-select screen. On Start it fills the two continue-prompt texts from the
 * interfaces XML, with empty text if a lookup fails. It then lays out a 10-by-15 grid of positions
 * and places one clone of button_temp on each, giving each clone its index.
 */
using UnityEngine;

public class lvmenu_bgnd_class : MonoBehaviour
{
    public GameObject button_temp;

    public GameObject trigger_lock;

    public GameObject bg_continue;
    public GameObject btn_ok;
    public GameObject btn_no;
    public GameObject text_btn_ok;
    public GameObject text_btn_no;
    public GameObject text_continue_1;
    public GameObject text_continue_2;

    public float[] Xpos_kletka;
    public float[] Ypos_kletka;
    private float Sdvig;

    private void Start()
    {
        // Each lookup's success is checked with GetLastXmlOperState before the "name" attribute is
        // read, so a missing tag gives empty text instead of stale data.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text1_continue");
        string tempimstr;
        if (xml_processing.GetLastXmlOperState())
        {
            tempimstr = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tempimstr = "";
        }
        text_continue_1.GetComponent<TextMesh>().text = tempimstr;

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_continue");
        if (xml_processing.GetLastXmlOperState())
        {
            tempimstr = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tempimstr = "";
        }
        text_continue_2.GetComponent<TextMesh>().text = tempimstr;

        // Cell index is j + i * 15, for row i (0..9) and column j (0..14), with a 0.67 step right
        // per column and down per row. For example, cell 16 (i=1, j=1) sits at (-4.02, 2.01), and
        // cell 149 sits at (4.69, -3.35).
        Xpos_kletka = new float[150];
        Ypos_kletka = new float[150];
        Xpos_kletka[0] = -4.69f;
        Ypos_kletka[0] = 2.68f;
        Sdvig = 0.67f;
        int i, j;
        for (i = 0; i <= 9; ++i)
        {
            for (j = 0; j <= 14; ++j)
            {
                Xpos_kletka[j + i * 15] = Xpos_kletka[0] + (j * Sdvig);
                Ypos_kletka[j + i * 15] = Ypos_kletka[0] - (i * Sdvig);
            }
        }

        // button_temp must carry lvmenu_button_class. num_button is set before the clone is
        // activated, so code that runs on activation already sees the index.
        for (j = 0; j <= 149; ++j)
        {
            GameObject PGM_tmp = Instantiate<GameObject>(button_temp);

            PGM_tmp.transform.position = new Vector3(Xpos_kletka[j], Ypos_kletka[j], 185f);
            lvmenu_button_class pScript = PGM_tmp.GetComponent<lvmenu_button_class>();
            pScript.num_button = j;
            PGM_tmp.SetActive(true);
        }
    }

    private void Update()
    {
    }

}
