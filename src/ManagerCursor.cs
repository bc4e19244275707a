/*
 * Loads mouse cursors and switches among them. LoadCursors must run first: it reads four static
 * textures from Resources and builds six AnimatedCursor frame lists from texture atlases held by
 * the LoadResTexGuiEmpty object. SetCursorType records the chosen type and direction, which the
 * getters expose. It then either sets a static texture and stops the animation, or resets the
 * matching frame list and asks the main camera's main_camera component to animate it. That
 * component's coroutine advances CurFrame in these shared lists.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one animation's frames in order, the index of the next frame to show and the frame delay
/// factor; the list is filled once here, and the other two fields are set by ManagerCursor and
/// advanced by main_camera.
/// </summary>
public class AnimatedCursor
{
    public System.Int32 CurFrame;
    public float koefSpeed; 

    public List<Texture2D> ListCursorT2d;

    /// <summary>
    /// The direction is read only for exit_anim. A GameObject named LoadResTexGuiEmpty must exist
    /// and be active, because GameObject.Find looks it up by name.
    /// </summary>
    public AnimatedCursor(ManagerCursor.En_typeCursor cursorType, ManagerCursor.En_directionCursor cursorDirection)
    {
        Texture2D TempT2d = null;
        TPAtlas atl;
        // Only one branch runs, and it increments i before each lookup, so frame numbers start at
        // 1.
        int i = 0;
        ListCursorT2d = new List<Texture2D>();
        string strTmp;
        LoadResTexGuiClass load_guitexObject = GameObject.Find ("LoadResTexGuiEmpty").GetComponent<LoadResTexGuiClass>();
        switch(cursorType)
        {
            case ManagerCursor.En_typeCursor.exit_anim:
                switch(cursorDirection)
                {
                    case ManagerCursor.En_directionCursor.up:
                        atl = load_guitexObject.getAtlasHandle(5);
                        // Looks up cursor_go_01 to cursor_go_09, then cursor_go_10 and up, until
                        // the atlas returns null; the first missing number ends the list, and the
                        // null is not added.
                        do
                        {
                            i++;
                            if(i<10)
                            {
                                strTmp = "cursor_go_0"+i;
                            }
                            else
                            {
                                strTmp = "cursor_go_"+i;
                            }
                            TempT2d = atl.getUnityTexture(strTmp);
                            if (TempT2d!=null)
                            {
                                ListCursorT2d.Add(TempT2d);
                            }
                        }
                        while (TempT2d!=null);
                        break;
                    case ManagerCursor.En_directionCursor.down:
                        // The down, left and right directions use the same frame names, each in
                        // its own atlas.
                        atl = load_guitexObject.getAtlasHandle(17);
                        do
                        {
                            i++;
                            if(i<10)
                            {
                                strTmp = "cursor_go_0"+i;
                            }
                            else
                            {
                                strTmp = "cursor_go_"+i;
                            }
                            TempT2d = atl.getUnityTexture(strTmp);
                            if (TempT2d!=null)
                            {
                                ListCursorT2d.Add(TempT2d);
                            }
                        }
                        while (TempT2d!=null);
                        break;
                    case ManagerCursor.En_directionCursor.left:
                        atl = load_guitexObject.getAtlasHandle(18);
                        do
                        {
                            i++;
                            if(i<10)
                            {
                                strTmp = "cursor_go_0"+i;
                            }
                            else
                            {
                                strTmp = "cursor_go_"+i;
                            }
                            TempT2d = atl.getUnityTexture(strTmp);
                            if (TempT2d!=null)
                            {
                                ListCursorT2d.Add(TempT2d);
                            }
                        }
                        while (TempT2d!=null);
                        break;
                    case ManagerCursor.En_directionCursor.right:
                        atl = load_guitexObject.getAtlasHandle(19);
                        do
                        {
                            i++;
                            if(i<10)
                            {
                                strTmp = "cursor_go_0"+i;
                            }
                            else
                            {
                                strTmp = "cursor_go_"+i;
                            }
                            TempT2d = atl.getUnityTexture(strTmp);
                            if (TempT2d!=null)
                            {
                                ListCursorT2d.Add(TempT2d);
                            }
                        }
                        while (TempT2d!=null);
                        break;
                    // All four enum values are handled above, so this branch is reached only by a
                    // value cast outside them; it uses the same atlas as up.
                    default:
                        atl = load_guitexObject.getAtlasHandle(5);
                        do
                        {
                            i++;
                            if(i<10)
                            {
                                strTmp = "cursor_go_0"+i;
                            }
                            else
                            {
                                strTmp = "cursor_go_"+i;
                            }
                            TempT2d = atl.getUnityTexture(strTmp);
                            if (TempT2d!=null)
                            {
                                ListCursorT2d.Add(TempT2d);
                            }
                        }
                        while (TempT2d!=null);
                        break;
                }
                break;
            case ManagerCursor.En_typeCursor.gear_anim:
                atl = load_guitexObject.getAtlasHandle(6);
                do
                {
                    i++;
                    // Gear frames have no zero padding: cursor_gear_1 to cursor_gear_9, then
                    // cursor_gear_10.
                    strTmp = "cursor_gear_"+i;
                    TempT2d = atl.getUnityTexture(strTmp);
                    if (TempT2d!=null)
                    {
                        ListCursorT2d.Add(TempT2d);
                    }
                }
                while (TempT2d!=null);
                break;
                
            case ManagerCursor.En_typeCursor.take_anim:
                atl = load_guitexObject.getAtlasHandle(7); // index of texture
                do
                {
                    i++;
                    if(i<10)
                    {
                        // Take frames use the same two-digit padding as the exit frames, for
                        // example cursor_hand_09 followed by cursor_hand_10.
                        strTmp = "cursor_hand_0"+i;
                    }
                    else
                    {
                        strTmp = "cursor_hand_"+i;
                    }
                    TempT2d = atl.getUnityTexture(strTmp);
                    if (TempT2d!=null)
                    {
                        ListCursorT2d.Add(TempT2d);
                    }
                }
                while (TempT2d!=null);
                break;
        }
    }
}

public static class ManagerCursor 
{

    private static Texture2D T2dCursorIdle;
    private static Texture2D T2dCursorLook;
    private static Texture2D T2dCursorTake;
    private static Texture2D T2dCursorGear;

    /// <summary>
    /// Shared with main_camera, whose loop reads and advances CurFrame in whichever list matches
    /// the recorded type and direction.
    /// </summary>
    public static AnimatedCursor CursorGear_anim;
    public static AnimatedCursor CursorTake_anim;
    public static AnimatedCursor CursorExitUp_anim;
    public static AnimatedCursor CursorExitDown_anim;
    public static AnimatedCursor CursorExitLeft_anim;
    public static AnimatedCursor CursorExitRight_anim;

    private static En_typeCursor CurrentCursorType;
    private static En_directionCursor CurrentCursorDirection;

    public static GameObject AttachedObjToCursor=null;

    /// <summary>
    /// Must run before SetCursorType or any animated cursor, since both read these fields; calling
    /// it again rebuilds every frame list from the atlases.
    /// </summary>
    public static void LoadCursors() 
    {
        T2dCursorIdle = Resources.Load("Cursors/cursor_game_idle", typeof(Texture2D)) as Texture2D;
        T2dCursorLook = Resources.Load("Cursors/cursor_game_look", typeof(Texture2D)) as Texture2D;
        T2dCursorTake = Resources.Load("Cursors/cursor_game_take", typeof(Texture2D)) as Texture2D;
        T2dCursorGear = Resources.Load("Cursors/cursor_game_gear", typeof(Texture2D)) as Texture2D;
        
        // Gear and take get a direction only because the constructor needs one; it ignores the
        // direction for these types.
        CursorGear_anim =  new AnimatedCursor (En_typeCursor.gear_anim, En_directionCursor.up);
        CursorTake_anim =  new AnimatedCursor (En_typeCursor.take_anim, En_directionCursor.up);
        CursorExitUp_anim =  new AnimatedCursor (En_typeCursor.exit_anim, En_directionCursor.up);
        CursorExitDown_anim =  new AnimatedCursor (En_typeCursor.exit_anim, En_directionCursor.down);
        CursorExitLeft_anim =  new AnimatedCursor (En_typeCursor.exit_anim, En_directionCursor.left);
        CursorExitRight_anim =  new AnimatedCursor (En_typeCursor.exit_anim, En_directionCursor.right);
    }
        
    public static void SetCursorType(En_typeCursor typeCursor, En_directionCursor directCursor) 
    {
		// With no main camera, the call returns before recording anything, so the previous type
		// and direction stay in place.
		if(Camera.main==null) return;
        CurrentCursorType = typeCursor;
        CurrentCursorDirection = directCursor;
        switch(typeCursor)
        {
            case En_typeCursor.idle:
                // A zero hotspot makes the texture's top-left corner the click point.
                Vector2 hotSpot_idle = Vector2.zero;
                Cursor.SetCursor(T2dCursorIdle, hotSpot_idle, CursorMode.Auto);
				// Static types clear the animation flag, and the recorded type is no longer
				// animated, so a running loop ends on its next pass.
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.look:
                Vector2 hotSpot_look = Vector2.zero;
                Cursor.SetCursor(T2dCursorLook, hotSpot_look, CursorMode.Auto);
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.take:
                Vector2 hotSpot_take = Vector2.zero;
                Cursor.SetCursor(T2dCursorTake, hotSpot_take, CursorMode.Auto);
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.gear:
                Vector2 hotSpot_gear = Vector2.zero;
                Cursor.SetCursor(T2dCursorGear, hotSpot_gear, CursorMode.Auto);
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.gear_anim:
                // Restarts from the first frame with koefSpeed 4, which main_camera turns into 4 ×
                // 0.01 = 0.04 s per frame.
                CursorGear_anim.CurFrame = 0;
                CursorGear_anim.koefSpeed = 4f;
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
            case En_typeCursor.take_anim:
                CursorTake_anim.CurFrame = 0;
                CursorTake_anim.koefSpeed = 4f;
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
            case En_typeCursor.exit_anim:
				// Only the chosen direction's list is reset; the other exit lists keep their last
				// frame index.
				switch(directCursor)
				{
					case En_directionCursor.up:
						CursorExitUp_anim.CurFrame = 0;
                		CursorExitUp_anim.koefSpeed = 4f;
						break;
					case En_directionCursor.down:
						CursorExitDown_anim.CurFrame = 0;
                		CursorExitDown_anim.koefSpeed = 4f;
						break;
					case En_directionCursor.left:
						CursorExitLeft_anim.CurFrame = 0;
                		CursorExitLeft_anim.koefSpeed = 4f;
						break;
					case En_directionCursor.right:
						CursorExitRight_anim.CurFrame = 0;
                		CursorExitRight_anim.koefSpeed = 4f;
						break;
				}
				// If the animation is already running, this call starts nothing new, and the
				// running loop picks up the new type and direction on its next pass.
				Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
        }
    }
    
    public static En_typeCursor GetCursorType()
    {
        return CurrentCursorType;
    }
    public static En_directionCursor GetCursorDirection()
    {
        return CurrentCursorDirection;
    }

    
    /// <summary>
    /// Only gear_anim, take_anim and exit_anim are animated; the other four types each map to one
    /// static texture.
    /// </summary>
    public enum En_typeCursor { idle, look, take, gear, gear_anim, take_anim, exit_anim };
    public enum En_directionCursor { up, down, left, right };
}
