/*
 * Runs the prompt panel, which moves by 2D physics and starts kinematic at a fixed spot, hidden.
 * On falling onto the middle bound it spawns two particle effects at its lower corners, unlocks
 * the mouse and frees its buttons once it rests. MoveToBottomMessage drops it through to the
 * bottom bound, where it resets and hides. CloseMessage instead fades and flattens it in Update
 * over def_time_close. Update then restores it, hides it and reports the prompt's end through
 * ManagerGlobaLFunc and ManagerDialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bg_ask_double_class : MonoBehaviour
{
public GameObject particObjTemplate;
public GameObject ObjBtnYes;
public GameObject ObjBtnNo;
public GameObject ObjBtnClose;
public GameObject ObjBtnDisable;

/// <summary>
/// Starting spot of the panel; both the bottom-bound reset and the end of closing put it back here.
/// </summary>
Vector3 init_pos_v3 = new Vector3(0.0f, 6.3f, 31f);

Rigidbody2D rigBod2d;
BoxCollider2D boxColl2d;

/// <summary>
/// False while the panel is falling toward the middle bound; true after it has landed there, which
/// switches collision handling to waiting for the bottom bound.
/// </summary>
bool b_collis_activated = false;


ask_double_set_class Pask_double_set_class;

Bounds bounds_bg_sprite;
 
// переменные сброса таблицы

const float def_time_close = 0.3f;

/// <summary>
/// Set by CloseMessage; Update measures fade progress as the time since then divided by
/// def_time_close.
/// </summary>
float startTime;
SpriteRenderer compSpRend;
/// <summary>
/// Filled when closing starts, so the fade and the later restore cover whatever is parented to the
/// panel at that moment, including the reattached buttons.
/// </summary>
SpriteRenderer[] BufSpRendChildren;
TextMesh[] BufTextMeshChildren;
bool b_closing = false;
bool b_init_after_closing = false;


GameObject objParticleClone1;
GameObject objParticleClone2;








    void Start()
    {
      ManagerDialog.SetReferenceObjBgAskDouble(gameObject);

	  rigBod2d = GetComponent<Rigidbody2D>();
	  // Kinematic, so gravity does not move the panel away from init_pos_v3 until it is made
	  // dynamic.
	  rigBod2d.bodyType = RigidbodyType2D.Kinematic;

      transform.position = init_pos_v3;

      // The parent must carry ask_double_set_class, because landing and both bound checks use its
      // colliders and converter.
      Pask_double_set_class = transform.parent.GetComponent<ask_double_set_class>();

      compSpRend = GetComponent<SpriteRenderer>();
      // Read once here and reused on every landing to place the particles relative to the panel's
      // current position.
      bounds_bg_sprite = compSpRend.bounds;

      boxColl2d = GetComponent<BoxCollider2D>();

     gameObject.SetActive(false); 
    }





	void OnCollisionEnter2D(Collision2D collision)
	{

     if(!b_collis_activated)
     {
        // Only the middle bound counts in the first phase; other contacts leave the panel falling
        // and the flag unset.
        if(collision.gameObject.name == "phy_bound_middle_ask_double")
		{
        b_collis_activated = true;

        Vector3 vec3Dummy;
//var vec3Dummy to set as result from converter
// @param1 -> position of origin point in orthography camera coordinates
// @param2 -> the distance of the vanishing point of CamParticle ot the original plane facing to the orthographic camera

        Vector3 new_pos_v3 = transform.position;
        // With the centre at (0, 1) and extents (4, 2), the first corner is (-4, -1); adding the
        // width of 8 below gives (4, -1). Each corner is converted to CamParticle space at the
        // template's depth.
        new_pos_v3.y -= bounds_bg_sprite.extents.y;
		new_pos_v3.x -= bounds_bg_sprite.extents.x;
        vec3Dummy=Pask_double_set_class.ConvertOrthoWorldToPerspCoord(new_pos_v3, particObjTemplate.transform.position.z);
        objParticleClone1 = Instantiate(particObjTemplate, vec3Dummy, Quaternion.identity) as GameObject;
        objParticleClone1.SetActive(true);
         
        // Each clone is destroyed after five seconds unless the bottom-bound reset has already
        // removed it.
        Destroy(objParticleClone1, 5f);
		
		new_pos_v3.x += bounds_bg_sprite.size.x;
		vec3Dummy=Pask_double_set_class.ConvertOrthoWorldToPerspCoord(new_pos_v3, particObjTemplate.transform.position.z);
        objParticleClone2 = Instantiate(particObjTemplate, vec3Dummy, Quaternion.identity) as GameObject;
        objParticleClone2.SetActive(true);
         
        Destroy(objParticleClone2, 5f);
		
		
		
        // The buttons leave the panel only after FreeButtons sees it at rest.
        StartCoroutine(FreeButtons());

        // From here collisions with collPhyMiddleBoundDouble are ignored, and nothing in this
        // class turns them back on.
        Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBoundDouble, true); 



        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full); 

		}
     }
     else
     {
        if(collision.gameObject.name == "phy_bound_bottom_ask_double")
		{
		// Second phase: the bottom bound returns the panel to its start spot, re-enables the
		// middle-bound collision that MoveToBottomMessage turned off, removes any leftover
		// particles and hides the panel.
		b_collis_activated = false; 

        transform.position = init_pos_v3;

        Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBound, false); 

        if(objParticleClone1 != null)
         Destroy(objParticleClone1);

        if(objParticleClone2 != null)
         Destroy(objParticleClone2);



        gameObject.SetActive(false);

		}
     }
	}







    /// <summary>
    /// Checks every five frames and treats the panel as at rest only after two zero-velocity checks
    /// in a row. For example zero, moving, zero, zero frees the buttons on the fourth check. The
    /// buttons then leave the panel so they stay in place, and the body becomes kinematic again.
    /// </summary>
    IEnumerator FreeButtons()
    {
	bool b_confirm = false;
	while(true)
	{
	yield return null;
    yield return null;
    yield return null;
    yield return null;
    yield return null;

	if( rigBod2d.velocity == Vector2.zero )
	{
	 if(b_confirm)
	 {
        ObjBtnYes.transform.parent = null;
        ObjBtnNo.transform.parent = null;
        ObjBtnClose.transform.parent = null;
        ObjBtnDisable.transform.parent = null;
        rigBod2d.bodyType = RigidbodyType2D.Kinematic;
	 break;
	 }
	 else
	  b_confirm = true;

	}
	else
	 b_confirm = false;
	}	
		

    }




/// <summary>
/// Locks the mouse and reattaches the buttons so they fade and flatten with the panel. It sets the
/// three buttons inactive, gathers the child renderers and text meshes, and starts the fade that
/// Update drives.
/// </summary>
public void CloseMessage()
{
ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);


        ObjBtnYes.transform.parent = transform;
        ObjBtnNo.transform.parent = transform;
        ObjBtnClose.transform.parent = transform;
        ObjBtnDisable.transform.parent = transform;

ObjBtnYes.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
ObjBtnNo.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
ObjBtnClose.GetComponent<button_chang_img_behav>().SetInActive(false);

BufSpRendChildren = GetComponentsInChildren<SpriteRenderer>();
BufTextMeshChildren = GetComponentsInChildren<TextMesh>();

startTime = Time.time;

b_closing = true;	
}

/// <summary>
/// Reattaches the buttons so they fall with the panel and makes the panel dynamic. It then ignores
/// the middle bound so the panel drops through to the bottom-bound handler in OnCollisionEnter2D.
/// </summary>
public void MoveToBottomMessage()
{
        ObjBtnYes.transform.parent = transform;
        ObjBtnNo.transform.parent = transform;
        ObjBtnClose.transform.parent = transform;
        ObjBtnDisable.transform.parent = transform;

        rigBod2d.bodyType = RigidbodyType2D.Dynamic;

        Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBound, true); 

}



void Update()
{

if(b_closing)
{

 // Progress runs from 0 to 1: 0.15 s after closing starts it is 0.5, giving alpha 0.5 and half
 // height. Clamp01 makes it exactly 1 after 0.3 s, which the equality check below needs.
 float CloseTransparency = Mathf.Clamp01((Time.time-startTime)/def_time_close);

 compSpRend.color = new Color(1.0f,1.0f,1.0f,1.0f-CloseTransparency);

 foreach(SpriteRenderer Pchild in BufSpRendChildren)
     {
                     Color cur_color = Pchild.color;
                     cur_color.a = 1.0f - CloseTransparency;
                     Pchild.color = cur_color;
     }

 foreach(TextMesh Pchild in BufTextMeshChildren)
     {
                     Color cur_color = Pchild.color;
                     cur_color.a = 1.0f - CloseTransparency;
                     Pchild.color = cur_color;
     }


 transform.localScale = new Vector3(1.0f,1.0f-CloseTransparency,1.0f);

  if(CloseTransparency == 1.0f) 
  {
  b_closing = false;
  b_init_after_closing = true;
  return;
  }

}
else  if(b_init_after_closing)
{
// Runs on the frame after the fade completes and restores alpha, scale and position for the next
// opening. It leaves the body dynamic, hides the panel, unlocks the mouse, clears the double-game
// flag and invokes the end handler.
b_init_after_closing = false;

b_collis_activated = false;

 compSpRend.color = Color.white;
 transform.localScale = Vector3.one;

 foreach(SpriteRenderer Pchild in BufSpRendChildren)
     {
                     Color cur_color = Pchild.color;
                     cur_color.a = 1.0f;
                     Pchild.color = cur_color;
     }

 foreach(TextMesh Pchild in BufTextMeshChildren)
     {
                     Color cur_color = Pchild.color; 
                     cur_color.a = 1.0f;
                     Pchild.color = cur_color;
     }


 transform.position = init_pos_v3;
 // Left dynamic, so the panel falls as soon as it is activated again.
 rigBod2d.bodyType = RigidbodyType2D.Dynamic;

gameObject.SetActive(false);
 ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full); 
 ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
 ManagerGlobaLFunc.OnEndAskDoubleOrDoubleGameHandler.Invoke();
 // Last, the prompt object stored in ManagerDialog is deactivated as well.
 ManagerDialog.ObjDoubleGameControl.SetActive(false);

}
}

}
