/*
 * Moves a playing piece in local space at 13 units per second and reacts to 2D trigger contacts
 * with bonus objects by editing the minigame controller's board state. Start must run before any
 * contact, since it caches the controller and effect components and allocates the scratch arrays.
 * Contact handlers read and write the controller's cell values in Buf_Index, its place fields and
 * the pending counter num_new_balls, and launch light objects toward cells. When a move ends,
 * Update reports either a lone return to centre or one finished piece of a group move.
 */
using UnityEngine;


public class sc01_fishka_main_class : MonoBehaviour
{
    control_effect_clearit8_class Peffect;
    public int fishka_number; 
    public int color_index; // main color 
    private sc01_control_class Pcntr; 
    [HideInInspector]
    public GameObject ObjCtrlMinigame;  
    float dist;
    float koeff;
    public int f_move = 0;
    public Vector3 pos_begin;
    public Vector3 pos_end;
    private Vector3 pos_current_v3;
    float startMoveTime;
    float move_distance;
    float move_time;
    public int f_to_center = 0;
    public int stop_index;
    public int direction;
    
    public GameObject svet_temp;
    public GameObject svet_red_temp;
    public GameObject effect_obj;
    /// <summary>
    /// Holds up to four free neighbours of one cell (right, left, above, below) and is reused for
    /// every cell scanned.
    /// </summary>
    private int[] mas_previous;
    private int num_previous;
    private int previous_select;

    /// <summary>
    /// Distinct target cells chosen for one rassada contact, paired by index with mas_polet_color;
    /// at most 7 are ever chosen, so 10 slots suffice.
    /// </summary>
    private int[] mas_polet;
    private int[] mas_polet_color;
    private int num_polet;
    
