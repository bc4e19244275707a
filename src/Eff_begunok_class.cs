/*
 * Moves a sprite sideways by a given distance and, each frame, rebuilds the title from
 * ManagerDialog.BufTitleWithEffect one character at a time until the text's right edge reaches the
 * sprite's right edge, tinting the last five characters shown from pale yellow to orange.
 * StartMoveBegunok sets the target and starts the coroutine. When the loop reaches the final
 * character, it fires the animator's disappear trigger. OnEndDisappear then stops the coroutine,
 * writes back the last text built by the loop, detaches and hides the object, and clears the busy
 * flag so a new sweep can start.
 */
using UnityEngine;
using System.Collections;

/*----------------------------
**
** Данный скрипт управляет движением бегунка вдоль фразы заголовка..
** По мере движения бегунка символы фразы, оказавшиеся рядом с ним,
** подсвечиваются цветами от светло-желтого до оранжевого.
** Как только вся фраза пройдена, запускается затухание бегунка.
**
*/

public class eff_begunok_class : MonoBehaviour {

/************************************
*
** Скорость движения бегунка..
*/
	float speed_move = 0.9f;
	
    float StartTime;
	Vector3 distancePos_v3;
	Animator spAnim;
	int indexPrevChar;
	TextMesh tMeshText;
	string data_string;
	float sizeXdiv2Begun;
	
	SpriteRenderer spRend;

	bool b_process_move_active;
	
	
	
	
	void Start() {
		
		DontDestroyOnLoad(this.gameObject);
		
		ManagerDialog.SetReferenceBegunokEffect(this.gameObject);
		spRend = this.gameObject.GetComponent<SpriteRenderer>();
		// Half the sprite's width in world units; the sprite's centre plus this gives its right
		// edge, where the text is cut off.
		sizeXdiv2Begun = spRend.bounds.extents.x;
		

		spAnim = this.gameObject.GetComponent<Animator>();
		b_process_move_active = false;
		// Starts hidden, so the object must be activated before StartMoveBegunok, because Unity
		// does not start coroutines on an inactive object.
		gameObject.SetActive(false);
	}


	public void StartMoveBegunok(float moveDistance) {

		// Calls made during a sweep are ignored; only OnEndDisappear clears the flag.
		if (!b_process_move_active) {
			StartTime = Time.time;
			
			distancePos_v3 = this.transform.localPosition;
			// The target is the current local position shifted on x, e.g. x 0 with moveDistance 3
			// ends at x 3, reached at 0.9 units per second.
			distancePos_v3.x += moveDistance;
			
			indexPrevChar = -1;
			StopAllCoroutines();
			
			spRend.color = Color.white;
			StartCoroutine(MoveBegunokProcess());
		}
	
	}


	IEnumerator MoveBegunokProcess() {

		bool f_start_disapp_begun = false;
		b_process_move_active = true;
		
		var spRendText = ManagerDialog.PTextStringEffectObj.GetComponent<MeshRenderer>();
		tMeshText = ManagerDialog.PTextStringEffectObj.GetComponent<TextMesh>();
		tMeshText.richText = true;

		// Runs until OnEndDisappear stops all coroutines; once the target is reached, the sprite
		// stays there.
		while (true) {
			
			
			transform.localPosition = Vector3.MoveTowards(this.transform.localPosition, distancePos_v3, Time.deltaTime * speed_move);
			data_string = string.Empty;
			int i;
			string sub_data_string = string.Empty;
			// The text is grown one character at a time, and the renderer bounds are checked after
			// every assignment.
			for (i=0; i<ManagerDialog.BufTitleWithEffect.Length; i++) {
				
				data_string += ManagerDialog.BufTitleWithEffect[i];

				data_string = "<b><i>" + data_string + "</i></b>" ;
				tMeshText.text = data_string;

				
//Как только текст лезет за габариты бегунка - прекращаем обрабатывать и ВСЕ.
				if (spRendText.bounds.max.x >= this.transform.position.x + sizeXdiv2Begun) {
					sub_data_string = "<b><i>" + sub_data_string + "</i></b>" ;
					tMeshText.text = sub_data_string;
					break;
				} else {

					// indexPrevChar only grows, so the highlight trails the furthest character
					// ever shown.
					if (indexPrevChar < i) {
						indexPrevChar = i;
					}

					// With indexPrevChar 7, index 3 is pale yellow, 4 yellow, 5 and 6 orange, and
					// 7 the deepest orange; earlier characters stay plain.
					if (i==(indexPrevChar-4))
						sub_data_string += "<color=#ffff80ff>" + ManagerDialog.BufTitleWithEffect[i] +"</color>";
					else if (i==(indexPrevChar-3))
						sub_data_string += "<color=#ffff00ff>" + ManagerDialog.BufTitleWithEffect[i] +"</color>";
					else if (i==(indexPrevChar-2))
						sub_data_string += "<color=#ffb400ff>" + ManagerDialog.BufTitleWithEffect[i] +"</color>";
					else if (i==(indexPrevChar-1))
						sub_data_string += "<color=#ff8c00ff>" + ManagerDialog.BufTitleWithEffect[i] +"</color>";
					else if (i==(indexPrevChar))		
						sub_data_string += "<color=#ff6400ff>" + ManagerDialog.BufTitleWithEffect[i] +"</color>";
					else 	sub_data_string += ManagerDialog.BufTitleWithEffect[i];
				}

				
				// Reaching the last index without a cut-off means the whole phrase fits; the flag
				// keeps the trigger to once per sweep.
				if ((i == (ManagerDialog.BufTitleWithEffect.Length-1)) && (!f_start_disapp_begun)) {
					spAnim.SetTrigger("F_start_disappear");
					f_start_disapp_begun = true;
				}

			}	
			yield return null;
		}


	  
	}




	void OnEndDisappear() {
		StopAllCoroutines();
		if (ManagerDialog.PTextStringEffectObj != null)
			tMeshText.text = data_string;
		gameObject.transform.parent = null;
		gameObject.SetActive(false);
		b_process_move_active = false;
	}
	
}
