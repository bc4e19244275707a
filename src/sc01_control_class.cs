/*
 * Runs one scene of a tile-clearing game on a 21-by-13 grid, stored as 273 cell codes in Buf_Index
 * and ringed by four banks of side tiles. Start works out the level number and starts
 * self-repeating Invoke chains that place bonus markers. sc01_start_level builds or restores the
 * field, and Update then reveals it one tile per frame. Each landing or finished batch of new
 * tiles calls sc01_control_complete, which finds a group of same-coloured tiles and passes it to
 * sc30mg3_1_blik to clear and score; this repeats until no group is left. sc30mg3_after_blik then
 * slides the tiles still in flight, and ControlFinishGamesc30mg3 turns an empty field into payout,
 * progress saving and the next level.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Derives from sceneTemplateClass and overrides its save, double-game, hint and menu hooks. All
/// game state lives in instance fields that are shared by the Invoke-driven generators, the group
/// search, the Update loop and the callbacks from the tile components. The order in which those
/// pieces run therefore decides what each of them sees.
/// </summary>
public class sc01_control_class : sceneTemplateClass
{
    /// <summary>
    /// Assigned in Awake and again in Start; used to read the main-menu save, save the game and
    /// leave the scene.
    /// </summary>
    private ManagerGlobaLFunc PMClobalFunc; //менеджер глобальных функций   
    public GameObject shade_trezubec;       //тень от трезубца
    //обе таблицы (цифра с кубиками) -----------------------
    public GameObject razryad_0;
    public GameObject razryad_1;
    public GameObject razryad_2;
    public GameObject razryad_3;
    public GameObject razryad_4;
    /// <summary>
    /// Holds the five digit objects razryad_0..4, which Start copies into slots 0 to 4. pokaz_small
    /// arranges them into a plus sign followed by up to four digits.
    /// </summary>
    private GameObject[] mas_digit;
    //-----------------------------------------------------------
    //картинка для кубиков в маленькой таблице------
    public Sprite sprite_small_0;
    public Sprite sprite_small_1;
    public Sprite sprite_small_2;
    public Sprite sprite_small_3;
    public Sprite sprite_small_4;
    public Sprite sprite_small_5;
    public Sprite sprite_small_6;
    public Sprite sprite_small_7;
    public Sprite sprite_small_8;
    public Sprite sprite_small_9;
    public Sprite sprite_small_plus;
    //картинка для кубиков в большой таблице
    public Sprite sprite_big_0;
    public Sprite sprite_big_1;
    public Sprite sprite_big_2;
    public Sprite sprite_big_3;
    public Sprite sprite_big_4;
    public Sprite sprite_big_5;
    public Sprite sprite_big_6;
    public Sprite sprite_big_7;
    public Sprite sprite_big_8;
    public Sprite sprite_big_9;
    public Sprite sprite_big_plus;
    //кубики обеих таблицах -----------------------
    private Sprite[] mas_small;
    /// <summary>
    /// mas_small and mas_big are filled in Start with the digits 0..9 in slots 0..9 and the plus
    /// sign in slot 10. pokaz_small draws only from mas_big, so a digit's value is its own slot
    /// index.
    /// </summary>
    private Sprite[] mas_big;
    //--------------------------------------------
    public GameObject number_small_temp;       //маленький  префаб для цифирок
    public GameObject number_big_temp;         //большой префаб для цифирок
    public GameObject fishka_temp_01;         //общ префаб для фишек
    //-------------эффект анимейтора для макс наборов----
    private control_effect_clearit8_class Peffect;
    /// <summary>
    /// Start fetches these three from init_obj, init_hard_obj and init_move_obj. Of the three, only
    /// Pinit is called here, to build a new field or restore a saved one.
    /// </summary>
    private sc01_init_class Pinit;            //инициализация мода начального
    private sc01_init_hard_class Pinit_hard;  //инициализация мода сложного
    private sc01_init_move_class Pinit_move;  //инициализация мода мув
    //-----------------------------------------------------------
    //----------------------------------------
    private void Awake()
    {
        //регистрируемся для выполнения дейсвий из главного менеджера if you wnt to do something must be here
        ManagerGlobaLFunc.RegisterSceneOnLoad(this);
        // Registration happens in Awake, so it comes before any Start in the scene. The manager
        // instance is cached here and again in Start.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
    }
    //--------стрелка прицела для стрельбы-------
    public GameObject cherta_horizont;
    /// <summary>
    /// These aiming objects, from cherta_horizont to shoot_lock4, belong to the shooting mode.
    /// sc01_start_shooting fades them in, and they are hidden again when the shots run out or the
    /// field empties.
    /// </summary>
    public GameObject cherta_vertikal;
    public GameObject text_ostalos_shoot;
    public GameObject trigger_shoot;
    public GameObject trigger_lock1;
    public GameObject trigger_lock2;
    public GameObject trigger_lock3;
    public GameObject trigger_lock4;
    public GameObject shoot_lock1;
    public GameObject shoot_lock2;
    public GameObject shoot_lock3;
    public GameObject shoot_lock4;

    //----------настройки и префабы для бонусов----    
    public Sprite grib_sprite;      //гриб для бонуса "съесть полосу"
    public Sprite kill_5;           //картинка убить цвет 5 
    public Sprite kill_1;           //картинка убить цвет 1 (розовый)
    /// <summary>
    /// bomba_sprite and molniya_sprite are swapped onto the single bomba_temp object. Which of the
    /// two is showing decides whether the marker acts as a bomb or as lightning.
    /// </summary>
    public Sprite bomba_sprite;     //бомба, можно убить sprite
    public Sprite molniya_sprite;   //молния, убивает строку по типу трезубца на два спрайта строки или столбца sprite
    public GameObject molniya_ver_temp; //тестовый префаб для отработки анимации молнии
    public GameObject molniya_hor_temp; //тестовый префаб для отработки анимации молнии
    /// <summary>
    /// Cached once in Start from bomba_sprite. In sc30mg3_1_blik, a marker sprite with an equal
    /// hash acts as a bomb, and any other sprite acts as lightning.
    /// </summary>
    private int hashcode_bomba_sprite;  //хэшкод спрайта для бомбы
    //-------------эффект света, если коллайдер обьекта включен то свет голубой в противном случае красный
    public GameObject svet_temp;
    /// <summary>
    /// svet_temp and svet_red_temp are handed to every new field tile together with effect_obj, so
    /// each tile component can spawn its own light effects.
    /// </summary>
    public GameObject svet_red_temp;
    //-------------объект который отрабатывает для стрельбы трезубцем основную эффектность
    public GameObject effect_obj;
    //добавляем обьекты с кода
    //префаб кнопки инитт так как инициатор перенести его в новый обьект не представляется возможным
    public GameObject init_obj;
    /// <summary>
    /// Scene objects that carry the three init components; Start reads their components and nothing
    /// else.
    /// </summary>
    public GameObject init_hard_obj;
    public GameObject init_move_obj;
    public GameObject text_menu;    //префаб текст меню что бы его добавить в менюс кая мы не можем его добавить в префаб очивки
    public GameObject vzryv_temp;   //префаб анимации взрыва для использования в бомбах
    public GameObject rassada_temp; //префаб рассады
    public GameObject color_kill_temp; //префаб рассады
    /// <summary>
    /// color_kill_temp, bomba_temp and change_temp are single scene objects and are never
    /// instantiated. A marker is moved onto its cell when placed. When removed, it is moved to the
    /// fixed spot outside the grid's coordinates that every removal uses.
    /// </summary>
    public GameObject bomba_temp; //префаб бомбы и молнии
    public GameObject grib_temp; //префаб гриба
    public GameObject trezubec_temp; //префаб трезубца
    public Sprite trezubec_sprite;   //спрайт трезубца на фишке
    //для сторон что бы создавлась рандомная каритнка и меняла спрайты
    public GameObject fishka_side_temp;
    //для основного поля настроенные фишки перешли в кубики
    public GameObject fishka_temp;
    //префаб обвеса под взрыв
    public GameObject crash_temp;
    //префаб картинки смены цвета
    public GameObject change_temp;
    //тени по углам
    public GameObject overlay_1;
    /// <summary>
    /// The four corner overlays fade out when a level's field is revealed and fade back in through
    /// after_double between levels.
    /// </summary>
    public GameObject overlay_2;
    public GameObject overlay_3;
    public GameObject overlay_4;
    //-------------------------------
    public GameObject info_begin;
    /// <summary>
    /// info_begin is the level banner. sc01_start_level fills digit_level_begin and shows the
    /// banner, and naher_begin hides it once the reveal has finished.
    /// </summary>
    public GameObject digit_level_begin;
    public GameObject text_level_begin;
    public GameObject digit_ostalos;
    public GameObject digit_lose;
    /// <summary>
    /// Shows count_to_next. trigger_next turns on, and the arrow sprite switches to next_normal,
    /// only when that count reaches 0.
    /// </summary>
    public GameObject digit_to_next;
    public GameObject trigger_next;
    public GameObject strelka_next;
    public Sprite next_gray;
    public Sprite next_normal;
    /// <summary>
    /// Incremented by sc01_move for each tile in the top row when the rows rise; set back to 0 only
    /// at the end of a level reveal in game_mode 2.
    /// </summary>
    private int count_lose;         //количество сгоревших
    /// <summary>
    /// Number of non-empty cells in game_mode 2, recounted after each rise, each settled check and
    /// each reveal.
    /// </summary>
    private int count_ostalos;      //количество остаков
    //поиск линии
    public int max_index;           // максимальное количество фишек с 1 цветом для определения линии
    //массивы с фишеками и их параметрами
    public GameObject[] mas_fishka;
    /// <summary>
    /// Created once by sc01_init_sides. Each bank is stored row by row: three tiles per row on the
    /// left and right, twenty-one per row on the top and bottom.
    /// </summary>
    public GameObject[] mas_fishka_left;
    public GameObject[] mas_fishka_right;
    public GameObject[] mas_fishka_up;
    public GameObject[] mas_fishka_down;
    /// <summary>
    /// Highlight objects for the columns and rows. Start creates 21 vertical and 13 horizontal
    /// ones, all hidden.
    /// </summary>
    public GameObject glow_ver;     //префаб подсветки строки и линии
    public GameObject[] mas_glow_ver;
    public GameObject glow_hor;
    public GameObject[] mas_glow_hor;
    //--------------------------------------------------
    private Sprite sprite_1;        //желтый
    private Sprite sprite_2;        //зеленый
    private Sprite sprite_3;        //красный
    private Sprite sprite_4;        //синий
    private Sprite sprite_5;        //фиолетовый
    private Sprite sprite_6;        //оранжевый
    private Sprite sprite_7;        //розовый
    /// <summary>
    /// kirpich goes into mas_sprite slot 9. Code 9 is the cell code that the bonus generators treat
    /// as neither empty nor a playable colour.
    /// </summary>
    public Sprite kirpich;            //пусто

    /// <summary>
    /// Slots 1..7 are refilled at each level start from one of the three shape sets, and slot 9
    /// holds kirpich. Slots 0 and 8 are never filled. A cell or side-tile colour code indexes this
    /// array directly.
    /// </summary>
    public Sprite[] mas_sprite;     //перемещен в инпект

    /// <summary>
    /// Cell codes for the field, with index = column + 21 * row. 0 means empty, 1..7 is a colour
    /// and 9 is the kirpich tile. Code 10 is the value sc01_control_complete looks for first; it
    /// clears such a cell together with its eight neighbours.
    /// </summary>
    public int[] Buf_Index;
    /// <summary>
    /// Cell centres are 0.4 apart. Column c sits at x = -4.0 + 0.4c and row r at y = 2.4 - 0.4r, so
    /// cell 44 (column 2, row 2) is at (-3.2, 1.6).
    /// </summary>
    public float[] Xpos_kletka;
    public float[] Ypos_kletka;
    //кубики и квадраты
    public Sprite sprite_1_kvadrat;
    /// <summary>
    /// Three interchangeable shape sets for the colours 1..7. sc01_start_level copies one whole set
    /// into mas_sprite.
    /// </summary>
    public Sprite sprite_2_kvadrat;
    public Sprite sprite_3_kvadrat;
    public Sprite sprite_4_kvadrat;
    public Sprite sprite_5_kvadrat;
    public Sprite sprite_6_kvadrat;
    public Sprite sprite_7_kvadrat;

    public Sprite sprite_1_krug;
    public Sprite sprite_2_krug;
    public Sprite sprite_3_krug;
    public Sprite sprite_4_krug;
    public Sprite sprite_5_krug;
    public Sprite sprite_6_krug;
    public Sprite sprite_7_krug;

    public Sprite sprite_1_shest;
    public Sprite sprite_2_shest;
    public Sprite sprite_3_shest;
    public Sprite sprite_4_shest;
    public Sprite sprite_5_shest;
    public Sprite sprite_6_shest;
    public Sprite sprite_7_shest;

    public Sprite[] mas_sprite_kvadrat;
    public Sprite[] mas_sprite_krug;
    public Sprite[] mas_sprite_shest;
    //--------------------------------гранцы экрана для инветов
    public GameObject BorderRightObj;
    /// <summary>
    /// Start moves both borders horizontally and places them further apart in wide-screen mode.
    /// </summary>
    public GameObject BorderLeftObj;
    //--------------------------------
    private float Sdvig;            //растояние от центра до фишки
    /// <summary>
    /// Home positions of the side tiles, filled once by sc01_init_sides. change_processing and
    /// sc01_end_move animate side tiles back to these slots.
    /// </summary>
    private float[] X_left;
    private float[] Y_left;
    private float[] X_right;
    private float[] Y_right;
    private float[] X_down;
    private float[] Y_down;
    private float[] X_up;
    private float[] Y_up;
    /// <summary>
    /// Number of colours in play. It starts at 2 and is set from MainMenuGlobClass.count_play_color
    /// in sc01_start_level. Every new side-tile colour is drawn from 1..max_color.
    /// </summary>
    public int max_color;           //максимальное количество используемых в игре цвета
    /// <summary>
    /// The stored level of the current colour-count mode plus that mode's offset plus, so that a
    /// single number runs across all modes.
    /// </summary>
    public int level;               //читается из глобального менеджера
    public int level_hard;          //читается из глобального менеджера
    public int level_move;          //читается из глобального менеджера
    public int game_mode;           //читается из глобального менеджера
    //----------------------------------------------------
    private int f_pokazivaem;       //флаг для отрисовки фишек
    private float TimeToGo;
    private int num_pokaz;
    public int f_move_to_center;    //флаг указывающий на то что фишка двигается в центр
    //переменные для поиска определения линии
    private int num_ident;
    private int num_neProvereno;
    private int est_ident;
    private int num_ne_provereno;
    /// <summary>
    /// Group search state for sc01_control_complete. Buf_ident holds the found cells (num_ident of
    /// them), and Buf_ne_provereno is a queue of found cells whose neighbours are still to be
    /// checked. Each array has one slot per cell, which is enough for a group covering the whole
    /// field.
    /// </summary>
    private int[] Buf_ident;
    private int[] Buf_neProvereno;
    private int[] Buf_ne_provereno;
    /// <summary>
    /// Holds 1 while a tile is flying toward that cell. The group search, marker placement and the
    /// mode-2 rise all skip such cells, and the collision callback sets the value back to 0.
    /// </summary>
    public int[] Buf_move;
    //************************************************
    public int num_new_balls;
    //-------------------------------------------
    public int grib_est;            //грибы есть
    //трезубец--------------------
    public int trezubec_est;        //флаг есть ли трезубец
    /// <summary>
    /// The *_est flags mark a bonus of that kind as out. Generators place a new one only while its
    /// flag is 0. ControlFinishGamesc30mg3 sets every flag to 1 when the field empties, so nothing
    /// spawns between levels.
    /// </summary>
    public int color_kill_est;      //флаг есть ли убивающая цвет
    /// <summary>
    /// Cell indexes of the bonus markers. 300 lies outside 0..272, so it marks a bonus as off the
    /// field and can never equal a real cell index.
    /// </summary>
    public int kill_place;          //индекс убивающей цвет
    public int bomba_place;         //индекс бомбы
    public int bomba_est;           //флаг есть ли 
    /// <summary>
    /// Set to 1 when the field empties and back to 0 when the next field is revealed. While it is
    /// 1, the 60-second resets of grib_est and trezubec_est do nothing.
    /// </summary>
    public int f_podgotovka;
    public int rassada_place10;
    public int rassada_place9;
    public int rassada_place8;
    public int rassada_place7;
    public int rassada_place6;
    public int rassada_place5;
    public int rassada_place4;
    public int rassada_place3;
    public int rassada_place2;
    public int rassada_place1;
    public int rassada_place;       //индекс бонуса рассада
    public int rassada_est;         //флаг есть или нет бонуса рассады
    public int change_place;        //индекс бонуса смен цветов
    public int change_est;          //флаг есть или нет бонуса смены цветов
    /// <summary>
    /// Start gives this array num_rassada_max slots and sets each one to 300.
    /// </summary>
    public int[] mas_rassada_place;
    public int grib_place;          //индекс гриба
    public int trezubec_place;      //индекс трезубца
    //------------------------------
    private int zvet;               //для запоминания цвета фишек, которые будут уничтожены при этом бонусе для некоторых эффектов
    /// <summary>
    /// Work colour used to tint each crash overlay in sc30mg3_1_blik.
    /// </summary>
    private Color temp_color;       //для подсветки в конце
    /// <summary>
    /// Set to 1 by change_processing. The next sc01_generate_change call clears it and waits the
    /// longer delay.
    /// </summary>
    private int f_change_complete;
    /// <summary>
    /// Starts at 10; sc01_start_level replaces any value of 5 or more with a random value from
    /// 1..5.
    /// </summary>
    public int num_rassada_max;     //макс сиид
    public int num_rassada;         //количество в текущий момент распущеных сеидов
    /// <summary>
    /// Becomes 1 once sc01_init_sides has created the side tiles; later calls only recolour the
    /// existing tiles.
    /// </summary>
    private int f_sgenerili_storony; //флаг для запрета начала игры при недоинициализации фишек
    //переменные для бомбы
    public int f_dop_popali;        //переменная для определения последнего взрыва
    /// <summary>
    /// Set to 3 by sc01_end_move for the three lane tiles it starts moving, and reset to 0 by
    /// sc01_move.
    /// </summary>
    public int num_move;            //переменная для обработки конца хождения фишек
    /// <summary>
    /// Upper index for the loops used in game_mode 2, set to 3000 in Start. Modes 0 and 1 loop over
    /// 0..272 instead.
    /// </summary>
    public int max_size;            //максимальный элемент быстродействия
    /// <summary>
    /// Counts the tiles sc01_move set moving. When none moved, set_new_places runs immediately.
    /// </summary>
    public int num_move_fishka;     //количество фишек, которые имеют 0.3 смайна при сгорании
    public int f_nado_dvigat;       //флаг переменная для определения , что нужно продолжить двигать строки после взрыва
    /// <summary>
    /// f_end_vzryv and f_end_side_move are 1 once clearing and side movement have finished. A
    /// mode-2 rise that f_nado_dvigat has requested runs only when these flags allow it and no tile
    /// is in flight.
    /// </summary>
    public int f_end_vzryv;         //переменная для определения окончания взрыва
    public int f_end_side_move;     //переменная для определения окончания двигания сторон для бомбы
    public int f_in_moving;         //переменная для определения идет ли сейчас двигание строки вверх конец после хлопка
    //--------------------------------
    public int f_shoot;             //флаг для стрельбы из пистолета
    /// <summary>
    /// Shots left in shooting mode. sc01_start_shooting sets it, and each hit on a coloured tile
    /// decrements it.
    /// </summary>
    public int digit_ostalos_shoot; //количество остатков для убивания

    //переменная для неправильность итт - мыши
    private Vector3 cur_mouse_pos;  //текущая позиция мыши для итт
    private Vector3 cur_ver_pos;    //текущая позиция подсветки линий для итт
    private Vector3 cur_hor_pos;    //текущая позиция подсветки строк для итт
    /// <summary>
    /// Cell index produced by sc23mg2_get_index from the last cursor position.
    /// </summary>
    private int cur_index;          //текущий индекс для локметода
    //для смещения по тайловой системе
    private int Xindex;
    private int Yindex;
    private int f_molniya;
    /// <summary>
    /// Lightning effect objects, destroyed by kill_molnii 1.5 s after they appear.
    /// </summary>
    GameObject part_molniya_hor;
    GameObject part_molniya_ver;
    public int f_letim;
    private int f_bomb;
    //для бонуса гриб (фланетсы с текущей позиции
    private int[] mas_direction_up;
    /// <summary>
    /// mas_direction_* are per-pass lists of flying tiles, grouped by travel direction and rebuilt
    /// by sc30mg3_after_blik; each has 100 slots.
    /// </summary>
    private int[] mas_direction_down;
    private int[] mas_direction_right;
    private int[] mas_direction_left;
    private int num_dir_up;
    private int num_dir_down;
    private int num_dir_right;
    private int num_dir_left;
    /// <summary>
    /// Work variables of sc30mg3_after_blik: the stop cell being searched, the replacement tile,
    /// and the tile it replaces.
    /// </summary>
    private int index_next;
    GameObject fishka_move;
    GameObject fishka_prev;
    //переменные для отработки смены цвета
    public int num_move_change;     //если отрабатывается смена цвета то тут будет записано количество задействованных в этом процессе обьектов
    /// <summary>
    /// Set while change_processing is animating side tiles; num_move_change holds how many of them
    /// are moving.
    /// </summary>
    public int f_move_change;       //флаг для запрещения двигать фишки когда отрабатывается смена цветов
    /// <summary>
    /// Tiles still to clear before the next-level trigger unlocks, recomputed at the end of each
    /// settled check.
    /// </summary>
    private int count_to_next;      //количество до следующего левел ап
    private int count_from_begin;   //количество на уровне с начала
    /// <summary>
    /// The clearing target fixed when a level's field is revealed, as a share of the tiles present
    /// at that point.
    /// </summary>
    private int count_to_next_init; //количество фишек на уровне с самого начала чтобы перейти на следующий уровень
    /// <summary>
    /// 0 until the first sc01_generate_change call of a level, which only reschedules itself.
    /// </summary>
    private int f_first_change_level;
    //для кнопки перехода на следующий уровень
    //для выпадения ровно по разу которые используются повторно
    public int f_sbili_trezubec;
    /// <summary>
    /// When one of the f_sbili_* flags is 1, the next call of that generator skips placing its
    /// bonus, clears the flag and reschedules.
    /// </summary>
    public int f_sbili_grib;
    public int f_sbili_rassada;
    //для отработки рассады
    public int[] mas_for_rassada;
    public int[] mas_for_rassada_color;
    public int num_for_rassada;
    /// <summary>
    /// The last seedling object created. ControlFinishGamesc30mg3 destroys it once 20 or fewer
    /// coloured tiles remain.
    /// </summary>
    GameObject rassada_global;
    //для бонуса трезубец, куда будет выстрел фишки фланетсов
    int plus;
    public int f_sound_sharik;
    /// <summary>
    /// Set to 1 when the field empties and the double game is enabled. konec_zalivki then offers
    /// the double instead of paying out the level win.
    /// </summary>
    private int time_to_double;
    /// <summary>
    /// 1 when the level ends through next_processing. The finish check then skips the payout wait
    /// and calls after_double directly.
    /// </summary>
    private int next_pressed;
    /// <summary>
    /// Makes only the first finished reveal register the collision listener, so later levels do not
    /// add it a second time.
    /// </summary>
    int f_nado_start_callback;
    public int[] buf_position;
    public int f_storona_trezubec;
    /// <summary>
    /// Reset by ubivaem_stroku, so that only the first end-of-flight event after a shot unlocks
    /// input and runs the finish check.
    /// </summary>
    int first_end_of_fly;
    int f_strela_shoot;
    /// <summary>
    /// Endpoints of a shot, chosen by ubivaem_stroku: the side tile the shot starts beside and the
    /// border object on the opposite side where it ends.
    /// </summary>
    GameObject last_obj;
    GameObject first_obj;
    public GameObject granica_up;
    public GameObject granica_down;
    public GameObject granica_left;
    public GameObject granica_right;
    Vector3 part_direction;
    Vector3 start_position;
    /// <summary>
    /// Set when the last tile of a new batch is created. LateUpdate then runs the group check once
    /// and clears the flag.
    /// </summary>
    int f_late_update;
    //---------переменные для смены картинки бомб и молнии при прозрачности
    private void Start()
    {
        // Builds lookup tables and places the borders, reads localized texts and the level number,
        // then either settles a pending double game or schedules sc01_start_level. It also starts
        // the Invoke chains of the bonus generators. Start runs once per scene, so every
        // multiplier applied here is applied only once.
        buf_position = new int[8];
        f_nado_start_callback = 0;
        time_to_double = 0;
        PMClobalFunc.ShowUserControls(false, false, false, false);

        mas_small = new Sprite[11];
        mas_big = new Sprite[11];
        //------------цифры в малых и больших таблицах--------
        mas_digit = new GameObject[6];
        mas_digit[0] = razryad_0;
        mas_digit[1] = razryad_1;
        mas_digit[2] = razryad_2;
        mas_digit[3] = razryad_3;
        mas_digit[4] = razryad_4;

        mas_small[0] = sprite_small_0;
        mas_small[1] = sprite_small_1;
        mas_small[2] = sprite_small_2;
        mas_small[3] = sprite_small_3;
        mas_small[4] = sprite_small_4;
        mas_small[5] = sprite_small_5;
        mas_small[6] = sprite_small_6;
        mas_small[7] = sprite_small_7;
        mas_small[8] = sprite_small_8;
        mas_small[9] = sprite_small_9;
        mas_small[10] = sprite_small_plus;

        mas_big[0] = sprite_big_0;
        mas_big[1] = sprite_big_1;
        mas_big[2] = sprite_big_2;
        mas_big[3] = sprite_big_3;
        mas_big[4] = sprite_big_4;
        mas_big[5] = sprite_big_5;
        mas_big[6] = sprite_big_6;
        mas_big[7] = sprite_big_7;
        mas_big[8] = sprite_big_8;
        mas_big[9] = sprite_big_9;
        mas_big[10] = sprite_big_plus;
        //-------------------настройки бонуса
        f_first_change_level = 0;
        f_sbili_grib = 0;
        f_sbili_trezubec = 0;
        f_sbili_rassada = 0;
        trigger_next.SetActive(false);
        digit_to_next.SetActive(false);
        strelka_next.GetComponent<SpriteRenderer>().sprite = next_gray;
        // Hashing the sprite once lets sc30mg3_1_blik tell the bomb from the lightning by
        // comparing only the marker's current sprite.
        hashcode_bomba_sprite = bomba_sprite.GetHashCode();
        //-------------------------
        f_molniya = 0;
        f_end_side_move = 1;            //нет движения
        f_end_vzryv = 1;                //взрыв закку
        f_nado_dvigat = 0;              //фаг двигатья потом побордки
        f_podgotovka = 0;               //подготовка к бомбе
        f_dop_popali = 0;               //фаг доп отчета очков
        //настройки бонусов---------------------------
        kill_place = 300;   //точка где лежит сейчас на первые 200 отсчитываются стандартно 
        bomba_place = 300;
        grib_place = 300;
        trezubec_place = 300;
        //настройки рассады
        num_rassada_max = 10; //всего
        num_rassada = 0;        //останется на следующий уровень
        //--------------------------------
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        string str;
        int i, i1;
        //сдвигаем для диалоговых окошек шибко левела
        if (!ManagerGlobaLFunc.WideScreenMode)
        {
            // The borders go to x = 4.16 and -6.08. In wide-screen mode each moves a further 1.71
            // outward, to 5.87 and -7.79.
            Vector3 tem_pos;
            tem_pos = BorderRightObj.transform.position;
            tem_pos.x = 2.3f + 1.86f;
            BorderRightObj.transform.position = tem_pos;
            tem_pos = BorderLeftObj.transform.position;
            tem_pos.x = -2.3f - 3.78f;
            BorderLeftObj.transform.position = tem_pos;
        }
        else
        {
            Vector3 tem_pos;
            tem_pos = BorderRightObj.transform.position;
            tem_pos.x = 2.3f + 1.86f + 1.71f;
            BorderRightObj.transform.position = tem_pos;
            tem_pos = BorderLeftObj.transform.position;
            tem_pos.x = -2.3f - 3.78f - 1.71f;
            BorderLeftObj.transform.position = tem_pos;
        }
        //-----------------------------------------------------

        if (UserDefinedClass.PStrSave_scene_main_menu == null)
        { // в этом случаеpopup mode (режим существует для старта данной сцены через панель развертки в Inspector (instance save пока еще не инициализирован или является Empty)
            // With no main-menu save in memory, it is loaded from the manager; the level and
            // side-tile restores below read from it.
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu");
        }
        //генерируем общие объекты для всех модификаций
        Peffect = effect_obj.GetComponent<control_effect_clearit8_class>();
        Pinit = init_obj.GetComponent<sc01_init_class>();
        Pinit_hard = init_hard_obj.GetComponent<sc01_init_hard_class>();
        Pinit_move = init_move_obj.GetComponent<sc01_init_move_class>();

        //-----------------------------------------    
        f_move_to_center = 0;
        // Localized banner text. If the read fails, the banner is left empty.
        xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_level");
        if (xml_processing.GetLastXmlOperState())
        {
            str = xml_processing.GetXmlAttrValue("text");
        } else {
            str = "";
        }
        text_level_begin.GetComponent<TextMesh>().text = str;
        //----------------------
        mas_for_rassada = new int[272]; //массив для рассады индексов
        mas_for_rassada_color = new int[272];   //массив для цветов

        //массивы для гриба-------------------
        mas_direction_up  = new int[100];
        mas_direction_down = new int[100];
        mas_direction_right = new int[100];
        mas_direction_left = new int[100];

        num_dir_up = 0;
        num_dir_down = 0;
        num_dir_right = 0;
        num_dir_left = 0;
        //---------------------------------------

        Buf_ident = new int[273];
        Buf_neProvereno = new int[273];
        Buf_ne_provereno = new int[273];
        Buf_move = new int[273];
        //---------------------
        //выключаем цифры
        for( i1 = 0; i1 <= 4; i1++)
        {
            mas_digit[i1].SetActive(false);
        }
        //-------------создаем массивы со спрайтами и координатами--------
        mas_sprite_kvadrat = new Sprite[10];
        mas_sprite_kvadrat[1] = sprite_1_kvadrat;
        mas_sprite_kvadrat[2] = sprite_3_kvadrat;
        mas_sprite_kvadrat[3] = sprite_2_kvadrat;
        mas_sprite_kvadrat[4] = sprite_4_kvadrat;
        mas_sprite_kvadrat[5] = sprite_5_kvadrat;
        mas_sprite_kvadrat[6] = sprite_6_kvadrat;
        mas_sprite_kvadrat[7] = sprite_7_kvadrat;

        mas_sprite_krug = new Sprite[10];
        mas_sprite_krug[1] = sprite_1_krug;
        mas_sprite_krug[2] = sprite_3_krug;
        mas_sprite_krug[3] = sprite_2_krug;
        mas_sprite_krug[4] = sprite_4_krug;
        mas_sprite_krug[5] = sprite_5_krug;
        mas_sprite_krug[6] = sprite_6_krug;
        mas_sprite_krug[7] = sprite_7_krug;

        mas_sprite_shest = new Sprite[10];
        mas_sprite_shest[1] = sprite_1_shest;
        mas_sprite_shest[2] = sprite_3_shest;
        mas_sprite_shest[3] = sprite_2_shest;
        mas_sprite_shest[4] = sprite_4_shest;
        mas_sprite_shest[5] = sprite_5_shest;
        mas_sprite_shest[6] = sprite_6_shest;
        mas_sprite_shest[7] = sprite_7_shest;

        // Only slot 9 is fixed here; slots 1..7 are filled at each level start.
        mas_sprite = new Sprite[10];
        mas_sprite[9] = kirpich;

        Sdvig = 0.4f;
        // A provisional value; sc01_start_level replaces it with the chosen colour count before
        // any side tile is coloured.
        max_color = 2;
        game_mode = ManagerGlobaLFunc.PStrCurThrowScenes.game_mode;
        max_size = 3000;
        // Only game_mode 0 and 1 allocate the 273-cell arrays and grid coordinates here.
        if ((game_mode == 0) || (game_mode == 1))
        {
            Buf_Index = new int[273];
            Xpos_kletka = new float[273];
            Ypos_kletka = new float[273];
            mas_fishka = new GameObject[273];
            //инициализируем координаты расположения фишек
            Xpos_kletka[0] = -4.0f;
            Ypos_kletka[0] = 2.4f;
            i = 0; i1 = 0;
            // Filled row by row: row i, column i1 goes to index i1 + 21i. For example, row 1,
            // column 0 is index 21 at (-4.0, 2.0).
            for (i = 0; i <= 12; i++)
            {
                for (i1 = 0; i1 <= 20; i1++)
                {
                    Xpos_kletka[i1 + i * 21] = Xpos_kletka[0] + i1 * Sdvig;
                    Ypos_kletka[i1 + i * 21] = Ypos_kletka[0] - i * Sdvig;
                }
            }
            fishka_temp.SetActive(false);
            digit_ostalos.SetActive(false);
            digit_lose.SetActive(false);
        }

        overlay_1.SetActive(true);
        overlay_2.SetActive(true);
        overlay_3.SetActive(true);
        overlay_4.SetActive(true);

        plus = 0;
        // plus is the offset that gives each colour count its own level range: 0, 40, 120, 160,
        // 175 and 185 for 2..7 colours. Each offset is the sum of the last level numbers of the
        // modes before it (40, 80, 40, 15 and 10). For example, with 4 colours and a stored
        // level_4 of 3, level becomes 123 and the banner shows 3.
        switch (MainMenuGlobClass.count_play_color)
        {                // режимы игры: цветов 2   3  4   5    6    7
            case 2: plus = 0; break; //сложности:       40  80 40  15   10   5
            case 3: plus = 40; break; //                  40  40 40  15   10   5
            case 4: plus = 120; break; //                 40  40 40  40   40   20  
            case 5: plus = 160; break; //                 20  40 40  50   50   50
            case 6: plus = 175; break; //                 15  25 30  40   50   50
            case 7: plus = 185; break; //                 10  15 20  35   40   50
        }

        // When is_level_menu is 0, the stored level of the current colour count is continued. A
        // non-zero value is used directly as the already-offset level.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu == 0)
        {
            if (MainMenuGlobClass.count_play_color == 2)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_2;
            if (MainMenuGlobClass.count_play_color == 3)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_3;
            if (MainMenuGlobClass.count_play_color == 4)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_4;
            if (MainMenuGlobClass.count_play_color == 5)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_5;
            if (MainMenuGlobClass.count_play_color == 6)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_6;
            if (MainMenuGlobClass.count_play_color == 7)
                level = ManagerGlobaLFunc.PStrCurThrowScenes.level_7;

            level = level + plus;
        }
        else
        {
            level = ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu;
        }
        // The per-mode level is stored back as level - plus, so a level taken from is_level_menu
        // also becomes the mode's current level.
        if (MainMenuGlobClass.count_play_color == 2)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_2 = level - plus;
        if (MainMenuGlobClass.count_play_color == 3)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_3 = level - plus;
        if (MainMenuGlobClass.count_play_color == 4)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_4 = level - plus;
        if (MainMenuGlobClass.count_play_color == 5)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_5 = level - plus;
        if (MainMenuGlobClass.count_play_color == 6)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_6 = level - plus;
        if (MainMenuGlobClass.count_play_color == 7)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_7 = level - plus;

        // When doubleWin is non-zero, the level win is zeroed, the doubled amount flows into the
        // total, and after_double moves on without replaying the level. When b_in_double_game is
        // set, any level win flows in first and after_double follows the same way. In every other
        // case input is locked and the level starts 1 s later.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin != 0)
        {
            ManagerMoneyControl.SetLevelWinValue(0);
            ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, En_SourceMoneyFlow.total, null, null);
            after_double();
        } else {
            if(ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
            {
                if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
                { //если были заработанные деньги в игре - залить их
                    ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
                }
                after_double();
            } else {
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                Invoke("sc01_start_level", 1.0f);
            }
        }
        // cost starts at 3 and is scaled by the colour count, giving 3, 6, 9, 12, 15 or 18 for
        // 2..7 colours.
        if (MainMenuGlobClass.count_play_color == 2)
            cost = cost;
        if (MainMenuGlobClass.count_play_color == 3)
            cost = cost * 2;
        if (MainMenuGlobClass.count_play_color == 4)
            cost = cost * 3;
        if (MainMenuGlobClass.count_play_color == 5)
            cost = cost * 4;
        if (MainMenuGlobClass.count_play_color == 6)
            cost = cost * 5;
        if (MainMenuGlobClass.count_play_color == 7)
            cost = cost * 6;

        mas_rassada_place = new int[num_rassada_max];
        i = 0;
        for( i = 0; i < num_rassada_max; i++)
        {
            mas_rassada_place[i] = 300;
        }
        //регистрируем подписчиков события
        trezubec_est = 0;
        // Bonus chains start only in game_mode 0 and 1. The mushroom chain always starts there;
        // the colour kill/bomb, seedling and trident chains start only with 4 or fewer colours.
        // The colour-shuffle chain below runs in every mode.
        if ((game_mode == 0) || (game_mode == 1))
        {
            // The bomb and colour-kill markers are queued for a pulsing animation.
            ManagerPackOperation.QueuePulseSprite(bomba_temp, 1.0f, 1f, 1f, 0.5f);
            ManagerPackOperation.QueuePulseSprite(color_kill_temp, 1.0f, 1f, 1f, 0.5f);
            if (MainMenuGlobClass.count_play_color <= 4)
            {
                Invoke("sc01_generate_grib", Random.Range(25.0f, 27.0f));
            }
            else
            {
                Invoke("sc01_generate_grib", Random.Range(40.0f, 50.0f));
            }
            grib_est = 0;

            trezubec_est = 0;

            color_kill_est = 0;
            bomba_est = 0;
            if (MainMenuGlobClass.count_play_color <= 4)
            {
                Invoke("sc01_generate_kill_or_bomba", 21.0f);
                Invoke("sc01_generate_rassada", Random.Range(15.0f, 19.0f));
                Invoke("sc01_generate_trezubec", Random.Range(55.0f, 65.0f));
                rassada_est = 0;
            }
        }
        // Each generator reschedules itself with Invoke at the end of every call, so this single
        // Invoke keeps the chain running for the whole scene.
        Invoke("sc01_generate_change", Random.Range(10.0f, 20.0f)); //сдвиг смены цветов
        //------------------------
        xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_menu_main");
        if (xml_processing.GetLastXmlOperState())
        {
            str = xml_processing.GetXmlAttrValue("text");
        } else {
            str = "";
        }
        text_menu.GetComponent<TextMesh>().text = str;
        //--------------------
        if (MainMenuGlobClass.count_play_color > 4)
        {
            // With more than 4 colours, later mushroom attempts wait 90..119 s instead of 40..44
            // s; Random.Range with int arguments excludes its upper bound.
            time_grib_min = 90;
            time_grib_max = 120;
        }

        //--инициализация подсветки
        mas_glow_ver = new GameObject[21];
        mas_glow_hor = new GameObject[13];

        i = 0;
        for (i = 0; i <= 20; i++)
        {
            mas_glow_ver[i] = Instantiate(glow_ver);
            mas_glow_ver[i].transform.position = new Vector3(Xpos_kletka[i], 0.0f, 188.0f);
            mas_glow_ver[i].SetActive(false);
        }
        i = 0;
        for (i = 0; i <= 12; i++)
        {
            mas_glow_hor[i] = Instantiate(glow_hor);
            mas_glow_hor[i].transform.position = new Vector3(0.0f, Ypos_kletka[i * 21], 188.0f);
            mas_glow_hor[i].SetActive(false);
        }
        //---------------
        control_effect_clearit8_class.EventLastShotFly.AddListener(end_of_fly);
        control_effect_clearit8_class.EventItemDestroyedByShot.AddListener(kill_of_fly);
    }
    /// <summary>
    /// Runs when a trident shot's flight ends. Only the first event after ubivaem_stroku has reset
    /// first_end_of_fly takes effect: it unlocks input and checks whether the field is now empty.
    /// </summary>
    private void end_of_fly(int dir_shot)
    {
        if(first_end_of_fly == 0)
        {
            first_end_of_fly = 1;
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            f_strela_shoot = 0;
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            ControlFinishGamesc30mg3();
        }
    }
    /// <summary>
    /// Called for each tile a shot destroys. It frees the tile's cell and parks the bomb or
    /// colour-kill marker if it sat there, so a later group search cannot trigger a marker over an
    /// empty cell.
    /// </summary>
    private void kill_of_fly(GameObject trans_obj)
    {
        int temp_num = trans_obj.GetComponent<sc01_fishka_main_class>().fishka_number;
        Buf_Index[temp_num] = 0;
        if(bomba_place == temp_num)
        {
            bomba_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
            bomba_place = 300;
        }
        if(kill_place == temp_num)
        {
            color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
            kill_place = 300;
        }
        // play sound
        ManagerSound.PlaySound("ExplosionShock2", 2);
    }
    /// <summary>
    /// Places 24 type-2 mushroom objects at fixed cells, using the kill_1 sprite, each growing from
    /// 0.1 scale to full size. Each one is given the current grib_place rather than its own cell
    /// index.
    /// </summary>
    void start_test()
    {
        int i;
        int[] mas_grib = new int[100];
        mas_grib[0] = 1; mas_grib[1] = 12; mas_grib[2] = 16; mas_grib[3] = 30; mas_grib[4] = 37; mas_grib[5] = 45; mas_grib[6] = 50;
        mas_grib[7] = 62; mas_grib[8] = 69; mas_grib[9] = 79; mas_grib[10] = 81; mas_grib[11] = 84; mas_grib[12] = 104; mas_grib[13] = 108;
        mas_grib[14] = 122; mas_grib[15] = 134; mas_grib[16] = 141; mas_grib[17] = 151; mas_grib[18] = 159; mas_grib[19] = 171; mas_grib[20] = 176;
        mas_grib[21] = 185; mas_grib[22] = 195; mas_grib[23] = 198;
        for (i = 0; i <= 23; i++)
        {
            GameObject temp_grib;
            temp_grib = Instantiate(grib_temp);
            temp_grib.tag = "Minigame_fishka";
            temp_grib.GetComponent<sc01_grib_class>().grib_place = grib_place;
            temp_grib.GetComponent<sc01_grib_class>().grib_type = 2;
            temp_grib.transform.GetChild(0).gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 1.0f);
            temp_grib.transform.position = new Vector3(Xpos_kletka[mas_grib[i] ], Ypos_kletka[mas_grib[i] ], 185.0f);
            temp_grib.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = kill_1;
            ManagerPackOperation.QueueScaleSprite(temp_grib.transform.GetChild(0).gameObject, 1.0f);
        }
    }
    ////--------------ДАЛЬШЕ ОСНОВНЫЕ ИНИЦИАЛИЗАТОРЫ------------------
    void start_callback()
    { // выполняется спустя 0,1 сек после появления плиток сторон
        // Subscribes fishka_call_back to the physics collision event. Update calls this only once
        // per scene, guarded by f_nado_start_callback, so the listener is never added twice.
        physics_ball_control_class.EventOnCollission.AddListener(fishka_call_back);                               //регистрация события столкновения
    }
    //-------------------------------------------------
    //возвращение обьектной реакции на столкновение
    public void fishka_call_back(GameObject gobj)
    {
        // When a flying tile reports a collision, it stops its move and its cell leaves the
        // in-flight state. The group check then runs again, because the landing may have formed a
        // new group.
        gobj.GetComponent<sc01_fishka_main_class>().f_to_center = 0;
        gobj.GetComponent<sc01_fishka_main_class>().direction = 0;
        Buf_move[gobj.GetComponent<sc01_fishka_main_class>().fishka_number] = 0;
        sc01_control_complete();
    }
    /// <summary>
    /// Every time_color_kill seconds (10 by default), places either the bomb/lightning marker or
    /// the colour-kill marker on a random cell coded 1..5 that is not in flight. bomba_est and
    /// color_kill_est stay 0 while a marker waits untouched, so such a marker is moved to a new
    /// cell on each pass.
    /// </summary>
    private void sc01_generate_kill_or_bomba()
    {
        int i;
        // Fewer than three idle, non-empty cells that are not code 9 means no marker is placed
        // this time.
        int num_not_null = 0;
        for (i = 0; i <= 272; i++)
        {
            if ((Buf_Index[i] != 9) && (Buf_Index[i] != 0) && (Buf_move[i]  == 0))
            {
                num_not_null++;
            }
        }
        if (num_not_null < 3)
        { // если нет непустых клеток то ни чего не делать
            Invoke("sc01_generate_kill_or_bomba", time_color_kill);
            return;
        }
        // No marker is placed while shooting mode is active.
        if (f_shoot == 1)
        { //если стреляют то не генерим
            Invoke("sc01_generate_kill_or_bomba", time_color_kill);
            return;
        }
        //------------------------------------------
        if(num_new_balls == 0)
        { //если нет фишек которые сейчас вылетают с -1
            int rand;
            // Random.Range(0, 10) gives 0..9. Values 1..9 choose bomb or lightning (1..4 bomb,
            // 5..9 lightning); 0 chooses the colour kill unless it is barred below.
            rand = Random.Range(0, 10);
            if (rand != 0) { //не 1 т.к. это для убивающего шара инитт
                //выбираем что нужно генерить убиЮху
                if (bomba_est == 0)
                {
                    bomba_place = Random.Range(0, 273);
                    // Draws cells until one holds a colour 1..5, is not the colour-kill cell and
                    // is not in flight.
                    while ((Buf_Index[bomba_place] < 1) || (Buf_Index[bomba_place] > 5 ) ||  (bomba_place == kill_place) || (Buf_move[bomba_place]  == 1)) //рендомим пока в пупк не попадем
                    {
                        bomba_place = Random.Range(0, 273);
                    }
                    if (rand <= 4)
                    {
                        bomba_temp.GetComponent<SpriteRenderer>().sprite = bomba_sprite;
                    }
                    else
                    {
                        f_molniya = 1;
                        bomba_temp.GetComponent<SpriteRenderer>().sprite = molniya_sprite;
                    }
                    bomba_temp.transform.position = new Vector3(Xpos_kletka[bomba_place], Ypos_kletka[bomba_place], 184.0f);
                    //чтоб не было одновременно и колор кил и бомбой
                    kill_place = 300;
                    color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                }
            }
            else
            {
                //если максимальное количество цветов = 2 то убиюха запрещена удаляем ее на будущее
                //убираем его с игрового поля чтобы запрет убиюхи не запрещал в том числе и бомбу
                if ((max_color == 2) || (level == 44 ) || (level == 46) || (level == 47) || (level == 56) || (level == 57) || (level == 61) || (level == 62) || (level == 68) || (level == 69) || (level == 73) || (level == 76) || (level == 78) || (level == 80) || (level == 81) || (level == 85) || (level == 88) || (level == 89) || (level == 104) || (level == 106) || (level == 114) || (level == 120) || (level == 125) || (level == 126) || (level == 128) || (level == 132) || (level == 135) ||  (level == 141) || (level == 146) || (level == 154) || (level == 155))
                {
                    // With 2 colours, or on the listed levels, the colour kill is replaced by the
                    // bomb path. rand is 0 in this branch, so the bomb sprite is always chosen.
                    if (bomba_est == 0)
                    {
                        bomba_place = Random.Range(0, 273);
                        while ((Buf_Index[bomba_place] < 1) || (Buf_Index[bomba_place] > 5) || (bomba_place == kill_place) || (Buf_move[bomba_place]  == 1)) //рендомим пока в пупк не попадем
                        {
                            bomba_place = Random.Range(0, 273);
                        }
                        if (rand <= 4)
                        {
                            bomba_temp.GetComponent<SpriteRenderer>().sprite = bomba_sprite;
                        }
                        else
                        {
                            f_molniya = 1;
                            bomba_temp.GetComponent<SpriteRenderer>().sprite = molniya_sprite;
                        }
                        bomba_temp.transform.position = new Vector3(Xpos_kletka[bomba_place], Ypos_kletka[bomba_place], 184.0f);
                        //чтоб не было одновременно и колор кил и бомбой
                        kill_place = 300;
                        color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                    }
                }
                else {
                    if (color_kill_est == 0)
                    {
                        // The same cell rule as for the bomb, so the colour kill never lands on
                        // the bomb's cell; placing one marker parks the other.
                        kill_place = Random.Range(0, 273);
                        while ((Buf_Index[kill_place] < 1) || (Buf_Index[kill_place] > 5) || (bomba_place == kill_place) || (Buf_move[kill_place]  == 1)) //рендомим пока в пупк не попадем
                        {
                            kill_place = Random.Range(0, 273);
                        }
                        //чтоб не было одновременно и колор кил и бомбой
                        bomba_place = 300;
                        bomba_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                        color_kill_temp.transform.position = new Vector3(Xpos_kletka[kill_place], Ypos_kletka[kill_place], 184.0f);
                    }
                }
            }
        }
        // перегенериваем для паузы в зависимости от уровня - задается в инициализе уровня
        Invoke("sc01_generate_kill_or_bomba", time_color_kill);
    }
    //убирание грибов
    public void set_grib_est()
    {
        // Schedules a check 60 s later. That check clears grib_est only if no level change is
        // being prepared and no mushroom is on the field (grib_place 300).
        Invoke("zeroing_set_grib", 60.0f);
    }
    //обнуление
    private void zeroing_set_grib()
    {
        if ((f_podgotovka == 0) && (grib_place == 300))
        {
            grib_est = 0;
        }
    }
    //-------------------- рассада убераем
    public void set_trezubec_est()
    {
        // Same delayed reset for trezubec_est, which requires trezubec_place to be 300.
        Invoke("zeroing_set_trezubec", 60.0f);
    }
    //обнуление флага
    private void zeroing_set_trezubec()
    {
        if ((f_podgotovka == 0) && (trezubec_place == 300))
        {
            trezubec_est = 0;
        }
    }
    //-------------------- генерация трезубца
    private void sc01_generate_trezubec()
    {
        // Places one trident object on a random empty cell, drawn first from 17..189 and then, on
        // retries, from 0..271. It avoids the seedling and colour-shuffle cells. While a trident
        // is out, the call only clears the flag once trezubec_place has returned to 300. The
        // method reschedules every 55..64 s, or every 120..129 s with more than 4 colours.
        int i;
        int num_not_null = 0;
        if (trezubec_est == 0)
        {
            //проверяем есть ли трезубец на экране
            trezubec_est = 1;
            //проверяем может ли появится трезубец - если нет становимся на повтор 
            for (i = 0; i <= 272; i++)
            {
                if ((Buf_Index[i] != 0) && (Buf_Index[i] != 9))     //не пустая и не сломанная
                {
                    num_not_null++;
                }
            }
            trezubec_place = Random.Range(17, 190);
            int f_est_to_bad = 0;
            if (trezubec_place == rassada_place)
                f_est_to_bad = 1;
            if (trezubec_place == change_place)
                f_est_to_bad = 1;
            // The loop requires an empty cell (code 0); occupied cells, the seedling cell and the
            // shuffle cell are drawn again.
            while (((Buf_Index[trezubec_place] != 0) || (f_est_to_bad == 1) )) //рендомим пока в пупк не попадем
            {
                f_est_to_bad = 0;
                trezubec_place = Random.Range(0, 272);
                if (trezubec_place == rassada_place)
                    f_est_to_bad = 1;
                if (trezubec_place == change_place)
                    f_est_to_bad = 1;
            }
            GameObject temp_trezubec;
            temp_trezubec = Instantiate(trezubec_temp);
            temp_trezubec.tag = "Minigame_fishka";
            temp_trezubec.GetComponent<sc01_trezubec_class>().trezubec_place = trezubec_place;
            // The child sprite starts at 0.1 scale and is queued to grow to 1.
            temp_trezubec.transform.GetChild(0).gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 1.0f);
            temp_trezubec.transform.position = new Vector3(Xpos_kletka[trezubec_place], Ypos_kletka[trezubec_place], 185.0f);
            ManagerPackOperation.QueueScaleSprite(temp_trezubec.transform.GetChild(0).gameObject, 1.0f);
        }
        else
        {
            if (trezubec_place == 300)
            { //если трезубца на поле нет - обнуление
                trezubec_est = 0;
            }
        }
        if(MainMenuGlobClass.count_play_color <= 4)
        {
            //перегенериваем бонус грибка, потом надо будет устанавливать
            Invoke("sc01_generate_trezubec", Random.Range(55, 65));
        }
        else
        {
            Invoke("sc01_generate_trezubec", Random.Range(120, 130));
        }
    }
    //-------------------- генерация гриба
    private void sc01_generate_grib()
    {
        // Places a mushroom of type 0, 1 or 2 on a random empty cell, avoiding the trident,
        // seedling and shuffle cells. A set f_sbili_grib skips one attempt. Otherwise, while a
        // mushroom is out, the call only clears grib_est once grib_place has returned to 300.
        if(f_sbili_grib == 1)
        {
            f_sbili_grib = 0;
            //перегенериваем бонус грибка, потом надо будет устанавливать
            Invoke("sc01_generate_grib", Random.Range(time_grib_min, time_grib_max));
            return;
        }
        if (grib_est == 0)
        {
            int temp_grib_type;
            //определяем тип гриба 0 - 5 с цветом
            //определяем тип гриба , если количество <= 20 то тип 2, количество может быть <=4 тогда запрещен 
            int num_not_null = 0;
            for (int i = 0; i <= 272; i++)
            {
                if ((Buf_Index[i] != 0) && (Buf_Index[i] != 9))     //не пустая и не сломанная
                {
                    num_not_null++;
                }
            }
            int num_min;
            // Type 2 overrides both other types when fewer than num_min coloured tiles remain. For
            // example, with 4 colours and 10 tiles left, 10 < 12 gives type 2; with any other
            // colour count the threshold is 20.
            if (max_color == 4)
            {
                num_min = 12;
            }
            else
            {
                num_min = 20;
            }

            // Values 0..2 out of 0..9 give type 1 with odds of 3 in 10. game_mode 1 forces type 1
            // before the count test.
            if (Random.Range(0, 10) <= 2)
            {
                temp_grib_type = 1;
            }
            else
            {
                temp_grib_type = 0;
            }
            if (game_mode == 1)
            {
                temp_grib_type = 1;
            }
            if (num_not_null < num_min)
            {
                temp_grib_type = 2;
            }
            grib_place = Random.Range(17, 190);
            //проверяем есть ли трезубец трезубец
            int f_est_to_bad = 0;

            if (grib_place == trezubec_place)
                f_est_to_bad = 1;

            if (grib_place == rassada_place)
                f_est_to_bad = 1;

            if (grib_place == change_place)
                f_est_to_bad = 1;
            while (((Buf_Index[grib_place] != 0)  || (f_est_to_bad == 1))) //рендомим пока в пупк не попадем
            {
                f_est_to_bad = 0;
                grib_place = Random.Range(0, 272);
                if (grib_place == trezubec_place)
                    f_est_to_bad = 1;
                if (grib_place == rassada_place)
                    f_est_to_bad = 1;
                if (grib_place == change_place)
                    f_est_to_bad = 1;
            }
            grib_est = 1;
            GameObject temp_grib;
            temp_grib = Instantiate(grib_temp);
            temp_grib.tag = "Minigame_fishka";
            temp_grib.GetComponent<sc01_grib_class>().grib_place = grib_place;
            temp_grib.GetComponent<sc01_grib_class>().grib_type = temp_grib_type;
            temp_grib.transform.GetChild(0).gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 1.0f);
            temp_grib.transform.position = new Vector3(Xpos_kletka[grib_place], Ypos_kletka[grib_place], 185.0f);
            // The child sprite shows the type: grib_sprite for 0, kill_5 for 1 and kill_1 for 2.
            switch (temp_grib_type)
            {
                case 0:
                    temp_grib.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = grib_sprite;
                    break;
                case 1:
                    temp_grib.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = kill_5;
                    break;
                case 2:
                    temp_grib.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = kill_1;
                    break;
            }
            ManagerPackOperation.QueueScaleSprite(temp_grib.transform.GetChild(0).gameObject, 1.0f);
        }
        else
        {
            if (grib_place == 300)
            { //если гриба на поле нет - обнуление
                grib_est = 0;
            }
        }
        //перегенериваем бонус грибка, потом надо будет устанавливать
        Invoke("sc01_generate_grib", Random.Range(time_grib_min, time_grib_max));
    }
    //-------------------- генерация смены цвета
    private void sc01_generate_change()
    {
        // Moves the single change_temp marker onto a random empty cell in 17..189, avoiding the
        // mushroom, seedling and trident cells. The first call of a level only waits, 60..119 s
        // (or 100..179 s with more than 4 colours). With 2 colours the marker is never placed;
        // with 3 colours, 70% of attempts park it instead.
        if(f_first_change_level == 0)
        { //первый раз на уровне конкретно плевать
            if(max_color <= 4)
            {
                Invoke("sc01_generate_change", Random.Range(60, 120));
            } else {
                Invoke("sc01_generate_change", Random.Range(100, 180));
            }
            f_first_change_level = 1;
            return;
        }
        // After a shuffle has run, this call only reschedules. The Invoke reads the 120 and 125
        // set by change_processing before they are reset to 10 and 15. So the next attempt comes
        // 120..124 s later, and the ones after it come every 10..14 s again.
        if(f_change_complete == 1)
        { //если отработала подсветка обнуляем итог
            f_change_complete = 0;
            Invoke("sc01_generate_change", Random.Range(time_change_min, time_change_max));
            time_change_min = 10;
            time_change_max = 15;
            return;
        }
        if (max_color == 2)
        {
            Invoke("sc01_generate_change", Random.Range(time_change_min, time_change_max));
            return;
        }
        GameObject temp_change;
        temp_change = change_temp;
        // Parking puts the marker at (20, 20), outside the grid, and change_place at 300.
        if (Random.Range(0, 100) < 70 && max_color == 3)
        { //в 70 процентов не может появится когда 3 цвета
            change_place = 300;
            temp_change.transform.position = new Vector3(20, 20, 185.0f);
            Invoke("sc01_generate_change", Random.Range(time_change_min, time_change_max));
            return;
        }
        change_place = Random.Range(17, 190);
        int f_est_to_bad = 0;
        if (change_place == grib_place) 
            f_est_to_bad = 1;
        if (change_place == rassada_place)
            f_est_to_bad = 1;
        if (change_place == trezubec_place)
            f_est_to_bad = 1;
        while (((Buf_Index[change_place] != 0 ) || (f_est_to_bad == 1) )) //рендомим пока в пупк не попадем
        {
            f_est_to_bad = 0;
            change_place = Random.Range(17, 190);
            if (change_place == trezubec_place)
                f_est_to_bad = 1;
            if (change_place == rassada_place)
                f_est_to_bad = 1;
            if (change_place == grib_place)
                f_est_to_bad = 1;
        }
        change_est = 1;
        temp_change.transform.localScale = new Vector3(0.1f, 0.1f, 1.0f);
        temp_change.transform.position = new Vector3(Xpos_kletka[change_place], Ypos_kletka[change_place], 185.0f);
        ManagerPackOperation.QueueScaleSprite(temp_change, 1.0f);
        //--------------------------------------------------
        //перегенериваем бонус грибка, потом надо будет устанавливать
        Invoke("sc01_generate_change", Random.Range(time_change_min, time_change_max));
    }
    //-------------------- генерация рассады
    private void sc01_generate_rassada()
    {
        // Places one seedling object only when 17..59 coloured tiles remain. Its cell is a random
        // empty one outside the first and last columns (index % 21 equal to 0 or 20) and away from
        // the mushroom, shuffle and trident cells. A set f_sbili_rassada skips one attempt.
        if (f_sbili_rassada == 1)
        {
            f_sbili_rassada = 0;
            //перегенериваем бонус грибка, потом надо будет устанавливать
            Invoke("sc01_generate_rassada", Random.Range(time_rassada_min, time_rassada_max));
            return;
        }
        if (rassada_est == 0)
        {
            //проверяем надо ли рассаду генерить - может быть нет смысла
            int i,num_not_null = 0;
            for (i = 0; i <= 272; i++)
            {
                if ((Buf_Index[i] != 0) && (Buf_Index[i] != 9))     //не пустая и не сломанная
                {
                    num_not_null++;
                }
            }
            if ((num_not_null > 16) && (num_not_null < 60))
            {
                rassada_place = Random.Range(0, 272);
                int f_est_to_bad = 0;  //не может родится на краях
                while (((Buf_Index[rassada_place] != 0) || (rassada_place % 21 == 0) || (rassada_place % 21 == 20) || (f_est_to_bad == 1) 
                    || (rassada_place == grib_place) || (rassada_place == change_place) || (rassada_place == trezubec_place))) //рендомим пока в пупк не попадем
                {
                    f_est_to_bad = 0;
                    rassada_place = Random.Range(0, 272);
                }
                GameObject temp_rassada;
                temp_rassada = Instantiate(rassada_temp);
                // Kept so that ControlFinishGamesc30mg3 can destroy it when 20 or fewer tiles
                // remain.
                rassada_global = temp_rassada;
                temp_rassada.GetComponent<sc01_rassada_class>().rassada_place = rassada_place;
                temp_rassada.transform.GetChild(0).gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 1.0f);
                temp_rassada.transform.position = new Vector3(Xpos_kletka[rassada_place], Ypos_kletka[rassada_place], 185.0f);
                temp_rassada.tag = "Minigame_fishka";
                ManagerPackOperation.QueueScaleSprite(temp_rassada.transform.GetChild(0).gameObject, 1.0f);
                rassada_est = 1;
            }
        }
        //перегенериваем бонус грибка, потом надо будет устанавливать
        Invoke("sc01_generate_rassada", Random.Range(time_rassada_min, time_rassada_max));
    }
    //новый шарик
    public void sc01_generate_new_ball(int color, int place)
    {
        // Creates the tile object for a cell whose code is already in Buf_Index. The prefab colour
        // and sprite follow Buf_Index[place], while color is stored only as the tile's
        // color_index. num_new_balls counts the tiles of the batch still pending. When this call
        // brings it to 0, the group check is deferred to LateUpdate.
        switch (Buf_Index[place])
        {
            case 1:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, mas_sprite[1]);
                break;
            case 2:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, mas_sprite[2]);
                break;
            case 3: //но стоят по порядку как в 1
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, mas_sprite[3]);
                break;
            case 4:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue , mas_sprite[4]);
                break;
            case 5:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, mas_sprite[5]);
                break;
            case 6:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, mas_sprite[6]);
                break;
            case 7:
                mas_fishka[place] = Instantiate(fishka_temp_01);
                mas_fishka[place].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, mas_sprite[7]);
                break;
        }
        // Each new tile gets a reference back to this controller and to the shared light and
        // effect objects.
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = this.gameObject;
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
        mas_fishka[place].transform.position = new Vector3(Xpos_kletka[place], Ypos_kletka[place], 185.0f); //place
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().color_index = color;
        mas_fishka[place].GetComponent<sc01_fishka_main_class>().fishka_number = place;
        mas_fishka[place].SetActive(true);
        //вычитать число шаров,которые должны вылетать с -1 каждый раз
        num_new_balls--;
        if (num_new_balls == 0)
        {
            f_late_update = 1;
        }
    }
    //метод появления обвеса под взрывом
    public void sc01_generate_crash_ball(int color, int place)
    {
        // Explodes the tile at place. It clones the crash overlay at the tile's position, tints it
        // by the cell code, scores cost*2, empties the cell and counts down num_new_balls. When
        // the count reaches 0, input is unlocked and the group check runs immediately.
        Color cCrahColor;
        GameObject temp = Instantiate(crash_temp);
        temp.transform.position = mas_fishka[place].transform.position;
        temp.SetActive(true);
        ManagerPackOperation.QueueAppearDisappearSprite(temp, 0.5f, 0, false, false, false, false);
        cCrahColor = temp.GetComponent<SpriteRenderer>().color;
        cCrahColor.a = 1.0f;

        pokaz_small(cost * 2);
        // Tint per code: 1 yellow, 2 green, 3 red, 4 blue, 5 magenta, 6 white, 7 orange (1, 0.6,
        // 0) and 10 brown-grey. Any other code keeps the prefab colour, with alpha forced to 1.
        switch (Buf_Index[place])
        {
            case 1: cCrahColor.r = 1.0f; cCrahColor.g = 1.0f; cCrahColor.b = 0.0f; break;
            case 2: cCrahColor.r = 0.0f; cCrahColor.g = 1.0f; cCrahColor.b = 0.0f; break;
            case 3: cCrahColor.r = 1.0f; cCrahColor.g = 0.0f; cCrahColor.b = 0.0f; break;
            case 4: cCrahColor.r = 0.0f; cCrahColor.g = 0.0f; cCrahColor.b = 1.0f; break;
            case 5: cCrahColor.r = 1.0f; cCrahColor.g = 0.0f; cCrahColor.b = 1.0f; break;
            case 6: cCrahColor.r = 1.0f; cCrahColor.g = 1.0f; cCrahColor.b = 1.0f; break;
            case 7: cCrahColor.r = 1.0f; cCrahColor.g = 0.6f; cCrahColor.b = 0.0f; break;
            case 10: cCrahColor.r = 0.68f; cCrahColor.g = 0.49f; cCrahColor.b = 0.39f; break;
        }
        temp.GetComponent<SpriteRenderer>().color = cCrahColor;
        mas_fishka[place].GetComponent<physics_ball_control_class>().ExploseElement(2);
        //SOUND PLAY
        if (f_sound_sharik == 0)
        {
            f_sound_sharik = 1;
            ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
        }
        Buf_Index[place] = 0;
        num_new_balls--;
        if (num_new_balls == 0)
        {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            sc01_control_complete();
            f_dop_popali = 0;
        }
    }
    //------------- процессинг смены цветов
    public void change_processing()
    {
        // Shuffles the colours of all 204 side tiles. Buf lists the side colours as right 0..38,
        // left 39..77, top 78..140 and bottom 141..203, and mas_select is a random permutation of
        // 0..203. Side slot i takes the colour of slot mas_select[i]. Each tile whose source slot
        // differs from its own jumps to the source slot's position and is animated back home;
        // num_move_change counts these tiles, and input is locked while any of them moves.
        int i;
        int[] Buf = new int[204];
        int[] mas_flags = new int[204];
        int[] mas_select = new int[204];
        int temp;
        temp = 0;
        for (i = 0; i <= 203; i++)
        {
            mas_flags[i] = 0;
            mas_select[i] = 500;
        }
        i = 0;
        // Rejection sampling: for each i, values are drawn from 0..203 until an unused one turns
        // up, so mas_select ends as a permutation with no repeats.
        for (i = 0; i <= 203; i++)
        {
            int f_new = 1;
            while (f_new == 1)
            {
                f_new = 0;
                temp = Random.Range(0, 204);
                if (mas_flags[temp] == 1)
                {
                    f_new = 1; ;
                }
            }
            mas_select[i] = temp;
            mas_flags[temp] = 1;
        }
        //заполняем сдвиг по кругу
        i = 0;
        for (i = 0; i <= 38; i++)
        {
            Buf[i] = mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().color_index;
        }
        i = 39;
        for (i = 39; i <= 77; i++)
        {
            Buf[i] = mas_fishka_left[i - 39].GetComponent<sc01_fishka_side_class>().color_index;
        }
        i = 78;
        for (i = 78; i <= 140; i++)
        {
            Buf[i] = mas_fishka_up[i - 78].GetComponent<sc01_fishka_side_class>().color_index;
        }
        i = 141;
        for (i = 141; i <= 203; i++)
        {
            Buf[i] = mas_fishka_down[i - 141].GetComponent<sc01_fishka_side_class>().color_index;
        }
        num_move_change = 0;
        i = 0;
        // Example: mas_select[5] = 150 gives right tile 5 the colour of bottom tile 9. The tile
        // jumps to (X_down[9], Y_down[9]) and then moves to (X_right[5], Y_right[5]).
        for (i = 0; i <= 38; i++)
        {
            mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().color_index = Buf[mas_select[i]];
            mas_fishka_right[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[Buf[mas_select[i]]];
            //смена координат фишек под элемент сдвига
            if (mas_select[i] >= 141)
            {
                // The source slot range is tested from the top down: 141 and above is the bottom
                // bank, 78 and above the top, 39 and above the left, and the rest the right.
                mas_fishka_right[i].transform.position = new Vector3(X_down[mas_select[i] - 141], Y_down[mas_select[i] - 141], mas_fishka_right[i].transform.position.z);
            }
            else
            {
                if (mas_select[i] >= 78)
                {
                    mas_fishka_right[i].transform.position = new Vector3(X_up[mas_select[i] - 78], Y_up[mas_select[i] - 78], mas_fishka_right[i].transform.position.z);
                }
                else
                {
                    if (mas_select[i] >= 39)
                    {
                        mas_fishka_right[i].transform.position = new Vector3(X_left[mas_select[i] - 39], Y_left[mas_select[i] - 39], mas_fishka_right[i].transform.position.z);
                    }
                    else
                    {
                        mas_fishka_right[i].transform.position = new Vector3(X_right[mas_select[i]], Y_right[mas_select[i]], mas_fishka_right[i].transform.position.z);
                    }
                }
            }
            if (mas_select[i] != i)
            {
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().pos_begin = mas_fishka_right[i].transform.position;
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(X_right[i], Y_right[i], mas_fishka_right[i].transform.position.z);
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().start_move();
                // Only tiles that own a collider have it switched off, so a moving tile has no
                // active collider during its move.
                if (mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().f_est_collaider == 1)
                {
                    mas_fishka_right[i].GetComponent<CircleCollider2D>().enabled = false;
                }
                num_move_change = num_move_change + 1;
            }
        }
        i = 39;
        for (i = 39; i <= 77; i++)
        {
            GameObject temp_obj = mas_fishka_left[i - 39];
            temp_obj.GetComponent<sc01_fishka_side_class>().color_index = Buf[mas_select[i]];
            temp_obj.GetComponent<SpriteRenderer>().sprite = mas_sprite[Buf[mas_select[i]]];
            if (mas_select[i] >= 141)
            {
                temp_obj.transform.position = new Vector3(X_down[mas_select[i] - 141], Y_down[mas_select[i] - 141], temp_obj.transform.position.z);
            }
            else
            {
                if (mas_select[i] >= 78)
                {
                    temp_obj.transform.position = new Vector3(X_up[mas_select[i] - 78], Y_up[mas_select[i] - 78], temp_obj.transform.position.z);
                }
                else
                {
                    if (mas_select[i] >= 39)
                    {
                        temp_obj.transform.position = new Vector3(X_left[mas_select[i] - 39], Y_left[mas_select[i] - 39], temp_obj.transform.position.z);
                    }
                    else
                    {
                        temp_obj.transform.position = new Vector3(X_right[mas_select[i]], Y_right[mas_select[i]], temp_obj.transform.position.z);
                    }
                }
            }
            if (mas_select[i] != i)
            {
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_begin = temp_obj.transform.position;
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(X_left[i - 39], Y_left[i - 39], temp_obj.transform.position.z);
                temp_obj.GetComponent<sc01_fishka_side_class>().start_move();
                if (temp_obj.GetComponent<sc01_fishka_side_class>().f_est_collaider == 1)
                {
                    temp_obj.GetComponent<CircleCollider2D>().enabled = false;
                }
                num_move_change = num_move_change + 1;
            }
        }
        i = 78;
        for (i = 78; i <= 140; i++)
        {
            GameObject temp_obj = mas_fishka_up[i - 78];
            temp_obj.GetComponent<sc01_fishka_side_class>().color_index = Buf[mas_select[i]];
            temp_obj.GetComponent<SpriteRenderer>().sprite = mas_sprite[Buf[mas_select[i]]];
            if (mas_select[i] >= 141)
            {
                temp_obj.transform.position = new Vector3(X_down[mas_select[i] - 141], Y_down[mas_select[i] - 141], temp_obj.transform.position.z);
            }
            else
            {
                if (mas_select[i] >= 78)
                {
                    temp_obj.transform.position = new Vector3(X_up[mas_select[i] - 78], Y_up[mas_select[i] - 78], temp_obj.transform.position.z);
                }
                else
                {
                    if (mas_select[i] >= 39)
                    {
                        temp_obj.transform.position = new Vector3(X_left[mas_select[i] - 39], Y_left[mas_select[i] - 39], temp_obj.transform.position.z);
                    }
                    else
                    {
                        temp_obj.transform.position = new Vector3(X_right[mas_select[i]], Y_right[mas_select[i]], temp_obj.transform.position.z);
                    }
                }
            }
            if (mas_select[i] != i)
            {
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_begin = temp_obj.transform.position;
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(X_up[i - 78], Y_up[i - 78], temp_obj.transform.position.z);
                temp_obj.GetComponent<sc01_fishka_side_class>().start_move();
                if (temp_obj.GetComponent<sc01_fishka_side_class>().f_est_collaider == 1)
                {
                    temp_obj.GetComponent<CircleCollider2D>().enabled = false;
                }
                num_move_change = num_move_change + 1;
            }

        }
        i = 141;
        for (i = 141; i <= 203; i++)
        {
            GameObject temp_obj = mas_fishka_down[i - 141];
            temp_obj.GetComponent<sc01_fishka_side_class>().color_index = Buf[mas_select[i]];
            temp_obj.GetComponent<SpriteRenderer>().sprite = mas_sprite[Buf[mas_select[i]]];
            if (mas_select[i] >= 141)
            {
                temp_obj.transform.position = new Vector3(X_down[mas_select[i] - 141], Y_down[mas_select[i] - 141], temp_obj.transform.position.z);
            }
            else
            {
                if (mas_select[i] >= 78)
                {
                    temp_obj.transform.position = new Vector3(X_up[mas_select[i] - 78], Y_up[mas_select[i] - 78], temp_obj.transform.position.z);
                }
                else
                {
                    if (mas_select[i] >= 39)
                    {
                        temp_obj.transform.position = new Vector3(X_left[mas_select[i] - 39], Y_left[mas_select[i] - 39], temp_obj.transform.position.z);
                    }
                    else
                    {
                        temp_obj.transform.position = new Vector3(X_right[mas_select[i]], Y_right[mas_select[i]], temp_obj.transform.position.z);
                    }
                }
            }
            if (mas_select[i] != i)
            {
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_begin = temp_obj.transform.position;
                temp_obj.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(X_down[i - 141], Y_down[i - 141], temp_obj.transform.position.z);
                temp_obj.GetComponent<sc01_fishka_side_class>().start_move();
                if (temp_obj.GetComponent<sc01_fishka_side_class>().f_est_collaider == 1)
                {
                    temp_obj.GetComponent<CircleCollider2D>().enabled = false;
                }
                num_move_change = num_move_change + 1;
            }

        }
        if (num_move_change != 0)
        {
            f_move_change = 1;
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
        // The next sc01_generate_change call reads these delays and then resets them.
        time_change_min = 120;
        time_change_max = 125;
        f_change_complete = 1;
    }
    //движение фишек от центра после того как убраны строки или линии
    public void sc01_end_move(GameObject fishka)
    {
        // Refills a three-deep lane of side tiles after its front tile, fishka, has finished
        // moving. fishka takes the colour of fishka_second, the second tile takes the third's
        // colour, and the third gets a new random colour from 1..max_color. The second and third
        // tiles are pushed one Sdvig away from the field, fishka starts from the second tile's old
        // spot, and all three are animated one Sdvig back. The lane thus appears to step forward
        // with a fresh tile at the back.
        GameObject temp_fishka_2;
        int color_to_gen;
        f_move_to_center = 0;
        // fishka_index identifies the bank, as set by sc01_init_sides: 100..138 left, 200..238
        // right, 300..362 top, 400..462 bottom. The ranges are tested from 400 downward.
        int f_type_move = fishka.GetComponent<sc01_fishka_side_class>().fishka_index;
        temp_fishka_2 = fishka.GetComponent<sc01_fishka_side_class>().fishka_second;
        GameObject temp_fishka_3 = fishka.GetComponent<sc01_fishka_side_class>().fishka_drittel;
        //смена местами цветов
        //--------------------------------------
        fishka.SetActive(true);
        fishka.GetComponent<sc01_fishka_side_class>().color_index = temp_fishka_2.GetComponent<sc01_fishka_side_class>().color_index;
        temp_fishka_2.GetComponent<sc01_fishka_side_class>().color_index = temp_fishka_3.GetComponent<sc01_fishka_side_class>().color_index;
        fishka.GetComponent<SpriteRenderer>().sprite = mas_sprite[fishka.GetComponent<sc01_fishka_side_class>().color_index];
        fishka.transform.position = temp_fishka_2.transform.position;
        temp_fishka_2.GetComponent<SpriteRenderer>().sprite = mas_sprite[temp_fishka_2.GetComponent<sc01_fishka_side_class>().color_index];
        color_to_gen = Random.Range(1, max_color + 1);
        temp_fishka_3.GetComponent<sc01_fishka_side_class>().color_index = color_to_gen;
        temp_fishka_3.GetComponent<SpriteRenderer>().sprite = mas_sprite[color_to_gen];
        ////////////////////////////////////////////////////////////
        f_end_vzryv = 0;
        f_end_side_move = 0;
        /////////////////////////////////////////////////////////////
        if (f_type_move >= 400)
        {  //нижняя сторона
            // Bottom bank: the tiles are pushed down (y - 0.4) and then move up toward the field.
            temp_fishka_2.transform.position = new Vector3(temp_fishka_2.transform.position.x, temp_fishka_2.transform.position.y - Sdvig, temp_fishka_2.transform.position.z);
            temp_fishka_3.transform.position = new Vector3(temp_fishka_3.transform.position.x, temp_fishka_3.transform.position.y - Sdvig, temp_fishka_3.transform.position.z);
            fishka.GetComponent<sc01_fishka_side_class>().pos_begin = fishka.transform.position;
            fishka.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(fishka.transform.position.x, fishka.transform.position.y + Sdvig, fishka.transform.position.z);
            fishka.GetComponent<sc01_fishka_side_class>().start_move();
            temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_2.transform.position;
            temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_2.transform.position.x, temp_fishka_2.transform.position.y + Sdvig, temp_fishka_2.transform.position.z);
            temp_fishka_2.GetComponent<sc01_fishka_side_class>().start_move();
            temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_3.transform.position;
            temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_3.transform.position.x, temp_fishka_3.transform.position.y + Sdvig, temp_fishka_3.transform.position.z);
            temp_fishka_3.GetComponent<sc01_fishka_side_class>().start_move();
        }
        else
        {
            // Top bank: the tiles are pushed up and then move down toward the field.
            if (f_type_move >= 300)
            {                                          // верхняя сторона
                temp_fishka_2.transform.position = new Vector3(temp_fishka_2.transform.position.x, temp_fishka_2.transform.position.y + Sdvig, temp_fishka_2.transform.position.z);
                temp_fishka_3.transform.position = new Vector3(temp_fishka_3.transform.position.x, temp_fishka_3.transform.position.y + Sdvig, temp_fishka_3.transform.position.z);
                fishka.GetComponent<sc01_fishka_side_class>().pos_begin = fishka.transform.position;
                fishka.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(fishka.transform.position.x, fishka.transform.position.y - Sdvig, fishka.transform.position.z);
                fishka.GetComponent<sc01_fishka_side_class>().start_move();
                temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_2.transform.position;
                temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_2.transform.position.x, temp_fishka_2.transform.position.y - Sdvig, temp_fishka_2.transform.position.z);
                temp_fishka_2.GetComponent<sc01_fishka_side_class>().start_move();
                temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_3.transform.position;
                temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_3.transform.position.x, temp_fishka_3.transform.position.y - Sdvig, temp_fishka_3.transform.position.z);
                temp_fishka_3.GetComponent<sc01_fishka_side_class>().start_move();
            }
            else
            {
                // Right bank: the tiles are pushed right and then move left toward the field.
                if (f_type_move >= 200)
                {                              //двигаем влево
                    temp_fishka_2.transform.position = new Vector3(temp_fishka_2.transform.position.x + Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                    temp_fishka_3.transform.position = new Vector3(temp_fishka_3.transform.position.x + Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                    fishka.GetComponent<sc01_fishka_side_class>().pos_begin = fishka.transform.position;
                    fishka.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(fishka.transform.position.x - Sdvig, fishka.transform.position.y, fishka.transform.position.z);
                    fishka.GetComponent<sc01_fishka_side_class>().start_move();
                    temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_2.transform.position;
                    temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_2.transform.position.x - Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                    temp_fishka_2.GetComponent<sc01_fishka_side_class>().start_move();
                    temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_3.transform.position;
                    temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_3.transform.position.x - Sdvig, temp_fishka_3.transform.position.y, temp_fishka_3.transform.position.z);
                    temp_fishka_3.GetComponent<sc01_fishka_side_class>().start_move();
                }
                else
                {
                    // Left bank: the tiles are pushed left and then move right toward the field.
                    if (f_type_move >= 100)
                    {                       //двигаем вправо
                        temp_fishka_2.transform.position = new Vector3(temp_fishka_2.transform.position.x - Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                        temp_fishka_3.transform.position = new Vector3(temp_fishka_3.transform.position.x - Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                        fishka.GetComponent<sc01_fishka_side_class>().pos_begin = fishka.transform.position;
                        fishka.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(fishka.transform.position.x + Sdvig, fishka.transform.position.y, fishka.transform.position.z);
                        fishka.GetComponent<sc01_fishka_side_class>().start_move();
                        temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_2.transform.position;
                        temp_fishka_2.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_2.transform.position.x + Sdvig, temp_fishka_2.transform.position.y, temp_fishka_2.transform.position.z);
                        temp_fishka_2.GetComponent<sc01_fishka_side_class>().start_move();
                        temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_begin = temp_fishka_3.transform.position;
                        temp_fishka_3.GetComponent<sc01_fishka_side_class>().pos_end = new Vector3(temp_fishka_3.transform.position.x + Sdvig, temp_fishka_3.transform.position.y, temp_fishka_3.transform.position.z);
                        temp_fishka_3.GetComponent<sc01_fishka_side_class>().start_move();
                    }
                }
            }
        }
        num_move = 3;
    }
    //--------------------------------------------
    public void sc01_start_level()
    {   //ПОДГОТОВКА К СТАРТУ УРОВНЯ
        // Prepares a level. It picks one of three shape sets for the colours 1..7 and resets the
        // next-level trigger. If the current mode's sub_level flag is 1, the saved field is
        // restored from IndexStates_N through Pinit.create_pole; otherwise Pinit.sc01_new_level
        // creates a new field. Side tiles are created on the first call only, the banner shows the
        // mode's level number, and sc01_ubrat_begin runs 0.5 s later.
        int i;
        // Random.Range(0, 3) gives 0, 1 or 2, one value per shape set.
        int randomPalette = Random.Range(0, 3);                      // рандомим набор спрайтов
        for (i = 1; i <= 7; i++)      // генерим набор спрайтов для будущих фишек уровня
        {
            if (randomPalette == 0)
            {
                mas_sprite[i] = mas_sprite_kvadrat[i];            // квадраты
            }
            else
            {
                if (randomPalette == 1)
                {
                    mas_sprite[i] = mas_sprite_krug[i];            // круги
                }
                else
                {
                    if (randomPalette == 2)
                    {
                        mas_sprite[i] = mas_sprite_shest[i];            // шестиугольники
                    }
                }
            }
        }
        trigger_next.SetActive(false);
        f_first_change_level = 0;
        digit_to_next.SetActive(false);
        strelka_next.GetComponent<SpriteRenderer>().sprite = next_gray;
        num_rassada = 0;
        // A sub_level flag of 1 selects the restore path. Update sets the flag once a field has
        // been fully revealed, and after_double clears it when the level ends.
        if (MainMenuGlobClass.count_play_color == 2)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i];
                }
                Pinit.create_pole();
            }
            else
            {
                Pinit.sc01_new_level();
            }
        }
        if (MainMenuGlobClass.count_play_color == 3)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i];
                }
                Pinit.create_pole();
            } else {
                Pinit.sc01_new_level();
            }
        }
        if (MainMenuGlobClass.count_play_color == 4)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i];
                }
                Pinit.create_pole();
            } else
            {
                Pinit.sc01_new_level();
            }
        }
        if (MainMenuGlobClass.count_play_color == 5)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i];
                }
                Pinit.create_pole();
            } else
            {
                Pinit.sc01_new_level();
            }
        }
        if (MainMenuGlobClass.count_play_color == 6)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i];
                }
                Pinit.create_pole();
            } else
            {
                Pinit.sc01_new_level();
            }
        }
        if (MainMenuGlobClass.count_play_color == 7)
        {
            if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
            {
                for (i = 0; i <= 272; i++)
                {
                    Buf_Index[i] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i];
                }
                Pinit.create_pole();
            } else
            {
                Pinit.sc01_new_level();
            }
        }
        //------------выбор максимум цветов
        max_color = MainMenuGlobClass.count_play_color;
        //---------------
        if (num_rassada_max >= 5)
        {
            // On the first level the initial 10 becomes a random 1..5; a later draw of 5 is drawn
            // again at the next level.
            num_rassada_max = Random.Range(1, 6);
        }
        // Only the first level creates the side tiles here. For later levels, after_double
        // recolours them through a delayed sc01_init_sides call.
        if (f_sgenerili_storony == 0)
        {
            sc01_init_sides();
        }
        switch (game_mode)
        {
            case 0:
                digit_level_begin.GetComponent<TextMesh>().text = (level - plus).ToString();
                break;
            case 1:
                digit_level_begin.GetComponent<TextMesh>().text = level_hard.ToString();
                break;
            case 2:
                digit_level_begin.GetComponent<TextMesh>().text = level_move.ToString();
                break;
        }
        ManagerPackOperation.QueueAppearDisappearSprite(info_begin, 0.3f, 1, true);
        Invoke("sc01_ubrat_begin", 0.5f); //через полсекунды убираем с экрана показ уровня
    }
    //начальные показы на уровне
    private void sc01_ubrat_begin()
    {
        // Counts the tiles coded 1..8 and derives how many must be cleared before the next-level
        // trigger unlocks: 70% with 2 colours, 50% with 3, and 30% with 4 or more, truncated. For
        // example, 95 tiles with 3 colours give (int)47.5 = 47. It then fades the overlays, starts
        // the reveal in Update and clears the bonus flags so the generators can place bonuses
        // again.
        count_from_begin = 0;
        for (int i = 0; i <= 272; i++)
        {
            if (Buf_Index[i] < 9 && Buf_Index[i] > 0)
            {
                count_from_begin++;
            }
        }
        if (max_color == 2)
        {
            count_to_next_init = (int)(count_from_begin * 0.7f);
        }
        if (max_color == 3)
        {
            count_to_next_init = (int)(count_from_begin * 0.5f);
        }
        if (max_color >= 4)
        {
            count_to_next_init = (int)(count_from_begin * 0.3f);
        }
        count_to_next = count_to_next_init;
        digit_to_next.SetActive(true);
        digit_to_next.GetComponent<TextMesh>().text = count_to_next.ToString();
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_1, 0.3f, 0, false, false, true, false);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_2, 0.3f, 0, false, false, true, false);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_3, 0.3f, 0, false, false, true, false);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_4, 0.3f, 0, false, false, true, false);
        num_pokaz = 0;
        f_pokazivaem = 1;               //заставляем апдате отрабатывать показ фишек
        rassada_est = 0;
        // grib_est is kept if a mushroom is still on the field.
        if (grib_place == 300)
            grib_est = 0;
        color_kill_est = 0;
        bomba_est = 0;
        f_podgotovka = 0;
    }
    //------------- контроль завершения двигания фишек
    public void sc01_control_complete()
    {
        // Finds the next group to clear and hands it to sc30mg3_1_blik. When no group exists, it
        // updates the level counters and returns. It does nothing while a batch of new tiles is
        // still pending. A cell coded 10 takes priority; otherwise the first cell in index order
        // that has an idle neighbour with the same code seeds a breadth-first flood fill over up,
        // down, left and right links.
        if (num_new_balls != 0) return;                  //контроль полной выгрузки фишек в новой сцене и они должны двигаться будто только выгрузились
        int i;
        int num_null_find = 0;
        // Linear scan for the first code-10 cell; reaching 273 means there is none.
        while (Buf_Index[num_null_find] != 10) //первую попавшуюся удаленную фишку
        {
            num_null_find++;
            if (num_null_find == 273)
            {
                break;
            }
        }
        // The code-10 cell is taken together with each of its eight neighbours that is neither
        // empty nor in flight, whatever its colour. The offsets ±20 and ±22 are the diagonals.
        if (num_null_find != 273)
        { //если нашли удаленную для поиска колемого параметра
            num_ident = 0;
            Buf_ident[num_ident] = num_null_find;                        //запоминаем в список проверки цвета, но индекс
            num_ident++;
            // Column 20 has no right side, so +1, -20 (up-right) and +22 (down-right) apply only
            // to other columns. For example, cell 41 (row 1, column 20) skips them, since 42 would
            // be column 0 of row 2.
            if (num_null_find % 21 != 20)
            {
                if ((Buf_Index[num_null_find + 1] != 0) && (Buf_move[num_null_find + 1] == 0))  //проверяем ее соседей в список проверки
                {
                    Buf_ident[num_ident] = num_null_find + 1;
                    num_ident++;
                }
                // num > 20 keeps row 0 from reading above the grid, and num < 252 keeps row 12
                // from reading below it.
                if ((num_null_find > 20) && (Buf_Index[num_null_find - 20] != 0) && (Buf_move[num_null_find - 20] == 0))
                {
                    Buf_ident[num_ident] = num_null_find - 20;
                    num_ident++;
                }
                if ((num_null_find < 252) && (Buf_Index[num_null_find + 22] != 0) && (Buf_move[num_null_find + 22] == 0))
                {
                    Buf_ident[num_ident] = num_null_find + 22;
                    num_ident++;
                }
            }
            if (num_null_find % 21 != 0)
            {
                if ((Buf_Index[num_null_find - 1] != 0) && (Buf_move[num_null_find - 1] == 0))
                {
                    Buf_ident[num_ident] = num_null_find - 1;
                    num_ident++;
                }
                if ((num_null_find > 20) && (Buf_Index[num_null_find - 22] != 0) && (Buf_move[num_null_find - 22] == 0))
                {
                    Buf_ident[num_ident] = num_null_find - 22;
                    num_ident++;
                }
                if ((num_null_find < 252) && (Buf_Index[num_null_find + 20] != 0) && (Buf_move[num_null_find + 20] == 0))
                {
                    Buf_ident[num_ident] = num_null_find + 20;
                    num_ident++;
                }
            }
            if ((num_null_find > 20) && (Buf_Index[num_null_find - 21] != 0) && (Buf_move[num_null_find - 21] == 0))
            {
                Buf_ident[num_ident] = num_null_find - 21;
                num_ident++;
            }
            if ((num_null_find < 252) && (Buf_Index[num_null_find + 21] != 0) && (Buf_move[num_null_find + 21] == 0))
            {
                Buf_ident[num_ident] = num_null_find + 21;
                num_ident++;
            }
        }
        else
        { //удаленных больше нет - имеется полная инициализация
            // No code-10 cell exists, so cells are scanned from 0 for one whose right, upper,
            // lower or left neighbour is idle and has the same code. Empty cells never qualify,
            // because the neighbour must be non-zero and equal. The scan stops at the first such
            // cell, with est_ident at 1 and Buf_ident holding that cell and its matching
            // neighbours.
            num_null_find = 0;
            Buf_neProvereno[0] = 0;
            num_neProvereno = 1;
            num_ident = 0;
            est_ident = 0;
            while (((num_null_find <= 272) && (est_ident == 0))) //всячески откладываем игру для не подсветке  )
            {
                est_ident = 0;
                if ((Buf_Index[num_null_find] != 9) && (Buf_move[num_null_find] == 0)) // если фишка не пустая 
                {
                    if ((num_null_find % 21 < 20))
                    {         //пока не правая граница
                        if ((Buf_Index[num_null_find + 1] != 0) && (Buf_move[num_null_find + 1] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find + 1])) && (Buf_move[num_null_find + 1] == 0))
                        { //если у соседа такой же цвет
                            est_ident = 1;
                            if (!sc30mg3_est_v_massive(num_null_find))
                            {
                                Buf_ident[num_ident] = num_null_find;
                                num_ident++;
                            }
                            if (!sc30mg3_est_v_massive(num_null_find + 1))
                            {
                                Buf_ident[num_ident] = num_null_find + 1;
                                num_ident++;
                            }
                        }
                    }
                    if (num_null_find > 20)
                    {                        //пока не верхняя граница
                        if ((Buf_Index[num_null_find - 21] != 0) && (Buf_move[num_null_find - 21] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find - 21])) && (Buf_move[num_null_find - 21] == 0))
                        { //если у соседа такой же цвет
                            est_ident = 1;
                            if (!sc30mg3_est_v_massive(num_null_find))
                            {
                                Buf_ident[num_ident] = num_null_find;
                                num_ident++;
                            }
                            if (!sc30mg3_est_v_massive(num_null_find - 21))
                            {
                                Buf_ident[num_ident] = num_null_find - 21;
                                num_ident++;
                            }
                        }
                    }
                    if (num_null_find < 252)
                    {                      //пока не нижняя граница
                        if ((Buf_Index[num_null_find + 21] != 0) && (Buf_move[num_null_find + 21] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find + 21])) && (Buf_move[num_null_find + 21] == 0))
                        { //если у соседа такой же цвет
                            est_ident = 1;
                            if (!sc30mg3_est_v_massive(num_null_find))
                            {
                                Buf_ident[num_ident] = num_null_find;
                                num_ident++;
                            }
                            if (!sc30mg3_est_v_massive(num_null_find + 21))
                            {
                                Buf_ident[num_ident] = num_null_find + 21;
                                num_ident++;
                            }
                        }
                    }
                    if (num_null_find % 21 != 0)
                    {                         //пока не левая граница
                        if ((Buf_Index[num_null_find - 1] != 0) && (Buf_move[num_null_find - 1] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find - 1])) && (Buf_move[num_null_find - 1] == 0))
                        { //если у соседа такой же цвет
                            est_ident = 1;
                            if (!sc30mg3_est_v_massive(num_null_find))
                            {
                                Buf_ident[num_ident] = num_null_find;
                                num_ident++;
                            }
                            if (!sc30mg3_est_v_massive(num_null_find - 1))
                            {
                                Buf_ident[num_ident] = num_null_find - 1;
                                num_ident++;
                            }
                        }
                    }
                }
                //проверка закончена возвращаемся в цикл while
                num_null_find++;
            }
            // No group is left, so the cascade is over. count_to_next shrinks by the number of
            // tiles cleared since the level began. With count_to_next_init 47, 95 tiles at the
            // start and 60 now, 47 - 35 = 12 remain. At 0 or below, the count is clamped to 0 and
            // the next-level trigger lights up.
            if (est_ident == 0)
            { //если не нашли
                f_end_vzryv = 1;
                // In game_mode 2 the remaining count is refreshed, and any rise that is waiting
                // may now run.
                if (game_mode == 2)
                {
                    count_ostalos = 0;
                    for (int i1 = 0; i1 <= max_size; i1++)
                    {
                        if (Buf_Index[i1] != 0) count_ostalos++;
                    }
                    digit_ostalos.GetComponent<TextMesh>().text = count_ostalos.ToString();
                    proverka_move();
                }
                int counter_fishka = 0;
                for (int i1 = 0; i1 <= 272; i1++)
                {
                    if (Buf_Index[i1] < 9 && Buf_Index[i1] > 0)
                    {
                        counter_fishka++;
                    }
                }
                count_to_next = count_to_next_init - (count_from_begin - counter_fishka);
                if (count_to_next <= 0)
                {
                    count_to_next = 0;
                    trigger_next.SetActive(true);
                    strelka_next.GetComponent<SpriteRenderer>().sprite = next_normal;
                }
                else
                {
                    trigger_next.SetActive(false);
                    strelka_next.GetComponent<SpriteRenderer>().sprite = next_gray;
                }
                digit_to_next.SetActive(true);
                digit_to_next.GetComponent<TextMesh>().text = count_to_next.ToString();
                return;
            }
            //если нашли
            for (i = 1; i < num_ident; i++)    //проверяем всех соседей найденную в массив непроверенных
            {
                // Every found cell except the seed enters the queue. Each queued cell then adds
                // its same-coded idle neighbours that are not yet found, to both Buf_ident and the
                // queue.
                Buf_ne_provereno[i - 1] = Buf_ident[i];
            }
            num_ne_provereno = num_ident - 1;     //минус первый элемент
            while (num_ne_provereno > 0)
            {
                // Buf_ne_provereno works as a FIFO: the head is processed, then the count drops by
                // one and the rest of the queue shifts one slot to the left.
                num_null_find = Buf_ne_provereno[0];
                if (num_null_find % 21 < 20)
                {                                      //пока не правая граница
                    if ((Buf_Index[num_null_find + 1] != 0) && (Buf_move[num_null_find + 1] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find + 1])) && (Buf_move[num_null_find + 1] == 0))
                    { //если у соседа такой же цвет
                        est_ident = 1;
                        if (!sc30mg3_est_v_massive(num_null_find))
                        {
                            Buf_ident[num_ident] = num_null_find;
                            num_ident++;
                        }
                        if (!sc30mg3_est_v_massive(num_null_find + 1))
                        {
                            Buf_ident[num_ident] = num_null_find + 1;
                            num_ident++;
                            if (!sc30mg3_est_v_neprovereno(num_null_find + 1))
                            {
                                Buf_ne_provereno[num_ne_provereno] = num_null_find + 1;
                                num_ne_provereno++;
                            }
                        }
                    }
                }
                if (num_null_find > 20)
                {                                 //пока не верхняя граница
                    if ((Buf_Index[num_null_find - 21] != 0) && (Buf_move[num_null_find - 21] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find - 21])) && (Buf_move[num_null_find - 21] == 0))
                    { //если у соседа такой же цвет
                        est_ident = 1;
                        if (!sc30mg3_est_v_massive(num_null_find))
                        {
                            Buf_ident[num_ident] = num_null_find;
                            num_ident++;
                        }
                        if (!sc30mg3_est_v_massive(num_null_find - 21))
                        {
                            Buf_ident[num_ident] = num_null_find - 21;
                            num_ident++;
                            if (!sc30mg3_est_v_neprovereno(num_null_find - 21))
                            {
                                Buf_ne_provereno[num_ne_provereno] = num_null_find - 21;
                                num_ne_provereno++;
                            }
                        }
                    }
                }
                if (num_null_find < 252)
                {                                 //пока не нижняя граница
                    if ((Buf_Index[num_null_find + 21] != 0) && (Buf_move[num_null_find + 21] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find + 21])) && (Buf_move[num_null_find + 21] == 0))
                    { //если у соседа такой же цвет
                        est_ident = 1;
                        if (!sc30mg3_est_v_massive(num_null_find))
                        {
                            Buf_ident[num_ident] = num_null_find;
                            num_ident++;
                        }
                        if (!sc30mg3_est_v_massive(num_null_find + 21))
                        {
                            Buf_ident[num_ident] = num_null_find + 21;
                            num_ident++;
                            if (!sc30mg3_est_v_neprovereno(num_null_find + 21))
                            {
                                Buf_ne_provereno[num_ne_provereno] = num_null_find + 21;
                                num_ne_provereno++;
                            }
                        }
                    }
                }
                if (num_null_find % 21 != 0)
                {                                  //пока не левая граница
                    if ((Buf_Index[num_null_find - 1] != 0) && (Buf_move[num_null_find - 1] == 0) && ((Buf_Index[num_null_find] == Buf_Index[num_null_find - 1])) && (Buf_move[num_null_find - 1] == 0))
                    { //если у соседа такой же цвет
                        est_ident = 1;
                        if (!sc30mg3_est_v_massive(num_null_find))
                        {
                            Buf_ident[num_ident] = num_null_find;
                            num_ident++;
                        }
                        if (!sc30mg3_est_v_massive(num_null_find - 1))
                        {
                            Buf_ident[num_ident] = num_null_find - 1;
                            num_ident++;
                            if (!sc30mg3_est_v_neprovereno(num_null_find - 1))
                            {
                                Buf_ne_provereno[num_ne_provereno] = num_null_find - 1;
                                num_ne_provereno++;
                            }
                        }
                    }
                }
                //проверка закончена для фишки заносим в очереди проверки
                num_ne_provereno--;                      //уменьшаем количество непроверенных на 1
                for (int i1 = 0; i1 < num_ne_provereno; i1++)              //сдвигаем потом массив на шаг влево
                {
                    Buf_ne_provereno[i1] = Buf_ne_provereno[i1 + 1];
                }
            }
        }
        // Reached with a non-empty Buf_ident from either branch.
        sc30mg3_1_blik();  //процессинг обнаружения
    }
    //---------------
    private void sc30mg3_1_blik()
    {
        // Clears every cell in Buf_ident. For each cell it spawns a tinted crash overlay, explodes
        // the tile and sets the code to 0, then scores the group. A cell under the colour-kill
        // marker also removes every idle tile of that colour. A cell under the bomb marker also
        // clears its neighbours coded 1..5, and the lightning marker clears its whole row and
        // column. The method then calls sc01_control_complete again, so chained groups are cleared
        // before sc30mg3_after_blik moves the flying tiles.
        int zvet_kill = 0;
        int zvet_bomba = 0;
        physics_ball_control_class.StopAllBounces();
        int i;
        for (i = 0; i < num_ident; i++)
        { //-------отработать специальные фишки
            // Parks the colour-kill marker. Setting color_kill_est to 1 stops the generator from
            // placing another one until the next level's reveal.
            if (kill_place == Buf_ident[i])
            {
                zvet = Buf_Index[Buf_ident[i]];
                zvet_kill = 1;
                color_kill_est = 1;
                color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                kill_place = 300;
                ManagerSound.PlaySound("shariki", 2);
            }
            //--------------проверяем попала ли в точку бомбы при обычном взрыве 
            if (bomba_place == Buf_ident[i])
            {
                // Setting bomba_est to 1 holds off new bomb markers until sbros_bomby resets it 30
                // s later.
                zvet = Buf_Index[Buf_ident[i]];
                zvet_bomba = 1;
                bomba_est = 1;
                bomba_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                //--- отрабатываем визуал бомбы если она есть по спрайту проверка бомба это или молния через хэшкод
                if (bomba_temp.GetComponent<SpriteRenderer>().sprite.GetHashCode() == hashcode_bomba_sprite)
                { //спец бонусы на правила игры не распространяется но анимация должна быть
                    GameObject temp_vzryv;
                    temp_vzryv = Instantiate(vzryv_temp);
                    Peffect.ActivateBomb3Explosion(new Vector3(Xpos_kletka[bomba_place], Ypos_kletka[bomba_place], 0.0f));
                    temp_vzryv.transform.position = new Vector3(Xpos_kletka[bomba_place], Ypos_kletka[bomba_place], 185.0f);
                    temp_vzryv.GetComponent<sc01_vzryv_anim_class>().flag = 1;
                    ManagerSound.PlaySound("bomba", 2);
                }
                else { //отрабатываем анимацию молнии
                    // Input is unlocked, and the lightning effects are destroyed, 1.5 s after the
                    // strike.
                    Invoke("unlock", 1.5f);   //стоп анимация и запрет лишних непроходящих кликов
                    Invoke("kill_molnii", 1.5f);   //стоп анимация и запрет лишних непроходящих кликов
                    Peffect.ActivateLightingExplosion(new Vector3(0, 0, 0));
                    Peffect.CameraExplosionEffect();
                    // Lightning endpoints: one effect spans the marker's column from row 0 (the
                    // column index) to row 12 (column + 252); the other spans its row from column
                    // 0 to column 20. For example, bomba_place 47 gives column 5 (cells 5 to 257)
                    // and row 2 (cells 42 to 62).
                    part_molniya_hor = Peffect.ActivateLighting(new Vector3(Xpos_kletka[bomba_place % 21], Ypos_kletka[bomba_place % 21], 0.0f), new Vector3(Xpos_kletka[(bomba_place % 21) + 252], Ypos_kletka[(bomba_place % 21) + 252], 0.0f), Vector3.one);
                    GameObject temp_ver;
                    temp_ver = Instantiate(molniya_ver_temp);
                    temp_ver.transform.position = new Vector3(Xpos_kletka[bomba_place % 21], Ypos_kletka[126], 180.0f);
                    temp_ver.GetComponent<sc01_molniya_anim_class>().flag = 1;
                    part_molniya_ver = Peffect.ActivateLighting(new Vector3(Xpos_kletka[((int)(bomba_place / 21)) * 21], Ypos_kletka[((int)(bomba_place / 21)) * 21], 0.0f), new Vector3(Xpos_kletka[((int)(bomba_place / 21)) * 21 + 20], Ypos_kletka[((int)(bomba_place / 21)) * 21 + 20], 0.0f), Vector3.one);
                    GameObject temp_hor;
                    temp_hor = Instantiate(molniya_hor_temp);
                    temp_hor.transform.position = new Vector3(Xpos_kletka[6], Ypos_kletka[((int)(bomba_place / 21)) * 21], 180.0f);
                    temp_hor.GetComponent<sc01_molniya_anim_class>().flag = 1;
                    ManagerSound.PlaySound("molniya", 2);
                    //**********************
                }
            }
            GameObject temp = Instantiate(crash_temp);
            temp.transform.position = mas_fishka[Buf_ident[i]].transform.position;
            temp.SetActive(true);
            ManagerPackOperation.QueueAppearDisappearSprite(temp, 0.5f, 0, false, false, false, false);
            //Перекрасим обвес под цвет фишки
            temp_color = temp.GetComponent<SpriteRenderer>().color;
            temp_color.a = 1.0f;
            // Same tint table as in sc01_generate_crash_ball, keyed by the code the cell still
            // holds at this point.
            switch (Buf_Index[Buf_ident[i]])
            {
                case 1: temp_color.r = 1.0f; temp_color.g = 1.0f; temp_color.b = 0.0f; break;
                case 2: temp_color.r = 0.0f; temp_color.g = 1.0f; temp_color.b = 0.0f; break;
                case 3: temp_color.r = 1.0f; temp_color.g = 0.0f; temp_color.b = 0.0f; break;
                case 4: temp_color.r = 0.0f; temp_color.g = 0.0f; temp_color.b = 1.0f; break;
                case 5: temp_color.r = 1.0f; temp_color.g = 0.0f; temp_color.b = 1.0f; break;
                case 6: temp_color.r = 1.0f; temp_color.g = 1.0f; temp_color.b = 1.0f; break;
                case 7: temp_color.r = 1.0f; temp_color.g = 0.6f; temp_color.b = 0.0f; break;
                case 10: temp_color.r = 0.68f; temp_color.g = 0.49f; temp_color.b = 0.39f; break;
            }
            temp.GetComponent<SpriteRenderer>().color = temp_color;
            mas_fishka[Buf_ident[i]].GetComponent<physics_ball_control_class>().ExploseElement(2);
        }
        //SOUND PLAY
        if (f_sound_sharik == 0)
        {
            f_sound_sharik = 1;
            ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
        }
        //обнуляем индекс
        for (i = 0; i < num_ident; i++)    //удаляем найденную в системе
        {
            // Group cells are emptied before any bonus runs, so the bonus searches below cannot
            // pick them again.
            Buf_Index[Buf_ident[i]] = 0;
        }
        // Plain groups score by size: 2 tiles give cost, 3 give cost*3 and 4 give cost*10; other
        // sizes add nothing here. With 2 colours (cost 3), a pair shows +3 and a group of four
        // shows +30.
        if ((zvet_kill == 0) && (zvet_bomba == 0))
        {
            if (num_ident == 2 )
            {
                pokaz_small(cost);
            }
            if (num_ident == 3 )
            {
                pokaz_small(cost * 3);
            }
            if (num_ident == 4 )
            {
                pokaz_small(cost * 10);
            }
        }
        // Colour kill: every idle cell with code zvet is emptied and its tile jumps out of the
        // field; this scores cost*60.
        if (zvet_kill == 1)
        {
            for (i = 0; i <= 272; i++)
            {
                if ((Buf_Index[i] == zvet) && (Buf_move[i] == 0))
                {
                    Buf_Index[i] = 0;
                    mas_fishka[i].GetComponent<physics_ball_control_class>().JumpOutFromFieldAndDie();
                }
            }
            Peffect.ActivateBomb4Explosion(new Vector3(0, 0, 0));
            pokaz_small(cost * 60);
        }
        if (zvet_bomba == 1)
        {
            if (bomba_temp.GetComponent<SpriteRenderer>().sprite.GetHashCode() == hashcode_bomba_sprite)
            { //бомба
                // num_ident and Buf_ident are reused for the bomb's victims, which is why the
                // group was emptied first. A victim must hold a code from 1..5 and must not be in
                // flight. The bomb scores cost*20.
                num_ident = 0;
                // The edge tests keep the 3x3 block inside the grid: % 21 guards the first and
                // last columns, and > 20 and < 252 guard the top and bottom rows.
                if (bomba_place % 21 != 0)
                {                         //пока не левая граница
                    if ((Buf_Index[bomba_place - 1] >= 1) && (Buf_Index[bomba_place - 1] <= 5) && (Buf_move[bomba_place - 1] == 0)) //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place - 1;
                        num_ident++;
                    }
                }
                if (bomba_place % 21 != 20)
                {
                    if ((Buf_Index[bomba_place + 1] >= 1) && (Buf_Index[bomba_place + 1] <= 5) && (Buf_move[bomba_place + 1] == 0)) //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place + 1;
                        num_ident++;
                    }
                }
                if (bomba_place > 20)
                {
                    if ((Buf_Index[bomba_place - 21] >= 1) && (Buf_Index[bomba_place - 21] <= 5) && (Buf_move[bomba_place - 21] == 0)) //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place - 21;
                        num_ident++;
                    }
                }
                if (bomba_place < 252)
                {
                    if ((Buf_Index[bomba_place + 21] >= 1) && (Buf_Index[bomba_place + 21] <= 5) && (Buf_move[bomba_place + 21] == 0))  //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place + 21;
                        num_ident++;
                    }
                }
                if ((bomba_place > 20) && (bomba_place % 21 != 0))
                {
                    if ((Buf_Index[bomba_place - 21 - 1] >= 1) && (Buf_Index[bomba_place - 21 - 1] <= 5) && (Buf_move[bomba_place - 21 - 1] == 0)) //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place - 21 - 1;
                        num_ident++;
                    }
                }
                if ((bomba_place > 20) && (bomba_place % 21 != 20))
                {
                    if ((Buf_Index[bomba_place - 21 + 1] >= 1) && (Buf_Index[bomba_place - 21 + 1] <= 5) && (Buf_move[bomba_place - 21 + 1] == 0))  //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place - 21 + 1;
                        num_ident++;
                    }
                }
                if ((bomba_place < 252) && (bomba_place % 21 != 0))
                {
                    if ((Buf_Index[bomba_place + 21 - 1] >= 1) && (Buf_Index[bomba_place + 21 - 1] <= 5) && (Buf_move[bomba_place + 21 - 1] == 0))  //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place + 21 - 1;
                        num_ident++;
                    }
                }
                if ((bomba_place < 252) && (bomba_place % 21 != 20))
                {
                    if ((Buf_Index[bomba_place + 21 + 1] >= 1) && (Buf_Index[bomba_place + 21 + 1] <= 5) && (Buf_move[bomba_place + 21 + 1] == 0))  //поубиваем дополнительные фишки
                    { //если у соседа нерасстрелянная
                        Buf_ident[num_ident] = bomba_place + 21 + 1;
                        num_ident++;
                    }
                }
                pokaz_small(cost * 20);
            }
            else
            { //молния
                // Lightning first takes the marker's column, minus the marker cell, and then its
                // full row. Any non-empty idle cell qualifies, whatever its code; the marker cell
                // itself was already emptied with its group. Lightning scores cost*30.
                num_ident = 0;
                int plus_molniya;
                plus_molniya = bomba_place % 21;
                int plus_molniya_hor;
                // Integer division gives the row; for example, 47 / 21 = 2.
                plus_molniya_hor = (int)(bomba_place / 21);
                for (i = 0; i <= 12; i++)
                {
                    int temp_index;
                    temp_index = i * 21 + plus_molniya;
                    if ((temp_index != bomba_place) && (Buf_Index[temp_index] != 0 ) && ( Buf_move[temp_index] == 0)) //поубиваем фишки - не считая сгоревшей
                    { //если у соседа неогнанная
                        Buf_ident[num_ident] = temp_index;
                        num_ident++;
                    }
                }
                for (i = 0; i <= 20; i++)
                {
                    int temp_index;
                    temp_index = plus_molniya_hor * 21 + i;
                    if ((Buf_Index[temp_index] != 0 ) && (Buf_move[temp_index] == 0)) //поубиваем фишки - не считая сгоревшей
                    { //если у соседа неогнанная
                        Buf_ident[num_ident] = temp_index;
                        num_ident++;
                    }
                }
                pokaz_small(cost * 30);
            }
            f_molniya = 0;
            // Victims with codes above 8 get the crash overlay and explode. Bomb victims are
            // always coloured, so they jump out of the field.
            for (i = 0; i < num_ident; i++)
            {
                if (Buf_Index[Buf_ident[i]] > 8)
                {
                    GameObject temp = Instantiate(crash_temp);
                    temp.transform.position = mas_fishka[Buf_ident[i]].transform.position;
                    temp.SetActive(true);
                    ManagerPackOperation.QueueAppearDisappearSprite(temp, 0.5f, 0, false, false, false, false);
                    //Перекрасим обвес под цвет фишки
                    temp_color = temp.GetComponent<SpriteRenderer>().color;
                    temp_color.a = 1.0f;
                    switch (Buf_Index[Buf_ident[i]])
                    {
                        case 1: temp_color.r = 1.0f; temp_color.g = 1.0f; temp_color.b = 0.0f; break;
                        case 2: temp_color.r = 0.0f; temp_color.g = 1.0f; temp_color.b = 0.0f; break;
                        case 3: temp_color.r = 1.0f; temp_color.g = 0.0f; temp_color.b = 0.0f; break;
                        case 4: temp_color.r = 0.0f; temp_color.g = 0.0f; temp_color.b = 1.0f; break;
                        case 5: temp_color.r = 1.0f; temp_color.g = 0.0f; temp_color.b = 1.0f; break;
                        case 6: temp_color.r = 1.0f; temp_color.g = 1.0f; temp_color.b = 1.0f; break;
                        case 7: temp_color.r = 1.0f; temp_color.g = 0.6f; temp_color.b = 0.0f; break;
                        case 10: temp_color.r = 0.68f; temp_color.g = 0.49f; temp_color.b = 0.39f; break;
                    }
                    temp.GetComponent<SpriteRenderer>().color = temp_color;
                    mas_fishka[Buf_ident[i]].GetComponent<physics_ball_control_class>().ExploseElement(2);
                }
                else
                {
                    mas_fishka[Buf_ident[i]].GetComponent<physics_ball_control_class>().JumpOutFromFieldAndDie();
                }
            }
            //обнуляем индекс
            for (i = 0; i < num_ident; i++)    //удаляем найденную в системе
            {
                Buf_Index[Buf_ident[i]] = 0;
            }
            // Only the bomb marker is parked; the delayed sbros_bomby later allows a new one to be
            // placed.
            bomba_place = 300;
            Invoke("sbros_bomby", 30f);
        }
        //после бомбы проверяем надо ли включить или отключить шевеление
        sc01_control_complete();  //активируем подсветку клеток
        // By this point the recursive call above has cleared every chained group, so the flying
        // tiles are moved only once the cascade has settled.
        sc30mg3_after_blik();
    }
    //разрушение молнии
    private void kill_molnii()
    {
        // Removes the two lightning effect objects created in sc30mg3_1_blik.
        Destroy(part_molniya_hor);
        Destroy(part_molniya_ver);
    }
    // небольшая задержка на повторную генерацию бомбы
    private void sbros_bomby()
    {
        // Allows sc01_generate_kill_or_bomba to place a bomb or lightning marker again.
        bomba_est = 0;
    }
    //метод определяющий какую фишку будем наращивать и куда
    private void sc30mg3_after_blik()
    {
        // Moves the tiles still in flight. It collects cells with Buf_move 1 by their tile's
        // direction (1 up, 2 right, 3 down, 4 left), scanning each lane from the edge the tiles
        // travel toward, so leading tiles are handled before the ones behind them. Each tile's
        // stop_index is extended across empty cells until the next cell is occupied or the edge is
        // reached. A new tile of the same colour is created there and flown in from the old
        // position, and the old tile and its cell are cleared.
        num_dir_up = 0;
        num_dir_down = 0;
        num_dir_right = 0;
        num_dir_left = 0;

        //движение фишек
        for (int i1 = 0; i1 <= 20; i1++)
        {
            // Up: each column is scanned from row 0 downward, so the tile nearest the top is
            // handled first.
            for (int i2 = i1; i2 <= i1 + 252; i2 = i2 + 21)
            {
                if ((Buf_move[i2] == 1) && (mas_fishka[i2].GetComponent<sc01_fishka_main_class>().direction == 1))
                {
                    mas_direction_up[num_dir_up] = i2;
                    num_dir_up = num_dir_up + 1;
                }
            }
        }
        // Down: each column is scanned from row 12 upward.
        for (int i1 = 252; i1 <= 272; i1++)
        {
            for (int i2 = i1; i2 >= i1 - 252; i2 = i2 - 21)
            {
                if ((Buf_move[i2] == 1) && (mas_fishka[i2].GetComponent<sc01_fishka_main_class>().direction == 3))
                {
                    mas_direction_down[num_dir_down] = i2;
                    num_dir_down = num_dir_down + 1;
                }
            }
        }
        // Left: each row is scanned from column 0.
        for (int i1 = 0; i1 <= 252; i1 = i1 + 21)
        {
            for (int i2 = i1; i2 <= i1 + 20; i2++)
            {
                if ((Buf_move[i2] == 1) && (mas_fishka[i2].GetComponent<sc01_fishka_main_class>().direction == 4))
                {
                    mas_direction_left[num_dir_left] = i2;
                    num_dir_left = num_dir_left + 1;
                }
            }
        }
        // Right: each row is scanned from column 20 leftward.
        for (int i1 = 20; i1 <= 272; i1 = i1 + 21)
        {
            for (int i2 = i1; i2 >= i1 - 20; i2--)
            {
                if ((Buf_move[i2] == 1) && (mas_fishka[i2].GetComponent<sc01_fishka_main_class>().direction == 2))
                {
                    mas_direction_right[num_dir_right] = i2;
                    num_dir_right = num_dir_right + 1;
                }
            }
        }
        //активизируем овичка вверх
        if (num_dir_up > 0)
        {
            for (int i1 = 0; i1 < num_dir_up; i1++)
            {
                fishka_prev = mas_fishka[mas_direction_up[i1]];
                index_next = fishka_prev.GetComponent<sc01_fishka_main_class>().stop_index;
                int i2 = 0;
                // A tile moves only if the cell directly above its stop cell is empty; the loop
                // then walks up while the cell above stays empty. For example, stop_index 130 (row
                // 6), with rows 5 to 2 empty and row 1 filled, stops at 46 (row 2).
                if ((index_next > 20) && (Buf_Index[index_next - 21] == 0 ))
                {
                    index_next = index_next - 21;
                    if (Buf_Index[index_next] == 0 )
                    {
                        while (((index_next > 20) && (i2 == 0)))
                        {
                            if (Buf_Index[index_next - 21] == 0 )
                            {
                                index_next = index_next - 21;
                            } else {
                                i2 = 1;
                            }
                        }
                    }
                    fishka_prev.GetComponent<sc01_fishka_main_class>().f_move = 0;
                    //создаем следующую фишку
                    Buf_Index[index_next] = fishka_prev.GetComponent<sc01_fishka_main_class>().color_index;
                    // The target cell takes the moving tile's colour before the replacement object
                    // is created from that code.
                    switch (Buf_Index[index_next])
                    {
                        case 1:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, mas_sprite[1]);
                            break;
                        case 2:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, mas_sprite[2]);
                            break;
                        case 3:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, mas_sprite[3]);
                            break;
                        case 4:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, mas_sprite[4]);
                            break;
                        case 5:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, mas_sprite[5]);
                            break;
                        case 6:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, mas_sprite[6]);
                            break;
                        case 7:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, mas_sprite[7]);
                            break;
                    }
                    fishka_move = mas_fishka[index_next];
                    fishka_move.SetActive(true);
                    fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = this.gameObject;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                    fishka_move.transform.position = fishka_prev.transform.position;
                    // The target is marked as in flight so that other searches skip it until the
                    // collision callback clears it.
                    Buf_move[index_next] = 1; //отметка непроходной клеткой - срабатывает в конце полета для проверки при полетах
                    //двигаем шарик
                    var sr = fishka_move.GetComponent<sc01_fishka_main_class>();                    

                    sr.color_index = Buf_Index[index_next];
                    // The old cell is freed. The old object is moved to the Ignore Raycast layer
                    // and then destroyed.
                    Buf_move[mas_direction_up[i1]] = 0;
                    Buf_Index[mas_direction_up[i1]] = 0;
                    //------как-то передать в фишку индекс
                    sr.fishka_number = index_next;
                    fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(true, true, new Vector3(Xpos_kletka[index_next], Ypos_kletka[index_next], fishka_move.transform.position.z));
                    sr.stop_index = index_next;
                    sr.f_to_center = 1;
                    fishka_move.GetComponent<sc01_fishka_main_class>().direction = 1;
                    fishka_prev.layer = LayerMask.NameToLayer("Ignore Raycast");
                    Destroy(fishka_prev);
                }
            }
        }
        //активизируем бонусы вниз
        if (num_dir_down > 0)
        {
            for (int i1 = 0; i1 < num_dir_down; i1++)
            {
                fishka_prev = mas_fishka[mas_direction_down[i1]];
                index_next = fishka_prev.GetComponent<sc01_fishka_main_class>().stop_index;
                int i2 = 0;
                if ((index_next < 252) && (Buf_Index[index_next + 21] == 0 ))
                {
                    index_next = index_next + 21;
                    if (Buf_Index[index_next] == 0 )
                    {
                        while (((index_next < 252) && (i2 == 0)))
                        {
                            if (Buf_Index[index_next + 21] == 0 )
                            {
                                index_next = index_next + 21;
                            }
                            else  i2 = 1;
                        }
                    }
                    fishka_prev.GetComponent<sc01_fishka_main_class>().f_move = 0;
                    //создаем следующую фишку
                    Buf_Index[index_next] = fishka_prev.GetComponent<sc01_fishka_main_class>().color_index;
                    switch (Buf_Index[index_next])
                    {
                        case 1:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, mas_sprite[1]);
                            break;
                        case 2:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, mas_sprite[2]);
                            break;
                        case 3:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, mas_sprite[3]);
                            break;
                        case 4:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, mas_sprite[4]);
                            break;
                        case 5:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, mas_sprite[5]);
                            break;
                        case 6:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, mas_sprite[6]);
                            break;
                        case 7:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, mas_sprite[7]);
                            break;
                    }
                    fishka_move = mas_fishka[index_next];
                    fishka_move.SetActive(true);
                    fishka_move.transform.position = fishka_prev.transform.position;
                    fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = this.gameObject;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                    Buf_move[index_next] = 1; //отметка непроходной клеткой - срабатывает в конце полета для проверки при полетах
                                              //двигаем шарик
                    var sr = fishka_move.GetComponent<sc01_fishka_main_class>();
                    //------как-то передать в фишку индекс
                    sr.fishka_number = index_next;
                    fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(true, false, new Vector3(Xpos_kletka[index_next], Ypos_kletka[index_next], fishka_move.transform.position.z));
                    sr.color_index = Buf_Index[index_next];
                    Buf_move[mas_direction_down[i1]] = 0;
                    Buf_Index[mas_direction_down[i1]] = 0;
                    sr.stop_index = index_next;
                    sr.f_to_center = 1;
                    fishka_move.GetComponent<sc01_fishka_main_class>().direction = 3;
                    fishka_prev.layer = LayerMask.NameToLayer("Ignore Raycast");
                    Destroy(fishka_prev);
                }
            }
        }
        //активизируем бонусы влево
        if (num_dir_left > 0)
        {
            for (int i1 = 0; i1 < num_dir_left; i1++)
            {
                fishka_prev = mas_fishka[mas_direction_left[i1]];
                index_next = fishka_prev.GetComponent<sc01_fishka_main_class>().stop_index;
                int i2 = 0;
                if ((index_next % 21 > 0) && (Buf_Index[index_next - 1] == 0 ))
                {
                    index_next = index_next - 1;
                    if (Buf_Index[index_next] == 0 )
                    {
                        while (((index_next % 21 > 0) && (i2 == 0)))
                        {
                            if (Buf_Index[index_next - 1] == 0 )
                            {
                                index_next = index_next - 1;
                            }
                            else i2 = 1;
                        }
                    }
                    fishka_prev.GetComponent<sc01_fishka_main_class>().f_move = 0;
                    //создаем следующую фишку
                    Buf_Index[index_next] = fishka_prev.GetComponent<sc01_fishka_main_class>().color_index;
                    switch (Buf_Index[index_next])
                    {
                        case 1:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, mas_sprite[1]);
                            break;
                        case 2:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, mas_sprite[2]);
                            break;
                        case 3:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, mas_sprite[3]);
                            break;
                        case 4:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, mas_sprite[4]);
                            break;
                        case 5:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, mas_sprite[5]);
                            break;
                        case 6:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, mas_sprite[6]);
                            break;
                        case 7:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, mas_sprite[7]);
                            break;
                    }
                    fishka_move = mas_fishka[index_next];
                    fishka_move.SetActive(true);
                    fishka_move.transform.position = fishka_prev.transform.position;
                    fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = this.gameObject;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                    Buf_move[index_next] = 1; //отметка непроходной клеткой - срабатывает в конце полета для проверки при полетах
                                              //двигаем
                    //------как-то передать в фишку индекс
                    var sr = fishka_move.GetComponent<sc01_fishka_main_class>();
                    sr.fishka_number = index_next;
                    fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(false, false, new Vector3(Xpos_kletka[index_next], Ypos_kletka[index_next], fishka_move.transform.position.z));
                    sr.color_index = Buf_Index[index_next];
                    Buf_move[mas_direction_left[i1]] = 0;
                    Buf_Index[mas_direction_left[i1]] = 0;
                    sr.stop_index = index_next;
                    sr.f_to_center = 1;
                    fishka_move.GetComponent<sc01_fishka_main_class>().direction = 4;
                    fishka_prev.layer = LayerMask.NameToLayer("Ignore Raycast");
                    Destroy(fishka_prev);
                }
            }
        }
        //активизируем бонусы вправо
        if (num_dir_right > 0)
        {
            for (int i1 = 0; i1 < num_dir_right; i1++)
            {
                fishka_prev = mas_fishka[mas_direction_right[i1]];
                index_next = fishka_prev.GetComponent<sc01_fishka_main_class>().stop_index;
                int i2 = 0;
                if ((index_next % 21 < 20) && (Buf_Index[index_next + 1] == 0  ))
                {
                    index_next = index_next + 1;
                    if (Buf_Index[index_next] == 0 )
                    {
                        while (((index_next % 21 < 20) && (i2 == 0))) //возвращает в isolated
                        {
                            if (Buf_Index[index_next + 1] == 0 )
                            {
                                index_next = index_next + 1;
                            } else i2 = 1;
                        }
                    }
                    fishka_prev.GetComponent<sc01_fishka_main_class>().f_move = 0;
                    //создаем следующую фишку
                    Buf_Index[index_next] = fishka_prev.GetComponent<sc01_fishka_main_class>().color_index;
                    switch (Buf_Index[index_next])
                    {
                        case 1:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.yellow, mas_sprite[1]);
                            break;
                        case 2:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.green, mas_sprite[2]);
                            break;
                        case 3:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.red, mas_sprite[3]);
                            break;
                        case 4:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.blue, mas_sprite[4]);
                            break;
                        case 5:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.purple, mas_sprite[5]);
                            break;
                        case 6:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.orange, mas_sprite[6]);
                            break;
                        case 7:
                            mas_fishka[index_next] = Instantiate(fishka_temp_01);
                            mas_fishka[index_next].GetComponent<element_color_control_class>().SetColorElement(En_color_elem.pink, mas_sprite[7]);
                            break;
                    }
                    fishka_move = mas_fishka[index_next];
                    fishka_move.SetActive(true);
                    fishka_move.transform.position = fishka_prev.transform.position;
                    fishka_move.GetComponent<sc01_fishka_main_class>().ObjCtrlMinigame = this.gameObject;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_temp = svet_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().svet_red_temp = svet_red_temp;
                    fishka_move.GetComponent<sc01_fishka_main_class>().effect_obj = effect_obj;
                    Buf_move[index_next] = 1; //отметка непроходной клеткой - срабатывает в конце полета для проверки при полетах
                                              //двигаем шарик
                    //------как-то передать в фишку индекс
                    var sr = fishka_move.GetComponent<sc01_fishka_main_class>();
                    sr.fishka_number = index_next;
                    fishka_move.GetComponent<physics_ball_control_class>().FlyToPosition(false, true, new Vector3(Xpos_kletka[index_next], Ypos_kletka[index_next], fishka_move.transform.position.z));
                    sr.color_index = Buf_Index[index_next];
                    Buf_move[mas_direction_right[i1]] = 0;
                    Buf_Index[mas_direction_right[i1]] = 0;
                    sr.stop_index = index_next;
                    sr.f_to_center = 1;
                    fishka_move.GetComponent<sc01_fishka_main_class>().direction = 2;
                    fishka_prev.layer = LayerMask.NameToLayer("Ignore Raycast");
                    Destroy(fishka_prev);
                }
            }
        }
        // In game_mode 2 the remaining count is refreshed after the slides.
        if (game_mode == 2)
        {
            count_ostalos = 0;
            for (int i1 = 0; i1 <= max_size; i1++)
            {
                if (Buf_Index[i1] != 0) count_ostalos++;
            }
            digit_ostalos.GetComponent<TextMesh>().text = count_ostalos.ToString();
        }
        // The cascade is over at this point. If side movement has also finished, a pending mode-2
        // rise can run.
        f_end_vzryv = 1;
        if ((f_end_vzryv == 1) && (f_end_side_move == 1))
        {
            proverka_move();
        }
        ControlFinishGamesc30mg3();
    }
    //---- проверка на новичков
    bool sc30mg3_est_v_massive(int num)
    {
        // Linear search of the first num_ident entries of Buf_ident; it keeps a cell from being
        // listed twice.
        bool fResult = false;
        for (int i = 0; i < num_ident; i++)
        {
            if (Buf_ident[i] == num)
            {
                fResult = true;
            }
        }
        return fResult;
    }
    bool sc30mg3_est_v_neprovereno(int num)
    {
        // Linear search of the live part of the queue; it keeps a cell from being queued twice.
        bool fResult = false;
        for (int i = 0; i < num_ne_provereno; i++)
        {
            if (Buf_ne_provereno[i] == num)
            {
                fResult = true;
            }
        }
        return fResult;
    }

    //метод общей проверки наращивания - вынесен сразу после обнаружения - необходимо для работы функционала
    private void ControlFinishGamesc30mg3()
    {
        // Counts the tiles coded 1..8, over 0..max_size in game_mode 2 and over 0..272 otherwise.
        // At 20 or fewer, the seedling object is removed. At 0 the level is over: the shooting UI
        // is hidden, every bonus flag is set so no generator places anything, bonus objects are
        // destroyed and the field codes are zeroed. Then either the payout is awaited through
        // konec_zalivki or, after next_processing, after_double runs at once.
        int i;
        int num_ostalos = 0;
        //контроль по непустым фишам
        if (game_mode == 2)
        {
            for (i = 0; i <= max_size; i++)
            {
                if ((Buf_Index[i] > 0) && (Buf_Index[i] <= 8))
                {
                    num_ostalos++;
                }
            }
        }
        else {     //
            for (i = 0; i <= 272; i++)
            {
                if ((Buf_Index[i] > 0) && (Buf_Index[i] <= 8))
                {
                    num_ostalos++;
                }
            }
        }
        if ((num_ostalos <= 20) && (rassada_global != null))
        { //если осталость 20 либо меньше то удаляем рассаду - удалить рассаду можно только в этом случае
            ManagerPackOperation.RemoveFromQueueScalingPack(rassada_global.transform.GetChild(0).gameObject, false);
            Destroy(rassada_global);
            rassada_place = 300;
        }
        // The level is complete only when no tile coded 1..8 remains; code-9 tiles are destroyed
        // below.
        if ((num_ostalos == 0) && (f_podgotovka == 0))
        { //выставляем флаголки если закончено
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(shoot_lock1, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(shoot_lock2, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(shoot_lock3, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(shoot_lock4, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(cherta_horizont, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(cherta_vertikal, false);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(text_ostalos_shoot, false);
            digit_to_next.SetActive(false);
            cherta_horizont.SetActive(false);
            cherta_vertikal.SetActive(false);
            text_ostalos_shoot.SetActive(false);
            f_shoot = 0;
            trigger_shoot.SetActive(false);
            trigger_lock1.SetActive(false);
            trigger_lock2.SetActive(false);
            trigger_lock3.SetActive(false);
            trigger_lock4.SetActive(false);
            shoot_lock1.SetActive(false);
            shoot_lock2.SetActive(false);
            shoot_lock3.SetActive(false);
            shoot_lock4.SetActive(false);
            f_podgotovka = 1;
            //обнуляем флажки, чтобы клиент не видел подстановки при недостаче
            bomba_est = 1;
            color_kill_est = 1;
            grib_est = 1;
            trezubec_est = 1;
            grib_place = 300;
            rassada_est = 1;
            rassada_place = 300;
            trezubec_place = 300;
            color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
            bomba_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);

            //удаляем с поля бонусы
            GameObject[] mini_games_fishki = GameObject.FindGameObjectsWithTag("Minigame_fishka");
            // Bonus objects (mushrooms, tridents, seedlings) carry the Minigame_fishka tag. Their
            // scaling animations are dropped before they are destroyed.
            for (i = 0; i < mini_games_fishki.Length; i++)
            {
                ManagerPackOperation.RemoveFromQueueScalingPack(mini_games_fishki[i].transform.GetChild(0).gameObject, false);
                Destroy(mini_games_fishki[i]);
            }
            change_temp.transform.position = new Vector3(20, 20, 185.0f);
            //удаляем с поля бомбы отдельно так как бомбы имеют отдельный тэг
            for (i = 0; i <= 272; i++)
            {
                // Code-9 tiles are destroyed here; coloured tiles were already exploded when they
                // were cleared.
                if (Buf_Index[i] == 9)
                {
                    Destroy(mas_fishka[i]);
                }
            }
            //обнуляем поле чтобы не создавать новго котла
            for (i = 0; i <= 272; i++)
            {
                Buf_Index[i] = 0;
            }
            // Input stays locked until konec_zalivki receives the end of a money flow.
            if (next_pressed == 0)
            {
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                ManagerMoneyControl.EventEndFlowMoney.AddListener(konec_zalivki);
                if (ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
                {
                    time_to_double = 1;
                }
            }
            else
            {
                next_pressed = 0;
                after_double();
            }
        }
    }
    //запускаем событие ближе к концу
    void konec_zalivki(En_SourceMoneyFlow t_money_flow) {
        // Handles the end of a money flow. It unlocks input and unsubscribes itself, so it runs
        // once per level end.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        ManagerMoneyControl.EventEndFlowMoney.RemoveListener(konec_zalivki);
        // Only a gaming_win flow continues. It offers the double game when time_to_double is set;
        // otherwise it moves the level win into the total and goes on with after_double. For other
        // flow types the handler ends after unsubscribing.
        if (t_money_flow == En_SourceMoneyFlow.gaming_win)
        {
            if (time_to_double == 1)
            {
                time_to_double = 0;
                start_double();
            } else {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
                after_double();
            }
        }
    }
    //------------
    public override void OnEndAskDoubleOrDoubleGame() {
        // Whatever the outcome of the double dialog or game, the level sequence continues with
        // after_double.
        after_double();
    }
    //-- вызовится если закончилась заливка денег    
    void start_double()
    {        
        // A double is offered only when the level earned something; with levelWin 0 the sequence
        // goes straight on.
        if(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
        {
            ManagerMoneyControl.SetAskDoubleValue(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);
            ManagerDialog.ShowAskDoubleMessage();
        } else {
            after_double();
        }
    }
    //----------
    void after_double()
    {
        // Closes a finished level: fades the overlays in, records progress, saves, and then either
        // ends the colour mode with the final message or starts the next level. The level counter
        // of the current colour count advances only when that mode's sub_level flag was 1.
        // Afterwards the flag is set to 0, together with sub_level_hard or sub_level_move in game
        // modes 1 and 2, so the next level builds a new field instead of restoring the saved one.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_1, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_2, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_3, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(overlay_4, 0.3f, 1, true);
        //СТАВИМ ФЛАЖОК ЧТО ВСЕ ВЫПОЛНЕННО  ... за кодом следит и если последняя ставит флаг ++ запись в файл
        int est_per_ok = 1;
        // est_per_ok stays 1 only when the current mode's field had been fully revealed, which is
        // when Update sets its sub_level flag.
        if ((MainMenuGlobClass.count_play_color == 2) && (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 0))
        {
            est_per_ok = 0;
        }
        if (MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 0)
        {
            est_per_ok = 0;
        }
        if (MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 0)
        {
            est_per_ok = 0;
        }
        if (MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 0)
        {
            est_per_ok = 0;
        }
        if (MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 0)
        {
            est_per_ok = 0;
        }
        if (MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 0)
        {
            est_per_ok = 0;
        }
        //убираем сохраненные реализации поля
        if (MainMenuGlobClass.count_play_color == 2)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 = 0;
        if (MainMenuGlobClass.count_play_color == 3)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 = 0;
        if (MainMenuGlobClass.count_play_color == 4)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 = 0;
        if (MainMenuGlobClass.count_play_color == 5)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 = 0;
        if (MainMenuGlobClass.count_play_color == 6)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 = 0;
        if (MainMenuGlobClass.count_play_color == 7)
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 = 0;
        if (game_mode == 1)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_hard = 0;
        }
        if (game_mode == 2)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_move = 0;
        }
        //------------при полном прохождении кусок кода для окончания
        if (MainMenuGlobClass.count_play_color == 2)
        {
            // AchievStates_N is indexed from 0 by level. The finished level, level - plus, gets 2
            // in slot level - plus - 1. The next slot gets 1 unless it already holds 2 or the
            // finished level is the mode's last (40 here). For example, finishing level 7 sets
            // slot 6 to 2 and slot 7 to 1.
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[level - 1 - plus] = 2;
            if ((level - plus != 40) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_2++; //прибавляем ++
                level++;
            }
            // Saving is skipped while a double game is in progress or a doubleWin is pending;
            // b_in_double_game is cleared instead.
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game && ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
            {
                PMClobalFunc.saveGame();
            } else {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            // A value of 41 means level 40, the last with 2 colours, was just completed. The
            // return to the menu follows 4 s later, and the method ends without starting another
            // level.
            if (level - plus == 41)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        if (MainMenuGlobClass.count_play_color == 3)
        {
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[level - 1 - plus] = 2;
            if ((level - plus != 80) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_3++; //прибавляем ++
                level++;
            }
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game && ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
            {
                PMClobalFunc.saveGame();
            }
            else
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            if (level - plus == 81)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        if (MainMenuGlobClass.count_play_color == 4)
        {
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[level - 1 - plus] = 2;
            if ((level - plus != 40) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_4++; //прибавляем ++
                level++;
            }
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game && ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
            {
                PMClobalFunc.saveGame();
            }
            else
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            if (level - plus == 41)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        //--------
        if (MainMenuGlobClass.count_play_color == 5)
        {
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[level - 1 - plus] = 2;
            if ((level - plus != 15) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_5++; //прибавляем ++
                level++;
            }
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game && ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
            {
                PMClobalFunc.saveGame();
            }
            else
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            if (level - plus == 16)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        if (MainMenuGlobClass.count_play_color == 6)
        {
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[level - 1 - plus] = 2;
            if ((level - plus != 10) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_6++; //прибавляем ++
                level++;
            }
            // For 6 and 7 colours, saving depends on b_in_double_game alone.
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
            {
                PMClobalFunc.saveGame();
            }
            else
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            if (level - plus == 11)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        if (MainMenuGlobClass.count_play_color == 7)
        {
            UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[level - 1 - plus] = 2;
            if ((level - plus != 5) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[(level - plus)] != 2))
            {
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[(level - plus)] = 1;
            }
            if (est_per_ok == 1)
            { //прибавляем только если прошел оригинал, а не низ.
                ManagerGlobaLFunc.PStrCurThrowScenes.level_7++; //прибавляем ++
                level++;
            }
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
            {
                PMClobalFunc.saveGame();
            }
            else
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            }
            if (level - plus == 6)
            { //если последний уровень пройден
                Invoke("after_excellent", 4f);
                UserDefinedClass.zapret_pokaza = 0;
                ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
                return; //возвращаемся в меню и разрешаем кликать после окончания
            }
        }
        // Next level in the same mode: sc01_start_level builds the field, and the side tiles are
        // recoloured 0.3 s later.
        sc01_start_level();
        Invoke("sc01_init_sides", 0.3f);
    }
    //метод для перехода по кнопке next
    public void next_processing()
    {
        // Ends the level early from the next button. It pays any level win, destroys every tile
        // and empties the field. ControlFinishGamesc30mg3 then sees an empty field and, with
        // next_pressed set, calls after_double at once.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
        { //если были заработанные деньги в игре - залить их
            ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
        }
        int i;
        for (i = 0; i <= 272; i++)
        {
            if (Buf_Index[i] != 0)
                Destroy(mas_fishka[i]); //удаляем все фишки
            Buf_Index[i] = 0;
        }
        next_pressed = 1;
        ControlFinishGamesc30mg3(); //имитируем окончание уровня без получения очков - сразу панель если стоит
    }
    /// <summary>
    /// Sets the stored level of the finished mode back to 1, unlocks input and returns to the
    /// main_menu scene.
    /// </summary>
    void after_excellent()
    {
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        //обнулили счетчики для выхода в первое меню
        if (MainMenuGlobClass.count_play_color == 2)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_2 = 1;
        if (MainMenuGlobClass.count_play_color == 3)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_3 = 1;
        if (MainMenuGlobClass.count_play_color == 4)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_4 = 1;
        if (MainMenuGlobClass.count_play_color == 5)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_5 = 1;
        if (MainMenuGlobClass.count_play_color == 6)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_6 = 1;
        if (MainMenuGlobClass.count_play_color == 7)
            ManagerGlobaLFunc.PStrCurThrowScenes.level_7 = 1;

        level = 1;
        PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
    }
    //метод начала движения полосок вверх
    public void sc01_move()
    {
        // Raises the field one row in game_mode 2. Tiles in the top row count as lost, and every
        // tile from index 21 up to max_size is animated to the cell above it, walking down from
        // the highest index; empty cells are snapped there directly. When nothing was set moving,
        // set_new_places runs immediately.
        f_in_moving = 1; //флаг для запрета на нажатие стрелки вверх
        f_nado_dvigat = 0;
        num_move = 0; //нужно, чтобы выполнять эти функции только 1 раз
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        int i;
        for (i = 0; i <= 20; i++)
        {
            if (Buf_Index[i] != 0) count_lose++;
        }
        digit_lose.GetComponent<TextMesh>().text = count_lose.ToString();
        for (i = max_size; i >= 21; i--) //двигать все кроме первого ряда
        {
            if (Buf_Index[i] != 0)
            {
                mas_fishka[i].GetComponent<sc01_fishka_main_class>().pos_begin = mas_fishka[i].transform.position;
                mas_fishka[i].GetComponent<sc01_fishka_main_class>().pos_end = new Vector3(Xpos_kletka[i], Ypos_kletka[i - 21], mas_fishka[i].transform.position.z);
                mas_fishka[i].GetComponent<sc01_fishka_main_class>().start_move();
                num_move_fishka = num_move_fishka + 1;   // каждый раз надо вычитать - когда счетчик обнулиться - делаем замену
            }
            else mas_fishka[i].transform.position = new Vector3(Xpos_kletka[i], Ypos_kletka[i - 21], mas_fishka[i].transform.position.z);
        }
        // With no tile moving, no completion would finish the rise, so the codes are shifted here
        // directly.
        if (num_move_fishka == 0)
        {
            set_new_places(); //если нечего не двигалось двигать
        }
    }
    //замена фишек в первом элементе массива после движения
    public void set_new_places()
    {
        // Finishes the rise. Each cell takes the code of the cell one row below it, the objects
        // are shown or hidden and their sprites reset to the new codes, and the remaining count is
        // refreshed before the finish check.
        int i;
        for (i = 0; i <= max_size - 21; i++)
        {
            Buf_Index[i] = Buf_Index[i + 21];
            if (Buf_Index[i + 21] == 0)
            {
                mas_fishka[i].SetActive(false);
            }
            else
            {
                mas_fishka[i].SetActive(true);
            }
            mas_fishka[i].transform.position = new Vector3(Xpos_kletka[i], Ypos_kletka[i], 185.0f);
            mas_fishka[i].GetComponent<sc01_fishka_main_class>().color_index = Buf_Index[i];
            if (Buf_Index[i] != 0)
            {
                mas_fishka[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[Buf_Index[i]];
            }
        }
        f_in_moving = 0;
        //перерасчитываем отстаток
        count_ostalos = 0;
        for (i = 0; i <= max_size; i++)
        {
            if (Buf_Index[i] != 0) count_ostalos++;
        }
        digit_ostalos.GetComponent<TextMesh>().text = count_ostalos.ToString();
        ControlFinishGamesc30mg3();
    }
    //проверка на то можно ли подниматься вверх
    public void sc01_strelka_complete()
    {
        // Requests a rise. It happens at once if no tile is in flight, clearing and side movement
        // are done, and no rise is already running. Otherwise f_nado_dvigat keeps the request
        // open.
        int i;
        int num_move_find = 0;
        for (i = 0; i <= 272; i++)
        {
            num_move_find += Buf_move[i];
        }
        f_nado_dvigat = 1;
        if ((num_move_find == 0) && (f_end_side_move == 1) && (f_end_vzryv == 1) && (f_in_moving == 0))
        {
            sc01_move();
        }
    }
    //строка проверки после действия бомбы
    public void proverka_move()
    {
        // Runs a requested rise once no cell is in flight; it is called when clearing or side
        // movement ends.
        int i, num_move_find = 0;
        for (i = 0; i <= 272; i++)
        {
            num_move_find += Buf_move[i];
        }
        if ((f_nado_dvigat == 1) && (num_move_find == 0))
        {
            sc01_move();
        }
    }
    //переопределяем метод сохранения
    public override void OnSaveGame()
    {
        // Writes the current colour count's field into IndexStates_N: cells 0..272, then left
        // 273..311, right 313..351, top 353..415 and bottom 417..479. Slots 312, 352 and 416 are
        // not written. sc01_init_sides reads the side tiles back from the same offsets.
        int i;
        if (MainMenuGlobClass.count_play_color == 2)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
        if (MainMenuGlobClass.count_play_color == 3)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
        if (MainMenuGlobClass.count_play_color == 4)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
        if (MainMenuGlobClass.count_play_color == 5)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
        if (MainMenuGlobClass.count_play_color == 6)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
        if (MainMenuGlobClass.count_play_color == 7)
        {
            for (i = 0; i <= 272; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i] = Buf_Index[i];
            }
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i] = mas_fishka_left[i - 273].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i] = mas_fishka_right[i - 313].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i] = mas_fishka_up[i - 353].GetComponent<sc01_fishka_side_class>().color_index;
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i] = mas_fishka_down[i - 417].GetComponent<sc01_fishka_side_class>().color_index;
            }
        }
    }

    // метод сбрасывающий какие меню активны
    public override bool HelpHintPressing()
    {
        // Returns true without checking anything.
        return true;
    }
    //---------стрельба из пистолета
    public void sc01_start_shooting(int type)
    {
        // Enters shooting mode with type shots. It fades in the lock sprites, aim lines and
        // counter, and activates the triggers; from then on Update follows the cursor, and
        // sc01_shoot_processing handles each shot.
        f_shoot = 1;
        ManagerPackOperation.QueueAppearDisappearSprite(shoot_lock1, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(shoot_lock2, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(shoot_lock3, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(shoot_lock4, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(cherta_horizont, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(cherta_vertikal, 0.3f, 1, true);
        ManagerPackOperation.QueueAppearDisappearSprite(text_ostalos_shoot, 0.3f, 1, true);
        trigger_shoot.SetActive(true);
        trigger_lock1.SetActive(true);
        trigger_lock2.SetActive(true);
        trigger_lock3.SetActive(true);
        trigger_lock4.SetActive(true);
        text_ostalos_shoot.SetActive(true);
        digit_ostalos_shoot = type;
        text_ostalos_shoot.GetComponent<TextMesh>().text = digit_ostalos_shoot.ToString();
        text_ostalos_shoot.transform.position = new Vector3(cur_mouse_pos.x + 0.2f, cur_mouse_pos.y + 0.2f, 100.0f);
    }
    //метод перемещения из пистолета
    public void sc01_shoot_processing()
    {
        // Removes the tile under the cursor if its code is 1..7: it scores cost*2, empties the
        // cell, parks any bomb or colour-kill marker there and runs the finish check. A shot at an
        // empty cell or any other code uses no shot. When the count reaches 0, the shooting UI is
        // hidden.
        cur_mouse_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        sc23mg2_get_index(cur_mouse_pos.x, cur_mouse_pos.y);
        if ((Buf_Index[cur_index] >= 1) && (Buf_Index[cur_index] <= 7))
        {
            digit_ostalos_shoot--;
            text_ostalos_shoot.GetComponent<TextMesh>().text = digit_ostalos_shoot.ToString();
            text_ostalos_shoot.transform.position = new Vector3(cur_mouse_pos.x + 0.2f, cur_mouse_pos.y + 0.2f, 100.0f);
            mas_fishka[cur_index].GetComponent<physics_ball_control_class>().JumpOutFromFieldAndDie();
            pokaz_small(cost * 2);
            //SOUND PLAY
            ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
            Buf_Index[cur_index] = 0;
            if (bomba_place == cur_index)
            {
                bomba_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                bomba_place = 300;
            }
            if (kill_place == cur_index)
            {
                color_kill_temp.transform.position = new Vector3(8.5f, -0.72f, 184.0f);
                kill_place = 300;
            }
            ControlFinishGamesc30mg3();
            // The finish check above may already have hidden this UI if the shot emptied the
            // field.
            if (digit_ostalos_shoot == 0)
            {
                cherta_horizont.SetActive(false);
                cherta_vertikal.SetActive(false);
                text_ostalos_shoot.SetActive(false);
                f_shoot = 0;
                trigger_shoot.SetActive(false);
                trigger_lock1.SetActive(false);
                trigger_lock2.SetActive(false);
                trigger_lock3.SetActive(false);
                trigger_lock4.SetActive(false);
                shoot_lock1.SetActive(false);
                shoot_lock2.SetActive(false);
                shoot_lock3.SetActive(false);
                shoot_lock4.SetActive(false);
            }
        }
    }

    //метод перевода сторон в трезубцы и запрета их игрового функционала
    public void sc01_prepare_trezubec()
    {

        // Turns the collider-bearing side rows into trident launchers. Trident sprites, rotated
        // toward the field, go on top tiles 43..61, bottom tiles 1..19, and every third left tile
        // (5..35) and right tile (3..33). These are the rows facing the field without their end
        // tiles. The end tiles (top 42 and 62, bottom 0 and 20, left 2 and 38, right 0 and 36)
        // have their colliders disabled.
        int i;
        for (i = 43; i <= 61; i++)
        {
            mas_fishka_up[i].GetComponent<SpriteRenderer>().sprite = trezubec_sprite;
            mas_fishka_up[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
        }
        for (i = 1; i <= 19; i++)
        {
            mas_fishka_down[i].GetComponent<SpriteRenderer>().sprite = trezubec_sprite;
            mas_fishka_down[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        for (i = 5; i <= 35; i = i + 3)
        {
            mas_fishka_left[i].GetComponent<SpriteRenderer>().sprite = trezubec_sprite;
            mas_fishka_left[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 270.0f);
        }
        for (i = 3; i <= 33; i = i + 3)
        {
            mas_fishka_right[i].GetComponent<SpriteRenderer>().sprite = trezubec_sprite;
            mas_fishka_right[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
        }
        //убираем коллайдеры у них
        mas_fishka_up[42].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_up[62].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_down[0].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_down[20].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_left[2].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_left[38].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_right[0].GetComponent<CircleCollider2D>().enabled = false;
        mas_fishka_right[36].GetComponent<CircleCollider2D>().enabled = false;
        //shade
        shade_trezubec.SetActive(true);
        f_storona_trezubec = 1;
    }
    //метод убивания фишки в полоске которую трезубим
    public void ubivaem_stroku(int index_fishka)
    {
        // Fires a trident shot from side tile index_fishka. It scores cost*40, restores every side
        // sprite and collider, locks input and starts the effect controller's line of shot toward
        // the opposite border; end_of_fly and kill_of_fly then handle the results. For example,
        // 412 is bottom tile 12, so the shot starts one Sdvig above that tile, heads up and ends
        // at granica_up.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        pokaz_small(cost * 40);
        //декорируем
        int i;
        for (i = 42; i <= 62; i++)
        {
            mas_fishka_up[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[mas_fishka_up[i].GetComponent<sc01_fishka_side_class>().color_index];
            mas_fishka_up[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        for (i = 0; i <= 20; i++)
        {
            mas_fishka_down[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[mas_fishka_down[i].GetComponent<sc01_fishka_side_class>().color_index];
            mas_fishka_down[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        for (i = 2; i <= 38; i = i + 3)
        {
            mas_fishka_left[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[mas_fishka_left[i].GetComponent<sc01_fishka_side_class>().color_index];
            mas_fishka_left[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        for (i = 0; i <= 36; i = i + 3)
        {
            mas_fishka_right[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().color_index];
            mas_fishka_right[i].transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        f_storona_trezubec = 0;
        //возвращаем коллайдеры
        mas_fishka_up[42].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_up[62].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_down[0].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_down[20].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_left[2].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_left[38].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_right[0].GetComponent<CircleCollider2D>().enabled = true;
        mas_fishka_right[36].GetComponent<CircleCollider2D>().enabled = true;
        //shade
        shade_trezubec.SetActive(false);
        //анимация ТАМ ТОЖЕ
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        first_end_of_fly = 0;
        ManagerSound.PlaySound("pulemet", 2);
        f_strela_shoot = 1;
        // The hundreds digit selects the bank, and index % 100 selects the tile within it.
        if (index_fishka >= 400)
        {
            part_direction = new Vector3(0, 1.0f, 0);
            last_obj = granica_up;
            first_obj = mas_fishka_down[index_fishka % 100];                                                 //зависит стоит ли тут в котле фишка или стоит сторона
            start_position = new Vector3(first_obj.transform.position.x, first_obj.transform.position.y + Sdvig, 184.0f);
        }
        else
        {
            if (index_fishka >= 300)
            {
                part_direction = new Vector3(0, -1.0f, 0);
                last_obj = granica_down;
                first_obj = mas_fishka_up[index_fishka % 100];                                              //зависит стоит ли тут в котле фишка или стоит сторона
                start_position = new Vector3(first_obj.transform.position.x, first_obj.transform.position.y - Sdvig, 184.0f);
            }
            else
            {
                if (index_fishka >= 200)
                {
                    part_direction = new Vector3(-1.0f, 0, 0);
                    last_obj = granica_left;
                    first_obj = mas_fishka_right[index_fishka % 100];                                            //зависит стоит ли тут в котле фишка или стоит сторона
                    start_position = new Vector3(first_obj.transform.position.x - Sdvig, first_obj.transform.position.y, 184.0f);
                }
                else
                {
                    if (index_fishka >= 100)
                    {
                        part_direction = new Vector3(1.0f, 0, 0);
                        last_obj = granica_right;
                        first_obj = mas_fishka_left[index_fishka % 100];                                             //зависит стоит ли тут в котле фишка или стоит сторона
                        start_position = new Vector3(first_obj.transform.position.x + Sdvig, first_obj.transform.position.y, 184.0f);
                    }
                }
            }
        }
        // The line of shot starts at start_position, runs along part_direction and ends at
        // last_obj.
        Peffect.StartLineOfShot(start_position, part_direction, last_obj, 0.1f, 2, true, false);
    }
    //переоределяем закрытие меню
    public override void OnClosedMenuOptionsOnScene()
    {
    }
    //переоределяем открытие меню
    public override void OnOpenMenuOptionsOnScene()
    {
    }
    //контроль после исчезновения обвеса
    private void LateUpdate()
    {
        // Runs the deferred group check once, after the last new tile of a batch. Doing this in
        // LateUpdate places it after every Update call of the frame. It also resets f_dop_popali
        // and unlocks input.
        if (f_late_update == 1)
        {
            f_late_update = 0;
            sc01_control_complete();
            f_dop_popali = 0;
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
    }
    /// <summary>
    /// Has two jobs. While f_pokazivaem is 1, it activates one field tile per pass, skipping empty
    /// cells, and then finishes the level start. Otherwise, in shooting mode, it moves the cross
    /// and the aim lines with the cursor.
    /// </summary>
    private void Update()
    {
        if (f_pokazivaem == 1)
        { //если должны показывать фишки спомощью корутин
            if (Time.time - TimeToGo > 0.001)
            { //первый раз проходит постоянно пока время не выйдет
                // Skips empty cells. The scan stops at 272 at the latest, so each pass advances
                // num_pokaz and the 273 end test is always reached.
                while (Buf_Index[num_pokaz] == 0 && num_pokaz < 272) { num_pokaz++; }
                if (mas_fishka[num_pokaz] != null)
                {
                    mas_fishka[num_pokaz].SetActive(true);
                }
                num_pokaz++;
                if (num_pokaz == 273)
                {
                    // The collision listener is registered 0.1 s after the first complete reveal
                    // of the scene.
                    if (f_nado_start_callback == 0)
                    {
                        f_nado_start_callback = 1;
                        this.Invoke("start_callback", 0.1f);
                    }
                    num_pokaz = 0;
                    f_pokazivaem = 0;
                    // Setting sub_level_N to 1 makes the next sc01_start_level restore the field
                    // from IndexStates_N, and lets after_double advance the level counter.
                    if (MainMenuGlobClass.count_play_color == 2)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 = 1;
                    }
                    if (MainMenuGlobClass.count_play_color == 3)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 = 1;
                    }
                    if (MainMenuGlobClass.count_play_color == 4)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 = 1;
                    }
                    if (MainMenuGlobClass.count_play_color == 5)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 = 1;
                    }
                    if (MainMenuGlobClass.count_play_color == 6)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 = 1;
                    }
                    if (MainMenuGlobClass.count_play_color == 7)
                    {
                        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 = 1;
                    }
                    // In game_mode 2 the cells beyond 272 are activated as well, and both counters
                    // are reset.
                    if (game_mode == 2)
                    {
                        for (int i = 273; i <= max_size; i++)
                        {
                            if (Buf_Index[i] != 0)
                            {
                                mas_fishka[i].SetActive(true);
                            }
                        }
                        count_ostalos = 0;
                        for (int i = 0; i <= max_size; i++)
                        {
                            if (Buf_Index[i] != 0) count_ostalos++;
                        }
                        count_lose = 0;
                        digit_ostalos.GetComponent<TextMesh>().text = count_ostalos.ToString();
                        digit_lose.GetComponent<TextMesh>().text = count_lose.ToString();
                    }
                    // The banner is hidden and input unlocked 0.3 s later.
                    Invoke("naher_begin", 0.3f);
                }
                else TimeToGo = Time.time;
            }
        }
        else
        {
            if (f_shoot == 1)
            { //если отстреливаем фишки
                cur_mouse_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // The aim follows the cursor only while it is inside the field's rectangle.
                if ((cur_mouse_pos.x > -4.1f) && (cur_mouse_pos.x < 4.1f) && (cur_mouse_pos.y < 2.47f) && (cur_mouse_pos.y > -2.5f))
                {
                    Peffect.SetCrossEffectToPosition(cur_mouse_pos);
                    //позиционируем линии прицела по курсору
                    cherta_horizont.transform.position = new Vector3(Xpos_kletka[10], cur_mouse_pos.y, cherta_horizont.transform.position.z);
                    cherta_vertikal.transform.position = new Vector3(cur_mouse_pos.x, Ypos_kletka[126], cherta_vertikal.transform.position.z);
                    text_ostalos_shoot.transform.position = new Vector3(cur_mouse_pos.x + 0.5f, cur_mouse_pos.y + 0.5f, 100.0f);
                }
            }
        }
    }
    //делаем задержку начала игры чтобы не обрабатывался клик
    private void naher_begin() {
        info_begin.SetActive(false);
        unlock();
    }
    //метод обратной задачи читает координаты выбранной фигуры и из выводит в индекс
    private void sc23mg2_get_index(float Xpos, float Ypos)
    {
        // Inverts the cell coordinates: subtracting the outer edge of cell 0 (x -4.2, y 2.6) and
        // dividing by 0.4 gives the column and row. For example, (-3.2, 1.6) gives floor(2.5) = 2
        // for both, so the index is 44. A point outside the grid gives an index outside 0..272, so
        // callers must pass points over the field.
        Xindex = (int)Mathf.Floor((Xpos - (Xpos_kletka[0] - Sdvig / 2)) / Sdvig);
        Yindex = (int)Mathf.Floor(((Ypos_kletka[0] + Sdvig / 2) - Ypos) / Sdvig);
        cur_index = Xindex + 21 * Yindex;
    }
    //----ИНИЦИАЛИЗАТОР СТОРОН
    private void sc01_init_sides()
    {
        // On the first call, creates the 204 side tiles at their slots, gives the row nearest the
        // field a collider of radius 0.19, and numbers the tiles by bank (left +100, right +200,
        // top +300, bottom +400). Tiles are coloured from the save when the mode's sub_level flag
        // is 1, and randomly from 1..max_color otherwise. Later calls only give every side tile a
        // new random colour.
        int i;
        int temp;
        // These arrays receive the saved side colours from the same offsets that OnSaveGame
        // writes.
        int[] mas_left = new int[39];
        int[] mas_right = new int[39];
        int[] mas_up = new int[63];
        int[] mas_down = new int[63];
        //-------для паттерна по параметрам
        if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_2[i];
            }
        }
        if (MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_3[i];
            }
        }
        if (MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_4[i];
            }
        }
        if (MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_5[i];
            }
        }
        if (MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_6[i];
            }
        }
        if (MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
        {
            //сторона слева
            for (i = 273; i < 312; i++)
            {
                mas_left[i - 273] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i];
            }
            //сторона справа
            for (i = 313; i < 352; i++)
            {
                mas_right[i - 313] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i];
            }
            //сторона вверх
            for (i = 353; i < 416; i++)
            {
                mas_up[i - 353] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i];
            }
            //сторона вниз
            for (i = 417; i < 480; i++)
            {
                mas_down[i - 417] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_7[i];
            }
        }
        if (f_sgenerili_storony == 0)
        {
            f_sgenerili_storony = 1;
            //генерим левую колонку
            X_left = new float[39];
            Y_left = new float[39];
            mas_fishka_left = new GameObject[39];
            X_left[0] = -5.26f;
            Y_left[0] = 2.4f;
            i = 0;
            int i1 = 0;
            for (i = 0; i <= 12; i++)
            {
                for (i1 = 0; i1 <= 2; i1++)
                {
                    // Three slots per row: left slot i sits in column i % 3 of row i / 3, at x =
                    // -5.26 + 0.4 * column.
                    X_left[i1 + i * 3] = X_left[0] + i1 * Sdvig;
                    Y_left[i1 + i * 3] = Y_left[0] - i * Sdvig;
                }
            }
            for (i = 0; i <= 38; i++)
            {
                mas_fishka_left[i] = Instantiate(fishka_side_temp);
                mas_fishka_left[i].transform.position = new Vector3(X_left[i], Y_left[i], 183.0f);
                mas_fishka_left[i].GetComponent<sc01_fishka_side_class>().fishka_index = (i + 100);
                // i % 3 == 2 is the left bank's column nearest the field, at x = -4.46.
                if (i % 3 == 2)
                {
                    mas_fishka_left[i].AddComponent<CircleCollider2D>();
                    mas_fishka_left[i].GetComponent<CircleCollider2D>().radius = 0.19f;
                    mas_fishka_left[i].GetComponent<sc01_fishka_side_class>().f_est_collaider = 1;
                }
                if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1 ||
          MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1 ||
          MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1 ||
          MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1 ||
          MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1 ||
          MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
                {
                    temp = mas_left[i];
                }
                else
                {
                    temp = Random.Range(1, max_color + 1);
                }
                mas_fishka_left[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_left[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            //------------генерим правую колонку
            X_right = new float[39];
            Y_right = new float[39];
            mas_fishka_right = new GameObject[39];
            X_right[0] = 4.46f;
            Y_right[0] = 2.4f;
            i = 0;
            i1 = 0;
            for (i = 0; i <= 12; i++)
            {
                for (i1 = 0; i1 <= 2; i1++)
                {
                    X_right[i1 + i * 3] = X_right[0] + i1 * Sdvig;
                    Y_right[i1 + i * 3] = Y_right[0] - i * Sdvig;
                }
            }
            for (i = 0; i <= 38; i++)
            {
                mas_fishka_right[i] = Instantiate(fishka_side_temp);
                mas_fishka_right[i].transform.position = new Vector3(X_right[i], Y_right[i], 183.0f);
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().fishka_index = (i + 200);
                // i % 3 == 0 is the right bank's column nearest the field, at x = 4.46.
                if (i % 3 == 0)
                {
                    mas_fishka_right[i].AddComponent<CircleCollider2D>();
                    mas_fishka_right[i].GetComponent<CircleCollider2D>().radius = 0.19f;
                    mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().f_est_collaider = 1;
                }
                if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1 ||
          MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1 ||
          MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1 ||
          MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1 ||
          MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1 ||
          MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
                {
                    temp = mas_right[i];
                }
                else
                {
                    temp = Random.Range(1, max_color + 1);
                }
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_right[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            //------------генерим верхнюю колонку
            X_up = new float[63];
            Y_up = new float[63];
            mas_fishka_up = new GameObject[63];
            X_up[0] = -4.0f;
            Y_up[0] = 3.64f;
            i = 0;
            i1 = 0;
            for (i = 0; i <= 2; i++)
            {
                for (i1 = 0; i1 <= 20; i1++)
                {
                    X_up[i1 + i * 21] = X_up[0] + i1 * Sdvig;
                    Y_up[i1 + i * 21] = Y_up[0] - i * Sdvig;
                }
            }
            for (i = 0; i <= 62; i++)
            {
                mas_fishka_up[i] = Instantiate(fishka_side_temp);
                mas_fishka_up[i].transform.position = new Vector3(X_up[i], Y_up[i], 183.0f);
                mas_fishka_up[i].GetComponent<sc01_fishka_side_class>().fishka_index = (i + 300);
                // Indexes 42..62 are the top bank's lowest row, at y = 3.64 - 0.8 = 2.84.
                if (i >= 42)
                {
                    mas_fishka_up[i].AddComponent<CircleCollider2D>();
                    mas_fishka_up[i].GetComponent<CircleCollider2D>().radius = 0.19f;
                    mas_fishka_up[i].GetComponent<sc01_fishka_side_class>().f_est_collaider = 1;
                }
                if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1 ||
          MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1 ||
          MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1 ||
          MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1 ||
          MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1 ||
          MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
                {
                    temp = mas_up[i];
                }
                else
                {
                    temp = Random.Range(1, max_color + 1);
                }
                mas_fishka_up[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_up[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            //----------генерим нижнюю колонку
            X_down = new float[63];
            Y_down = new float[63];
            mas_fishka_down = new GameObject[63];
            X_down[0] = -4.0f;
            Y_down[0] = -2.83f;
            i = 0;
            i1 = 0;
            for (i = 0; i <= 2; i++)
            {
                for (i1 = 0; i1 <= 20; i1++)
                {
                    X_down[i1 + i * 21] = X_down[0] + i1 * Sdvig;
                    Y_down[i1 + i * 21] = Y_down[0] - i * Sdvig;
                }
            }
            for (i = 0; i <= 62; i++)
            {
                mas_fishka_down[i] = Instantiate(fishka_side_temp);
                mas_fishka_down[i].transform.position = new Vector3(X_down[i], Y_down[i], 183.0f);
                mas_fishka_down[i].GetComponent<sc01_fishka_side_class>().fishka_index = (i + 400);
                // The first 21 tiles are the bottom bank's top row, at y = -2.83.
                if (i < 21)
                {
                    mas_fishka_down[i].AddComponent<CircleCollider2D>();
                    mas_fishka_down[i].GetComponent<CircleCollider2D>().radius = 0.19f;
                    mas_fishka_down[i].GetComponent<sc01_fishka_side_class>().f_est_collaider = 1;
                }
                if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1 ||
          MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1 ||
          MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1 ||
          MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1 ||
          MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1 ||
          MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
                {
                    temp = mas_down[i];
                }
                else
                {
                    temp = Random.Range(1, max_color + 1);
                }
                mas_fishka_down[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_down[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            // The prefab is hidden once all the clones exist.
            fishka_side_temp.SetActive(false);
        }
        else
        { //если фишка уже генерилась
            // Later levels get new random colours only; positions, indexes and colliders stay as
            // they are.
            for (i = 0; i <= 38; i++)
            {
                temp = Random.Range(1, max_color + 1);
                mas_fishka_left[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_left[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            for (i = 0; i <= 38; i++)
            {
                temp = Random.Range(1, max_color + 1);
                mas_fishka_right[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_right[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            for (i = 0; i <= 62; i++)
            {
                temp = Random.Range(1, max_color + 1);
                mas_fishka_up[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_up[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
            for (i = 0; i <= 62; i++)
            {
                temp = Random.Range(1, max_color + 1);
                mas_fishka_down[i].GetComponent<sc01_fishka_side_class>().color_index = temp;
                mas_fishka_down[i].GetComponent<SpriteRenderer>().sprite = mas_sprite[temp];
            }
        }
    }
    //------ метод показа бонуса
    private void pokaz_small(int points)
    {
        // Shows points as a plus sign followed by its digits and adds the points to the game win.
        // num_of_digits counts the sprites including the plus: 2 for 0..9, 3 for 10..99, 4 for
        // 100..999 and 5 for 1000..9999. Leading zeros are dropped. For example, 120 gives four
        // sprites, "+120", centred on x = -4.78 and 0.21 apart.
        float x_com;
        float y_com;
        int i;
        float dx = 0.21f;
        int num_of_digits;
        int x;
        int a, b, c, d, e;
        float zInd;
        zInd = 30f;
        x_com = -4.78f;
        y_com = 2.93f;
        // dx becomes half the spacing, 0.105, so an even number of sprites can straddle the
        // centre.
        dx = dx / 2;

        // Splits points into its ten-thousands e down to its units a. For example, 120 gives e 0,
        // d 0, c 1, b 2 and a 0.
        e = (int)(points / 10000);
        d = (int)((points - e * 10000) / 1000);
        c = (int)((points - e * 10000 - d * 1000) / 100);
        b = (int)((points - e * 10000 - d * 1000 - c * 100) / 10);
        a = (int)(points - e * 10000 - d * 1000 - c * 100 - b * 10);
        //определение количества цифр
        num_of_digits = 6;
        if (e == 0)
        {
            num_of_digits = 5;
            if (d == 0)
            {
                num_of_digits = 4;
                if (c == 0)
                {
                    num_of_digits = 3;
                    if (b == 0)
                    {
                        num_of_digits = 2;
                    }
                }
            }
        }
        //выключение -самой длинной цифры
        for (i = 0; i <= 4; i++)
        {
            // Every digit is stopped and hidden first, so the fade of a previous number does not
            // linger.
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(mas_digit[i], false);
            mas_digit[i].SetActive(false);
        }
        switch (num_of_digits)
        {
            case 2:
                mas_digit[0].GetComponent<SpriteRenderer>().sprite = mas_big[10];
                mas_digit[1].GetComponent<SpriteRenderer>().sprite = mas_big[(x = a)];
                mas_digit[0].transform.position = new Vector3(x_com - dx, y_com, zInd);
                mas_digit[1].transform.position = new Vector3(x_com + dx, y_com, zInd);
                break;
            case 3:
                mas_digit[0].GetComponent<SpriteRenderer>().sprite = mas_big[10];
                mas_digit[1].GetComponent<SpriteRenderer>().sprite = mas_big[(x = b)];
                mas_digit[2].GetComponent<SpriteRenderer>().sprite = mas_big[(x = a)];
                mas_digit[0].transform.position = new Vector3(x_com - dx * 2, y_com, zInd);
                mas_digit[1].transform.position = new Vector3(x_com, y_com, zInd);
                mas_digit[2].transform.position = new Vector3(x_com + dx * 2, y_com, zInd);
                break;
            case 4:
                mas_digit[0].GetComponent<SpriteRenderer>().sprite = mas_big[10];
                mas_digit[1].GetComponent<SpriteRenderer>().sprite = mas_big[(x = c)];
                mas_digit[2].GetComponent<SpriteRenderer>().sprite = mas_big[(x = b)];
                mas_digit[3].GetComponent<SpriteRenderer>().sprite = mas_big[(x = a)];
                mas_digit[0].transform.position = new Vector3(x_com - dx * 2 - dx, y_com, zInd);
                mas_digit[1].transform.position = new Vector3(x_com - dx, y_com, zInd);
                mas_digit[2].transform.position = new Vector3(x_com + dx, y_com, zInd);
                mas_digit[3].transform.position = new Vector3(x_com + dx * 2 + dx, y_com, zInd);
                break;
            case 5:
                mas_digit[0].GetComponent<SpriteRenderer>().sprite = mas_big[10];
                mas_digit[1].GetComponent<SpriteRenderer>().sprite = mas_big[(x = d)];
                mas_digit[2].GetComponent<SpriteRenderer>().sprite = mas_big[(x = c)];
                mas_digit[3].GetComponent<SpriteRenderer>().sprite = mas_big[(x = b)];
                mas_digit[4].GetComponent<SpriteRenderer>().sprite = mas_big[(x = a)];
                mas_digit[0].transform.position = new Vector3(x_com - dx * 4, y_com, zInd);
                mas_digit[1].transform.position = new Vector3(x_com - dx * 2, y_com, zInd);
                mas_digit[2].transform.position = new Vector3(x_com, y_com, zInd);
                mas_digit[3].transform.position = new Vector3(x_com + dx * 2, y_com, zInd);
                mas_digit[4].transform.position = new Vector3(x_com + dx * 4, y_com, zInd);
                break;
        }
        // Each digit shown is made opaque and then fades out over 2 s.
        for (i = 0; i < num_of_digits; i++)
        {
            mas_digit[i].SetActive(true);
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(mas_digit[i], false);
            Color ColorWrk = mas_digit[i].GetComponent<SpriteRenderer>().color;
            ColorWrk.a = 1.0f;//делаем непрозрачным если до этого он был прозрачен
            mas_digit[i].GetComponent<SpriteRenderer>().color = ColorWrk;
            ManagerPackOperation.QueueAppearDisappearSprite(mas_digit[i], 2.0f);
        }
        //кончины показа переходим к месту записи
        ManagerMoneyControl.AddGamePlayWin(points);           
    }
    /// <summary>
    /// Waits 0.5 s and then queues a fade for digit with the given parameters.
    /// </summary>
    IEnumerator process_transparent(GameObject digit, float time_dis_app, float end_alpha, bool appearORdisappear, bool take_cur_alpha, bool will_disable, bool will_unvisible)
    {
        yield return new WaitForSeconds(0.5f);
        ManagerPackOperation.QueueAppearDisappearSprite(digit, time_dis_app, end_alpha, appearORdisappear, take_cur_alpha, will_disable, will_unvisible);
    }
    /// <summary>
    /// Invoked by name for the delayed unlocks after lightning and at the start of a level.
    /// </summary>
    private void unlock()
    {
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
    }
    /// <summary>
    /// Generator delays in seconds. Start raises time_grib_* when there are more than 4 colours,
    /// and change_processing and sc01_generate_change swap time_change_* between the long and short
    /// delays.
    /// </summary>
    private int time_grib_min = 40;
	private int time_grib_max = 45;
	private int time_rassada_min = 40;
	private int time_rassada_max = 45;
	private int time_color_kill = 10;
	private int time_change_min = 10;
	private int time_change_max = 15;                      //времена генерации бонусочков
    /// <summary>
    /// Base score unit. Start multiplies it by the colour factor, and each scoring event multiplies
    /// it by its own factor before calling pokaz_small.
    /// </summary>
    private int cost = 3;                                  //стоимость фишки при удалении
}
