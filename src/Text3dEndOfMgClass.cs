/*
 * Reveals the text in ManagerDialog.BufEndOfMgWithEffect one character at a time in a TextMesh,
 * fading each new character in, while moving a particle object toward a target. StartShowEndOfMg
 * starts a run. When the whole buffer is shown, the coroutine stops the moving particles, may turn
 * on the star flash, and schedules EndWaitShow after ManagerDialog.wait_show_time_exel.
 * EndWaitShow stops the particles and fires the close animations. OnEndScaleClosing then hides the
 * object over two frames and passes either ManagerDialog.tagNameShowEndOfMg or, when that is
 * empty, the shown text to ManagerGlobaLFunc.OnEndShowEndOfMgHandler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Text3dEndOfMgClass : MonoBehaviour
{
    private string data_string;
    private TextMesh tMeshText;
    /// <summary>
    /// Opening of a rich-text colour tag; callers add a two-digit hex alpha and '&gt;', so "80&gt;"
    /// gives &lt;color=#6DFF8680&gt;.
    /// </summary>
    readonly string c_color = "<color=#6DFF86";
    private float lastShowTime;
    private int curCountShowing;
    private float speed_move_particle;
    private Vector3 target_move_particle_pos;
    private Animator spAnim;


    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        // сохраняем референс на объекта
        ManagerDialog.SetReferenceText3dEndOfMg(this.gameObject);
        tMeshText = this.gameObject.GetComponent<TextMesh>();
        this.gameObject.SetActive(false);
        spAnim = gameObject.GetComponent<Animator>();
    }

    public void StartShowEndOfMg(float speed_partic, Vector3 target_particle_pos)
    {
        // The run begins with the first character already fully shown, so the buffer needs at
        // least one character.
        curCountShowing = 1;
        data_string = "<b><i>" + ManagerDialog.BufEndOfMgWithEffect[0].ToString() + "</i></b>";
        tMeshText.text = data_string;
        // Stops any earlier reveal so only one coroutine writes the text at a time.
        StopAllCoroutines();

        lastShowTime = Time.time;

        // сохраняем значения, отвечающие за частицы
        speed_move_particle = speed_partic;
        target_move_particle_pos = target_particle_pos;

        StartCoroutine(ShowEndOfMgProcess());
    }

    IEnumerator ShowEndOfMgProcess()
    {
        while (true)
        {
            // Once a letter's interval has passed, the letter that was fading becomes fully opaque
            // and the next one starts at alpha 00.
            if (lastShowTime + ManagerDialog.timeShowNextLetter_exel <= Time.time)
            {
                data_string = string.Empty;
                lastShowTime = Time.time;

                int i;
                for (i = 0; i < curCountShowing; i++)
                {
                    data_string = data_string + ManagerDialog.BufEndOfMgWithEffect[i].ToString();
                }

                // After the loop, i equals the old curCountShowing, which is the index of the next
                // letter to start fading.
                if (curCountShowing < ManagerDialog.BufEndOfMgWithEffect.Length)
                {
                    curCountShowing++;

                    string hexStrc = c_color + "00>";
                    data_string = data_string + hexStrc + ManagerDialog.BufEndOfMgWithEffect[i].ToString() + "</color>";
                    data_string = "<b><i>" + data_string + "</i></b>";
                    tMeshText.text = data_string;
                }
                else
                {
                    // All letters are now opaque, and the break below ends the coroutine.
                    data_string = "<b><i>" + data_string + "</i></b>";
                    tMeshText.text = data_string;
                    // Invoke finds EndWaitShow by its name as a string, so renaming that method
                    // breaks the closing sequence.
                    this.Invoke("EndWaitShow", ManagerDialog.wait_show_time_exel);
                    // отключаем показ частиц
                    ManagerDialog.PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Stop();
                    if (ManagerDialog.b_show_blink_stars_exel)
                    {
                        // включаем вспышку частиц в конце показа
                        ManagerDialog.PParticleFrameEndOfMgObj.SetActive(true);
                    }
                    break;
                }
            }
            else
            {
                // Between steps, letters before the last counted one are opaque. The last one is
                // drawn with alpha rising from 00 toward ff over timeShowNextLetter_exel.
                data_string = string.Empty;
                int i;
                for (i = 0; i < curCountShowing - 1; i++)
                {
                    data_string = data_string + ManagerDialog.BufEndOfMgWithEffect[i].ToString();
                }

                // Example: with a 0.2 s interval and 0.05 s elapsed, 0.25 × 255 = 63.75, which
                // truncates to 63 and is written as "3f".
                string hexStrc = ((int)(((Time.time - lastShowTime) / ManagerDialog.timeShowNextLetter_exel) * 255.0f)).ToString("x2");
                hexStrc = c_color + hexStrc + ">";
                data_string = "<b><i>" + data_string + hexStrc +
                    ManagerDialog.BufEndOfMgWithEffect[i].ToString() + "</color></i></b>";
                tMeshText.text = data_string;
            }
            // плавно двигаем частицу вслед за текстом
            ManagerDialog.PParticleMoveEndOfMgObj.transform.position = Vector3.MoveTowards(
                ManagerDialog.PParticleMoveEndOfMgObj.transform.position,
                target_move_particle_pos,
                Time.deltaTime * speed_move_particle);
            // Yielding once per frame advances the fade and the particle move on every frame.
            yield return null;
        }

    }

    void EndWaitShow()
    {
        // выключаем траекторию движения частиц
        ManagerDialog.PParticleMoveEndOfMgObj.SetActive(false);
        // выключаем частицы во фрейме в конце показа
        ManagerDialog.PParticleFrameEndOfMgObj.GetComponent<ParticleSystem>().Stop();

        // разворачиваем текст назад
        spAnim.SetTrigger("F_start_scale_close");
        // убираем фрейм с задника в конце показа
        ManagerDialog.PFrameEndOfMgObj.GetComponent<Animator>().SetTrigger("F_start_disappear");
    }

    void OnEndScaleClosing()
    {
        StartCoroutine(DelayedDisabling());
    }

    /// <summary>
    /// Hides the mesh first and waits two frames. It then deactivates the object and restores unit
    /// scale, so the next run starts at full size.
    /// </summary>
    IEnumerator DelayedDisabling()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        yield return null;
        yield return null;
        this.gameObject.SetActive(false);
        transform.localScale = new Vector3(1f, 1f, 1f);
        ManagerDialog.PParticleFrameEndOfMgObj.SetActive(false);

        // When no tag name is set, the displayed text, including its <b><i> markup, is what gets
        // passed on.
        if(string.IsNullOrEmpty(ManagerDialog.tagNameShowEndOfMg))
        {
            ManagerGlobaLFunc.OnEndShowEndOfMgHandler(this.tMeshText.text);
        }
        else{
            ManagerGlobaLFunc.OnEndShowEndOfMgHandler(ManagerDialog.tagNameShowEndOfMg);
        }
    }
}
