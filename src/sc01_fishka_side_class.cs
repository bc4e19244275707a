/*
 * Runs one coloured piece that waits at an edge of a board the controller stores as flat cell
 * arrays in rows of 21. A click passes a debounce check and the controller's mode checks, then
 * maps fishka_index to an edge and an entry cell. From there it walks inward while the next cell
 * is empty, writes color_index into the controller's Buf_Index at the stop cell, and spawns a
 * coloured ball there. The ball is placed at the entry cell and sent flying to the stop cell; then
 * this piece hides itself and calls sc01_end_move. Separately, start_move and Update slide the
 * piece from pos_begin to pos_end, and when the slide ends the controller's flags choose which
 * counter to decrement or which call to make.
 */
using UnityEngine;

/// <summary>
/// fishka_index encodes the edge by hundreds and the slot on that edge by the remainder. The 100s
/// walk rightward from column 0, the 200s walk leftward from column 20, the 300s use mas_fishka_up
/// and walk down from row 0, and the 400s use mas_fishka_down and walk up from cell 252.
/// </summary>
public class sc01_fishka_side_class : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start from effect_obj; the same effect_obj is also handed to each ball this piece
    /// spawns.
    /// </summary>
    private control_effect_clearit8_class Peffect;
    /// <summary>
    /// Cloned for every ball fired. The clone must carry element_color_control_class,
    /// sc01_fishka_main_class and physics_ball_control_class, because the click handler fetches all
    /// three from it.
    /// </summary>
    public GameObject fishka_temp_01;
    public GameObject glow_hor;
    public GameObject glow_ver;
    public int fishka_index;
    public int color_index;
    private sc01_control_class Pcntr;
    public GameObject ObjCtrlMinigame;
    /// <summary>
    /// fishka_second and fishka_drittel are refilled on each click from the controller's array for
    /// this piece's edge, at offsets that depend on the edge; this class only stores them.
    /// </summary>
    public GameObject fishka_second;
    public GameObject fishka_drittel;
    float dist = 0;
    /// <summary>
    /// The fraction of the slide elapsed, recomputed every frame in Update.
    /// </summary>
    float koeff;
    /// <summary>
    /// Set to 1 by start_move and cleared by Update once the slide reaches pos_end.
    /// </summary>
    public int f_move;
    /// <summary>
    /// pos_begin and pos_end are local positions. Set both before start_move, because the slide
    /// duration comes from the distance between them.
    /// </summary>
    public Vector3 pos_begin;
    public Vector3 pos_end;
    Vector3 pos_current_v3;
    float startMoveTime, move_distance, move_time;
    /// <summary>
    /// The time of the last click that got past the GUI check. Clicks within 0.11 s of it are
    /// ignored.
    /// </summary>
    private float TimeMDownFireOnce;
    /// <summary>
    /// The walking cell index; when the walk ends it holds the stop cell where the ball lands.
    /// </summary>
    public int index_next;
    public GameObject svet_temp;
    public GameObject svet_red_temp;
    public GameObject effect_obj;
    /// <summary>
    /// The entry cell on this piece's edge. The spawned ball is placed at this cell's coordinates
    /// before it flies.
    /// </summary>
    private int start_adress;
    /// <summary>
    /// The ball spawned by the latest click.
    /// </summary>
    private GameObject fishka_move;
    /// <summary>
    /// When this is 1, Update re-enables the collider at the end of a slide; any other value leaves
    /// it disabled.
    /// </summary>
    public int f_est_collaider;
    
    void Start()
    {
        // OnMouseDown and Update both dereference Pcntr, so ObjCtrlMinigame must carry
        // sc01_control_class and effect_obj must carry control_effect_clearit8_class.
        Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
        Peffect = effect_obj.GetComponent<control_effect_clearit8_class>(); 
    }

    public void start_move()
    {
        // The duration is the distance divided by 13, so the speed is 13 units per second in
        // either game_mode. Example: ends 2.6 units apart give 0.2 s. At zero distance, Update
        // divides by zero, and the resulting infinity or NaN fails koeff < 1, so the piece snaps
        // to pos_end on the first frame.
        move_distance = Vector3.Distance(this.pos_begin, this.pos_end);
        if (Pcntr.game_mode == 0)
            move_time = move_distance / 13.0f;
        else
            move_time = move_distance / 13.0f;
        // The slide starts counting from this moment; Update picks it up on the next frame because
        // f_move is now 1.
        startMoveTime = Time.time;
        f_move = 1;
    }

    void OnMouseDown()
    {
        // During the double game, clicks are dropped before the debounce time is refreshed.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
            return;

        // Debounce: a click counts only if more than 0.11 s have passed since the last recorded
        // pass.
        if(TimeMDownFireOnce + 0.11 < Time.time)
        {
            // GUIUtility.hotControl is nonzero while an IMGUI control holds the mouse, so clicks
            // made then fire nothing, but the debounce time is still refreshed below.
            if (GUIUtility.hotControl == 0)
            {
                // This becomes 1 as soon as the walk finds an occupied neighbour cell, which ends
                // the walk.
                int f_possible = 0;

                // While the controller is moving pieces to the centre, the click is ignored and
                // returns without refreshing the debounce time.
                if (Pcntr.f_move_to_center == 1)
                {
                    return;
                }

                Pcntr.f_sound_sharik = 0;

                // In this mode the click fires no ball. Instead it hands fishka_index to
                // ubivaem_stroku and clears the mode, so the next click fires normally.
                if (Pcntr.f_storona_trezubec == 1)
                {
                    Pcntr.ubivaem_stroku(this.fishka_index);
                    Pcntr.f_storona_trezubec = 0;
                    return;
                }

                // Bottom edge. Example: fishka_index 405 gives fishka_second =
                // mas_fishka_down[26], fishka_drittel = mas_fishka_down[47], and entry cell 252 +
                // 5 = 257.
                if(this.fishka_index >= 400)
                {
                    this.fishka_second =  Pcntr.mas_fishka_down[this.fishka_index  - 400 + 21];
                    this.fishka_drittel = Pcntr.mas_fishka_down[this.fishka_index - 400 + 42];      
                    start_adress = 252 + (this.fishka_index - 400) % 42;  
                    index_next = start_adress;
                    // If the entry cell is already occupied, nothing fires and the piece stays
                    // where it is.
                    if (Pcntr.Buf_Index[index_next] == 0 )           // если клачка пуста - двигаемся дальше
                    {
                        // Walks upward 21 cells at a time. It stops at the first cell whose upper
                        // neighbour is occupied, or on reaching index 20 or less. Example: from
                        // 257, with 236 and 215 empty and 194 occupied, the walk goes 257, 236,
                        // 215 and stops at 215.
                        while (index_next > 20 && f_possible == 0)   // проверяем - около этой клетки есть шарики?
                        {
                            if (Pcntr.Buf_Index[index_next - 21] == 0 )
                            {
                                index_next = index_next - 21;
                            }
                            else
                            {
                                f_possible = 1;
                            }
                        }


                        // The stop cell is claimed now, before the ball arrives, so a later walk
                        // treats it as occupied.
                        Pcntr.Buf_Index[index_next] = color_index;

                        // color_index values 1 to 7 each pick a colour and the mas_sprite entry of
                        // the same number. Any other value instantiates nothing and leaves
                        // mas_fishka at this cell unchanged.
                        switch (Pcntr.Buf_Index[index_next])
                        {
                            case 1: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, Pcntr.mas_sprite[1]);
                                break;
                            case 2: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, Pcntr.mas_sprite[2]);
                                break;
                            case 3: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, Pcntr.mas_sprite[3]);
                                break;
                            case 4: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, Pcntr.mas_sprite[4]);
                                break;
                            case 5: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, Pcntr.mas_sprite[5]);
                                break;
                            case 6: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, Pcntr.mas_sprite[6]);
                                break;
                            case 7: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, Pcntr.mas_sprite[7]);
                                break;
                        }
                      
                        fishka_move = Pcntr.mas_fishka[index_next];
                        // The ball receives the controller, the light templates and the effect
                        // object, and both fishka_number and stop_index are set to the stop cell.
                        fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = ObjCtrlMinigame;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                        fishka_move.SetActive(true);
                        fishka_move.GetComponent<sc01_fishka_main_class>().fishka_number = index_next;
                        // The ball keeps its own z and starts at the entry cell's coordinates,
                        // then flies to the stop cell. The bottom edge passes true,true to
                        // FlyToPosition and uses direction 1.
                        fishka_move.transform.position = new Vector3(Pcntr.Xpos_kletka[start_adress], Pcntr.Ypos_kletka[start_adress], Pcntr.mas_fishka[index_next].transform.position.z);
                        fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(true, true, new Vector3(Pcntr.Xpos_kletka[index_next], Pcntr.Ypos_kletka[index_next], fishka_move.transform.position.z));
                        fishka_move.GetComponent<sc01_fishka_main_class>().f_to_center = 1;
                        fishka_move.GetComponent<sc01_fishka_main_class>().stop_index = index_next;
                        fishka_move.GetComponent<sc01_fishka_main_class>().direction = 1;
                        fishka_move.GetComponent<sc01_fishka_main_class>().color_index = color_index;

                        // The fired piece disables its collider and deactivates itself, and
                        // Buf_move flags the stop cell before the controller is told the move
                        // ended.
                        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                        this.gameObject.SetActive(false);
                        Pcntr.Buf_move[index_next] = 1;


                        // sc01_end_move receives this side piece, not the spawned ball.
                        Pcntr.sc01_end_move(this.gameObject);

                        ManagerSound.PlaySound("sc30mg3_box_fly_2");
                    }
                }
                else if(this.fishka_index >= 300)
                {
                    // Top edge. Example: fishka_index 347 gives fishka_second = mas_fishka_up[26],
                    // fishka_drittel = mas_fishka_up[5], and entry cell 47 % 42 = 5. The
                    // subtracted offsets need fishka_index of at least 342.
                    this.fishka_second = Pcntr.mas_fishka_up[this.fishka_index - 300 - 21];
                    this.fishka_drittel = Pcntr.mas_fishka_up[this.fishka_index - 300 - 42];
                    start_adress = (this.fishka_index - 300) % 42;
                    index_next = start_adress;
                    if (Pcntr.Buf_Index[index_next] == 0)           // если клачка пуста - двигаемся дальше
                    {
                        // Walks downward 21 cells at a time while index_next is below 252.
                        // Example: from 5, with 26 empty and 47 occupied, it stops at 26.
                        while (index_next < 252 && f_possible == 0)   // проверяем - около этой клетки есть шарики?
                        {
                            if (Pcntr.Buf_Index[index_next + 21] == 0)
                            {
                                index_next = index_next + 21;
                            }
                            else
                            {
                                f_possible = 1;
                            }
                        }


                        Pcntr.Buf_Index[index_next] = color_index;

                        switch (Pcntr.Buf_Index[index_next])
                        {
                            case 1: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, Pcntr.mas_sprite[1]);
                                break;
                            case 2: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, Pcntr.mas_sprite[2]);
                                break;
                            case 3: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, Pcntr.mas_sprite[3]);
                                break;
                            case 4: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, Pcntr.mas_sprite[4]);
                                break;
                            case 5: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, Pcntr.mas_sprite[5]);
                                break;
                            case 6: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, Pcntr.mas_sprite[6]);
                                break;
                            case 7: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, Pcntr.mas_sprite[7]);
                                break;
                        }
                      
                        fishka_move = Pcntr.mas_fishka[index_next];
                        fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = ObjCtrlMinigame;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                        fishka_move.SetActive(true);
                        fishka_move.GetComponent<sc01_fishka_main_class>().fishka_number = index_next;
                        fishka_move.transform.position = new Vector3(Pcntr.Xpos_kletka[start_adress], Pcntr.Ypos_kletka[start_adress], Pcntr.mas_fishka[index_next].transform.position.z);
                        // The top edge passes true,false to FlyToPosition and uses direction 3.
                        fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(true, false, new Vector3(Pcntr.Xpos_kletka[index_next], Pcntr.Ypos_kletka[index_next], fishka_move.transform.position.z));
                        fishka_move.GetComponent<sc01_fishka_main_class>().f_to_center = 1;
                        fishka_move.GetComponent<sc01_fishka_main_class>().stop_index = index_next;
                        fishka_move.GetComponent<sc01_fishka_main_class>().direction = 3;
                        fishka_move.GetComponent<sc01_fishka_main_class>().color_index = color_index;

                        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                        this.gameObject.SetActive(false);
                        Pcntr.Buf_move[index_next] = 1;


                        Pcntr.sc01_end_move(this.gameObject);

                        ManagerSound.PlaySound("sc30mg3_box_fly_2");
                    }
                }
                else if(this.fishka_index >= 200)
                {
                    // Right edge, with three slots per row. Example: fishka_index 206 gives
                    // fishka_second = mas_fishka_right[7], fishka_drittel = mas_fishka_right[8],
                    // and entry cell 20 + 21 * 2 = 62, the last column of row 2.
                    this.fishka_second = Pcntr.mas_fishka_right[this.fishka_index - 200 + 1];
                    this.fishka_drittel = Pcntr.mas_fishka_right[this.fishka_index - 200 + 2];
                    start_adress = 20 + 21 * ((this.fishka_index - 200)/3);
                    index_next = start_adress;
                    if (Pcntr.Buf_Index[index_next] == 0)           // если клачка пуста - двигаемся дальше
                    {
                        // Walks left one cell at a time until column 0, where index % 21 is 0.
                        // Example: from 62, with 61 empty and 60 occupied, it stops at 61.
                        while (index_next % 21 != 0 && f_possible == 0)   // проверяем - около этой клетки есть шарики?
                        {
                            if (Pcntr.Buf_Index[index_next - 1] == 0)
                            {
                                index_next = index_next - 1;
                            }
                            else
                            {
                                f_possible = 1;
                            }
                        }


                        Pcntr.Buf_Index[index_next] = color_index;

                        switch (Pcntr.Buf_Index[index_next])
                        {
                            case 1: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, Pcntr.mas_sprite[1]);
                                break;
                            case 2: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, Pcntr.mas_sprite[2]);
                                break;
                            case 3: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, Pcntr.mas_sprite[3]);
                                break;
                            case 4: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, Pcntr.mas_sprite[4]);
                                break;
                            case 5: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, Pcntr.mas_sprite[5]);
                                break;
                            case 6: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, Pcntr.mas_sprite[6]);
                                break;
                            case 7: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, Pcntr.mas_sprite[7]);
                                break;
                        }
                      
                        fishka_move = Pcntr.mas_fishka[index_next];
                        fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = ObjCtrlMinigame;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                        fishka_move.SetActive(true);
                        fishka_move.GetComponent<sc01_fishka_main_class>().fishka_number = index_next;
                        fishka_move.transform.position = new Vector3(Pcntr.Xpos_kletka[start_adress], Pcntr.Ypos_kletka[start_adress], Pcntr.mas_fishka[index_next].transform.position.z);
                        // The right edge passes false,false to FlyToPosition and uses direction 4.
                        fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(false, false, new Vector3(Pcntr.Xpos_kletka[index_next], Pcntr.Ypos_kletka[index_next], fishka_move.transform.position.z));
                        fishka_move.GetComponent<sc01_fishka_main_class>().f_to_center = 1;
                        fishka_move.GetComponent<sc01_fishka_main_class>().stop_index = index_next;
                        fishka_move.GetComponent<sc01_fishka_main_class>().direction = 4;
                        fishka_move.GetComponent<sc01_fishka_main_class>().color_index = color_index;
                        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                        this.gameObject.SetActive(false);
                        Pcntr.Buf_move[index_next] = 1;
                        Pcntr.sc01_end_move(this.gameObject);
                        // Only the right edge logs the stop cell.
                        Debug.Log("strelnul = " + index_next);

                        ManagerSound.PlaySound("sc30mg3_box_fly_2");
                    }
                }
                else if(this.fishka_index >= 100)
                {
                    // Left edge. Example: fishka_index 108 gives entry cell 21 * ((108 - 100 - 2)
                    // / 3) = 42, fishka_second = mas_fishka_left[7] and fishka_drittel =
                    // mas_fishka_left[6]. The offsets need fishka_index of at least 102.
                    this.fishka_second = Pcntr.mas_fishka_left[this.fishka_index - 100 - 1];
                    this.fishka_drittel = Pcntr.mas_fishka_left[this.fishka_index - 100 - 2];
                    start_adress = 21 * ((this.fishka_index - 100 -2)/3);
                    index_next = start_adress;
                    if (Pcntr.Buf_Index[index_next] == 0)           // если клачка пуста - двигаемся дальше
                    {
                        // Walks right one cell at a time until column 20, where index % 21 is 20.
                        // Example: from 42, with 43 empty and 44 occupied, it stops at 43.
                        while (index_next % 21 != 20 && f_possible == 0)   // проверяем - около этой клетки есть шарики?
                        {
                            if (Pcntr.Buf_Index[index_next + 1] == 0)
                            {
                                index_next = index_next + 1;
                            }
                            else
                            {
                                f_possible = 1;
                            }
                        }

                        Pcntr.Buf_Index[index_next] = color_index;

                        switch (Pcntr.Buf_Index[index_next])
                        {
                            case 1:
                                Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, Pcntr.mas_sprite[1]);
                                break;
                            case 2: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, Pcntr.mas_sprite[2]);
                                break;
                            case 3: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, Pcntr.mas_sprite[3]);
                                break;
                            case 4: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, Pcntr.mas_sprite[4]);
                                break;
                            case 5: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, Pcntr.mas_sprite[5]);
                                break;
                            case 6: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, Pcntr.mas_sprite[6]);
                                break;
                            case 7: Pcntr.mas_fishka[index_next] = Instantiate(fishka_temp_01);
                                Pcntr.mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, Pcntr.mas_sprite[7]);
                                break;
                        }
                      
                        fishka_move = Pcntr.mas_fishka[index_next];
                        fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = ObjCtrlMinigame;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                        fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                        fishka_move.SetActive(true);
                        fishka_move.GetComponent<sc01_fishka_main_class>().fishka_number = index_next;
                        fishka_move.transform.position = new Vector3(Pcntr.Xpos_kletka[start_adress], Pcntr.Ypos_kletka[start_adress], Pcntr.mas_fishka[index_next].transform.position.z);
                        // The left edge passes false,true to FlyToPosition and uses direction 2.
                        fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(false, true, new Vector3(Pcntr.Xpos_kletka[index_next], Pcntr.Ypos_kletka[index_next], fishka_move.transform.position.z));
                        fishka_move.GetComponent<sc01_fishka_main_class>().f_to_center = 1;
                        fishka_move.GetComponent<sc01_fishka_main_class>().stop_index = index_next;
                        fishka_move.GetComponent<sc01_fishka_main_class>().direction = 2;
                        fishka_move.GetComponent<sc01_fishka_main_class>().color_index = color_index;


                        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                        this.gameObject.SetActive(false);
                        Pcntr.Buf_move[index_next] = 1;


                        Pcntr.sc01_end_move(this.gameObject);

                        ManagerSound.PlaySound("sc30mg3_box_fly_2");
                    }
                }
            }
            // Refreshed after every pass through the GUI check, including when hotControl is
            // nonzero or when an occupied entry cell fired nothing.
            TimeMDownFireOnce = Time.time;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if(f_move == 1)
        {
            // Example: with move_time 0.2 s and 0.1 s elapsed, koeff is 0.5, so the piece sits
            // halfway between pos_begin and pos_end.
            koeff = (Time.time - startMoveTime) / move_time;
            if (koeff < 1.0f)
            {
                pos_current_v3 = Vector3.Lerp(pos_begin, pos_end, koeff);
                // The position is local, so pos_begin and pos_end are in the parent's space.
                this.gameObject.transform.localPosition = pos_current_v3;
            }
            else
            {
                // On the last frame the piece snaps exactly to pos_end, so it cannot overshoot.
                pos_current_v3 = pos_end;
                this.gameObject.transform.localPosition = pos_current_v3;
                f_move = 0;
                if(f_est_collaider == 1)
                    this.gameObject.GetComponent<CircleCollider2D>().enabled = true;
                // Only one branch runs, checked in this order: a move to centre reports to
                // sc01_end_move, a change move counts down num_move_change, and otherwise a
                // regular side move counts down num_move.
                if (Pcntr.f_move_to_center == 1)
                {
                    Pcntr.sc01_end_move(this.gameObject);
                }
                else if (Pcntr.f_move_change == 1)
                {
                    // Each piece that finishes a change move decrements the shared counter, and
                    // the one that brings it to zero unlocks the mouse.
                    Pcntr.num_move_change--;
                    if (Pcntr.num_move_change == 0)
                    {
                        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                    }
                }
                else
                {
                    // When num_move reaches zero, side moves are marked finished. proverka_move
                    // runs here only if f_end_vzryv is already 1.
                    Pcntr.num_move--;
                    if (Pcntr.num_move == 0)
                    {
                        Pcntr.f_end_side_move = 1;
                        if(Pcntr.f_end_vzryv == 1 && Pcntr.f_end_side_move == 1)
                        {
                            Pcntr.proverka_move();
                        }

                    }
                }
            }
            // Runs on every frame while f_move is 1, including the frame on which the slide
            // finishes.
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(this.gameObject);
        }
    }
}