    private void Start()
    {
        Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
        Peffect = effect_obj.GetComponent<control_effect_clearit8_class>();
        mas_previous = new int[4];
        mas_polet = new int[10];
        mas_polet_color = new int[10];
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.GetComponent<sc01_grib_class>() != null)
        {
            int n = 0;
            if (coll.gameObject.GetComponent<sc01_grib_class>().grib_type == 0)
            {
                Pcntr.f_sbili_grib = 1;
                    
                // Counts cells holding 1 to 5 among the first 208, skipping the bomba and kill
                // places, capped at 6: for example, 9 such cells give n = 6.
                int t = 0;
                for (t=0;t<=207;t++)
                {
                    if ((Pcntr.Buf_Index[t] > 0)&&(Pcntr.Buf_Index[t] <= 5)&&(Pcntr.bomba_place != t)&&(Pcntr.kill_place != t)) n++;
                }
                if (n >= 6) n = 6;
                    
                // Records whether a batch was already pending, so the mouse is locked only when
                // this contact starts the first one; with num_new_balls at 2 and n = 6 it becomes
                // 8 and no new lock is taken.
                int f_add_balls = 0;
                if (Pcntr.num_new_balls != 0) f_add_balls = 1;
                Pcntr.num_new_balls = Pcntr.num_new_balls + n;
                for (t=0;t<n;t++)
                {
                    // Each light picks a random cell among all 273 (0 to 272) that is occupied and
                    // is neither the kill nor the bomba place; several lights may pick the same
                    // cell.
                    int rnd_pl = Random.Range(0,273);
                    while ((Pcntr.Buf_Index[rnd_pl] == 0)||((rnd_pl == Pcntr.kill_place)||(rnd_pl == Pcntr.bomba_place)))
                    {
                         rnd_pl = Random.Range(0,273);
                    }
                    GameObject svet_obj = Instantiate(svet_temp);
                    svet_obj.transform.position = coll.gameObject.transform.position;
                    svet_obj.GetComponent<sc01_svet_class>().pos_begin = svet_obj.transform.position;
                    svet_obj.GetComponent<sc01_svet_class>().pos_end = new Vector3(Pcntr.Xpos_kletka[rnd_pl],Pcntr.Ypos_kletka[rnd_pl],180);
                    svet_obj.GetComponent<sc01_svet_class>().start_move();
                    svet_obj.GetComponent<sc01_svet_class>().new_place = rnd_pl;
                    
                    Peffect.ActivateSelectEffect2(new Vector3(svet_obj.transform.position.x,svet_obj.transform.position.y,0), new Vector3(Pcntr.Xpos_kletka[rnd_pl],Pcntr.Ypos_kletka[rnd_pl],0), 5);
                }
                if ((n != 0)&&(f_add_balls == 0))
                {
                    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
                }
                ManagerSound.PlaySound("light2", 2);
            }  
            if (coll.gameObject.GetComponent<sc01_grib_class>().grib_type == 1)
            {
                Pcntr.sc01_start_shooting(5);
            }   
            if (coll.gameObject.GetComponent<sc01_grib_class>().grib_type == 2)
            {
                Pcntr.sc01_start_shooting(1);
            }         
            // 300 lies beyond the 273 board cells, so no cell index in these loops matches
            // grib_place after the pickup.
            Pcntr.grib_place = 300;
            Pcntr.set_grib_est();
            // Every grib contact ends here, including types with no branch above: child 0 leaves
            // the scaling queue before the object is destroyed.
            ManagerPackOperation.RemoveFromQueueScalingPack(coll.gameObject.transform.GetChild(0).gameObject, false);
            Destroy(coll.gameObject);   
            
            
            
        }
        if (coll.gameObject.GetComponent<sc01_trezubec_class>() != null)
        {
           // Only type 0 sets the flag and prepares the controller; every type clears the place
           // and is destroyed.
           if (coll.gameObject.GetComponent<sc01_trezubec_class>().trezubec_type == 0)
           {
              Pcntr.f_sbili_trezubec = 1;
              Pcntr.sc01_prepare_trezubec();
           }
            Pcntr.trezubec_place = 300;
            Pcntr.set_trezubec_est();
            ManagerPackOperation.RemoveFromQueueScalingPack(coll.gameObject.transform.GetChild(0).gameObject, false);
            Destroy(coll.gameObject);             
        }
        if (coll.gameObject.GetComponent<sc01_rassada_class>() != null)
        {
            // Resetting the count first makes the controller's candidate list rebuild from scratch
            // on each contact.
            Pcntr.rassada_est = 0;
            Pcntr.num_for_rassada = 0;
            Pcntr.f_sbili_rassada = 1;
            int nn;
            for (nn=0;nn<=272;nn++)
            {
                // Each cell holding 1 to 8 offers at most one randomly picked free neighbour that
                // is none of the grib, kill, change or rassada places.
                if ((Pcntr.Buf_Index[nn] > 0)&&(Pcntr.Buf_Index[nn] <= 8))
                {
                    num_previous = 0;
                    int z = 0;
                    // The board has 21 cells per row: nn%21 == 20 is the last column and 0 the
                    // first, and stepping by 21 moves one row.
                    if ((((nn%21) != 20))&&(Pcntr.Buf_Index[nn+1] == 0)&&(((nn+1) != Pcntr.grib_place)&&((nn+1) != Pcntr.kill_place)&&((nn+1) != Pcntr.change_place)&&((nn+1) != Pcntr.rassada_place)))
                    {
                        mas_previous[num_previous] = nn+1;
                        num_previous++;
                        z = 1;
                    }
                    if ((((nn%21) != 0))&&(Pcntr.Buf_Index[nn-1] == 0)&&(((nn-1) != Pcntr.grib_place)&&((nn-1) != Pcntr.kill_place)&&((nn-1) != Pcntr.change_place)&&((nn-1) != Pcntr.rassada_place)))
                    {
                        mas_previous[num_previous] = nn-1;
                        num_previous++;
                        z = 1;
                    }
                    if ((nn >= 21)&&(Pcntr.Buf_Index[nn-21] == 0)&&(((nn-21) != Pcntr.grib_place)&&((nn-21) != Pcntr.kill_place)&&((nn-21) != Pcntr.change_place)&&((nn-21) != Pcntr.rassada_place)))
                    {
                        mas_previous[num_previous] = nn-21;
                        num_previous++;
                        z = 1;
                    }
                    if ((nn < 252)&&(Pcntr.Buf_Index[nn+21] == 0)&&(((nn+21) != Pcntr.grib_place)&&((nn+21) != Pcntr.kill_place)&&((nn+21) != Pcntr.change_place)&&((nn+21) != Pcntr.rassada_place)))
                    {
                        mas_previous[num_previous] = nn+21;
                        num_previous++;
                        z = 1;
                    }
                    if (z == 1)
                    {
                        // The same empty cell can be offered by several source cells, each entry
                        // carrying its own source's colour.
                        previous_select = Random.Range(0,num_previous);
                        Pcntr.mas_for_rassada[Pcntr.num_for_rassada] = mas_previous[previous_select];
                        Pcntr.mas_for_rassada_color[Pcntr.num_for_rassada] = Pcntr.Buf_Index[nn];
                        Pcntr.num_for_rassada++;
                    }
                }
            }
            int q;
            int nt;
            int nc;
            int num_for_polet;
            // More than 8 candidates gives 3 to 7 flights; otherwise the count runs from 1 to
            // num_for_rassada minus 1, because integer Random.Range excludes its upper bound, so 5
            // candidates give 1 to 4.
            if (Pcntr.num_for_rassada > 8)
            {
                num_for_polet = Random.Range(3,8);
            }
            else
            {
                num_for_polet = Random.Range(1,Pcntr.num_for_rassada);
            }
            num_polet = 0;
            int rand_select = 0;
            for (q=0;q < num_for_polet;q++)
            {
                if (!has_free_candidate()) break;
                nc = 0;
                // Redraws until the candidate's cell is not already chosen, so each flight targets
                // a different cell even when entries repeat one.
                while (nc == 0)
                {
                    nc = 1;
                    rand_select = Random.Range(0,Pcntr.num_for_rassada);
                    for (nt=0;nt<num_polet;nt++)
                    {
                        if (Pcntr.mas_for_rassada[rand_select] == mas_polet[nt])
                        {
                            nc = 0;
                        }
                    }
                }
                mas_polet[num_polet] = Pcntr.mas_for_rassada[rand_select];
                mas_polet_color[num_polet] = Pcntr.mas_for_rassada_color[rand_select];
                num_polet = num_polet+1;
            }
            
            int f_add_balls = 0;
            if (Pcntr.num_new_balls != 0) f_add_balls = 1;
            for (q=0;q < num_polet;q++)
            {
                Pcntr.num_new_balls = Pcntr.num_new_balls+1;
                GameObject svet_obj = Instantiate(svet_red_temp);
                svet_obj.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,180);
                svet_obj.GetComponent<sc01_svet_red_class>().pos_begin = svet_obj.transform.position;
                svet_obj.GetComponent<sc01_svet_red_class>().pos_end = new Vector3(Pcntr.Xpos_kletka[mas_polet[q]],Pcntr.Ypos_kletka[mas_polet[q]],180);
                svet_obj.GetComponent<sc01_svet_red_class>().start_move();
                int new_color = mas_polet_color[q];
                svet_obj.GetComponent<sc01_svet_red_class>().new_color = new_color;
                svet_obj.GetComponent<sc01_svet_red_class>().new_place = mas_polet[q];
                // The cell takes its new colour at launch, before the light arrives, so later
                // scans already treat it as occupied.
                Pcntr.Buf_Index[mas_polet[q]] = new_color;
                Color new_color_v4 = svet_obj.GetComponent<SpriteRenderer>().color;
                // Indices 1 to 4 set fixed tints (yellow, green, red, cyan); any other index keeps
                // the prefab's sprite colour.
                switch (new_color)
                {
                    case 1:
                        new_color_v4.r = 1;
                        new_color_v4.g = 1;
                        new_color_v4.b = 0;
                        break;
                    case 2:
                        new_color_v4.r = 0;
                        new_color_v4.g = 1;
                        new_color_v4.b = 0;
                        break;
                    case 3:
                        new_color_v4.r = 1;
                        new_color_v4.g = 0;
                        new_color_v4.b = 0;
                        break;
                    case 4:
                        new_color_v4.r = 0;
                        new_color_v4.g = 1;
                        new_color_v4.b = 1;
                        break;
                }   
                svet_obj.GetComponent<SpriteRenderer>().color = new_color_v4;
            }

