/*
 * Toggles ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game and shows the on or off sprite
 * that matches the flag. SetBeforeOpen re-reads the flag so the sprite is correct when the prompt
 * opens, fetching the renderer itself if Start has not yet cached it.
 */
using UnityEngine;


public class btn_disable_double_class : MonoBehaviour
{
public Sprite sp_TexOn;
public Sprite sp_TexOff;

SpriteRenderer sprenderComp;

float TimeMDownFireOnce = 0;





	void Start()
	{
     sprenderComp = gameObject.GetComponent<SpriteRenderer>();

     if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
     sprenderComp.sprite = sp_TexOn;
     else
     sprenderComp.sprite = sp_TexOff;	
 
     gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.1f);
	}

void OnMouseDown()
{
   // Clicks within 0.07 s of the last accepted one are ignored, so the sound and the toggle happen
   // once per accepted click.
   if(TimeMDownFireOnce + 0.07f < Time.time)
   {
     ManagerSound.PlaySound("click_button", 2);

     if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
     {
      ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = false;
      sprenderComp.sprite = sp_TexOff;
     }
     else
     {
      ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = true;
      sprenderComp.sprite = sp_TexOn; 
     }     

    TimeMDownFireOnce = Time.time;	
   }

}


public void SetBeforeOpen()
{
	// Needed when this runs before Start has stored the renderer.
	if(sprenderComp == null)
    sprenderComp = gameObject.GetComponent<SpriteRenderer>();

	if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
     sprenderComp.sprite = sp_TexOn;
    else
     sprenderComp.sprite = sp_TexOff;	
}







}
