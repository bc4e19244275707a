/*
 * Each diary text mesh registers with ManagerDiary in a slot picked by its object name, then
 * persists across scenes and hides. Any unmatched name counts as a row of text on page one.
 * StartToAlphaOne and StartToAlphaZero fade the text colour's alpha in or out over 18 frames in a
 * coroutine. Both fades share one step counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class string_text_diary_class : MonoBehaviour
{
public Vector3 initial_position;
int CountStepTranspar = 0;

TextMesh textmesh_comp;


	void Start()
	{
initial_position = transform.position;

        textmesh_comp = gameObject.GetComponent<TextMesh>();
        DontDestroyOnLoad(gameObject);

        // Only the four page number labels and the slider caption have fixed names; every other
        // name falls to SetReferenceRowTextPage1, so renaming a number label makes it register as
        // a row.
        switch(gameObject.name)
        {
           case "NumDiaryPage1L":
                 ManagerDiary.SetReferencePage1LNumber(gameObject);
                 break;
           case "NumDiaryPage1R":
                 ManagerDiary.SetReferencePage1RNumber(gameObject);
                 break;
           case "NumDiaryPage2L":
                 ManagerDiary.SetReferencePage2LNumber(gameObject);
                 break;
           case "NumDiaryPage2R":
                 ManagerDiary.SetReferencePage2RNumber(gameObject);
                 break;  
           case "Label_Num_slider_diary":
                 ManagerDiary.SetReferenceTextDescSlider(gameObject);
                 break;                                
           default:
                 ManagerDiary.SetReferenceRowTextPage1(gameObject);
                 break; 
        }


gameObject.SetActive(false);
	}

public void StartToAlphaOne()
{
// The step counter is reset before each fade and is the same field the fade-out coroutine
// advances.
CountStepTranspar = 0;

   StartCoroutine(AlphaToOneProcess());

}


IEnumerator AlphaToOneProcess()
{
 
 while(true)
 {

 CountStepTranspar++;

 Color texttransparency = textmesh_comp.color;

 // Alpha grows by 1/18 per frame, from about 0.056 at step 1 to 0.5 at step 9. At step 18 it is
 // set to exactly 1 and the loop ends, so the fade lasts 18 frames at any frame rate.
 if(CountStepTranspar>=18)
 {
   texttransparency.a = 1.0f;
   textmesh_comp.color = texttransparency;
   break;
 }

 texttransparency.a = CountStepTranspar / 18.0f;
 textmesh_comp.color = texttransparency;
 yield return null;

 }
}

public void StartToAlphaZero()
{
CountStepTranspar = 0;

   StartCoroutine(AlphaToZeroProcess());

}


IEnumerator AlphaToZeroProcess()
{
 
 while(true)
 {

 CountStepTranspar++;

 Color texttransparency = textmesh_comp.color;

 if(CountStepTranspar>=18)
 {
   texttransparency.a = 0;
   textmesh_comp.color = texttransparency;
   break;
 }

 // Mirror of the fade-in: step 1 gives 17/18, about 0.944, step 9 gives 0.5, and step 18 forces
 // alpha to 0.
 texttransparency.a = (18-CountStepTranspar) / 18.0f;
 textmesh_comp.color = texttransparency;
 yield return null;

 }

}


}