            // Same rule as for grib type 0: lock only when this contact began the first pending
            // batch.
            if ((num_polet != 0)&&(f_add_balls == 0))
            {
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            }
            
             
            ManagerPackOperation.RemoveFromQueueScalingPack(coll.gameObject.transform.GetChild(0).gameObject, false);
            Destroy(coll.gameObject); 
            ManagerSound.PlaySound("shariki", 2);
        }  
        if (coll.gameObject.GetComponent<sc01_change_class>() != null)
        {
            // The swap object is parked at a fixed spot instead of being destroyed.
            coll.gameObject.transform.position = new Vector3(11,11,185);
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            start_change(); 
        }        
    }
 
    private bool has_free_candidate()
    {
        for (int i = 0; i < Pcntr.num_for_rassada; i++)
        {
            bool used = false;
            for (int j = 0; j < num_polet; j++)
            {
                if (Pcntr.mas_for_rassada[i] == mas_polet[j]) used = true;
            }
            if (!used) return true;
        }
        return false;
    }

    void start_change()
    {
        // Releases the full lock taken just before in the same call, then hands over to
        // change_processing.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        Pcntr.change_processing();
    }   
    public void start_move()
    {
        move_distance = Vector3.Distance(pos_begin , pos_end );
        // Speed is 13 units per second, so a 6.5-unit move takes 0.5 seconds; zero distance ends
        // the move on its first frame.
        move_time = move_distance / 13;
        startMoveTime = Time.time;
        f_move = 1;
    }
 
    void Update()
    {
        if (f_move == 1)
        {
            koeff = ((Time.time - startMoveTime) / move_time);
            if (koeff < 1)
            {
                pos_current_v3 = Vector3.Lerp(pos_begin, pos_end, koeff);
                gameObject.transform.localPosition = pos_current_v3;
            }
            else
            {
                pos_current_v3 = pos_end;
                gameObject.transform.localPosition = pos_current_v3;
                f_move = 0;
                // A return to centre reports on its own: it clears this piece's Buf_move entry and
                // calls sc01_control_complete.
                if (f_to_center == 1)
                {
                    f_to_center = 0;
                    Pcntr.Buf_move[fishka_number] = 0;
                    Pcntr.sc01_control_complete();
                }
                else
                {
                    // Otherwise this piece is one of num_move_fishka moving together; the last to
                    // finish sets new places and releases the mouse, so the counter must match the
                    // pieces started.
                    Pcntr.num_move_fishka = Pcntr.num_move_fishka-1;
                    if (Pcntr.num_move_fishka == 0)
                    {
                        Pcntr.set_new_places();
                        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
                    }
                }
                
            }
            // Runs on every frame while f_move is 1, including the frame where the move ends.
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(gameObject, false);
        }
    }
 
}
