/*
 * Runs the card-doubling round that follows a win: the panel drops in under physics, and when it
 * lands on the middle bound it spawns particles and enables the four face-down player cards. The
 * outcome of each pick (lose, win or same-value retake) is drawn in GenerateResultAndDealerCard
 * before the player clicks. The click only decides which card shows a face that fits that outcome,
 * with FilledOtherPlayerCards filling the other three. DelayedDoubleGameProcess then pays out,
 * deals again or closes. Closing reparents the labels and cards and flags Update to fade and
 * squash the panel over half a second, after which the next frame resets and hides it.
 * OpenDoubleGame relies on references cached in Start, so Start must have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class double_game_set_class : MonoBehaviour
{
    /// <summary>
    /// Camera whose view the particle clones are placed in; ConvertOrthoWorldToPerspCoord maps
    /// points seen by Camera.main onto it.
    /// </summary>
    public Camera CamParticle;

    /// <summary>
    /// Text labels for the current double amount, the amount a win would give, and the step number.
    /// </summary>
    public GameObject PValue_in_moneyObj;
    public GameObject PValue_double_moneyObj;
    public GameObject PValue_step_moneyObj;

    public GameObject ObjDealerCard = null;
    public GameObject ObjPlayerCard1 = null;
    public GameObject ObjPlayerCard2 = null;
    public GameObject ObjPlayerCard3 = null;
    public GameObject ObjPlayerCard4 = null;

    public GameObject ObjBtnTake = null;
    public GameObject ObjPersAnim = null;
    public GameObject ObjTextDoubleResult = null;

    /// <summary>
    /// Boundary colliders that OpenDoubleGame tells this panel's collider to ignore, so the falling
    /// panel passes through them instead of resting on them.
    /// </summary>
    public BoxCollider2D collPhyMiddleBoundAskDouble;
    public BoxCollider2D collPhyBottomBoundAskDouble;

    /// <summary>
    /// Template cloned twice at each landing; its z position sets the depth plane the clones are
    /// projected onto.
    /// </summary>
    public GameObject particObjTemplate;

    private SpriteRenderer SpRendDealerCard;
    private SpriteRenderer SprendPlayerCard1;
    private SpriteRenderer SprendPlayerCard2;
    private SpriteRenderer SprendPlayerCard3;
    private SpriteRenderer SprendPlayerCard4;
    private GameObject objParticleClone1;
    private GameObject objParticleClone2;

    /// <summary>
    /// Card back shown on all four player cards while they are face down.
    /// </summary>
    public Sprite SpriteRubashka = null;
    /// <summary>
    /// Each of the four arrays must hold at least 13 sprites. The array index is the card rank, and
    /// a higher index beats a lower one.
    /// </summary>
    public Sprite[] BufSpriteCards1 = null;
    public Sprite[] BufSpriteCards2 = null;
    public Sprite[] BufSpriteCards3 = null;
    public Sprite[] BufSpriteCards4 = null;
    /// <summary>
    /// Sprite table indexed [suit, value], built in Start from the four arrays above.
    /// </summary>
    private Sprite[,] BufSpriteCardsTemplate = null;

    private const int def_max_card_value = 13;
    private const int def_max_card_suit = 4;

    private const float def_time_close = 0.5f;

    /// <summary>
    /// Filled when closing begins, after the labels and cards are reparented, so the fade in Update
    /// covers them too.
    /// </summary>
    private SpriteRenderer[] BufSpRendChildren = null;
    private TextMesh[] BufTextMeshChildren = null;

    // transition state flags
    private bool b_closing;
    /// <summary>
    /// Set for exactly one frame after the fade ends, so that Update runs the reset-and-hide branch
    /// once.
    /// </summary>
    private bool b_init_after_closing;
    /// <summary>
    /// Makes the landing logic in OnCollisionEnter2D run once per opening. It is cleared in the
    /// reset branch of Update.
    /// </summary>
    private bool b_collis_activated;

    private Plane PPlaneEff;

    //  mode texts data
    private int step;
    private const int def_max_double_step = 5;
    /// <summary>
    /// Time.time at which closing began; Update measures the fade from it.
    /// </summary>
    private float startTime;
    private enum En_double_result
    {
        loose, win, retake
    }
    /// <summary>
    /// Outcome of the current pick, decided before the player clicks.
    /// </summary>
    private En_double_result double_result;
    private int suit_dealer_card;
    private int value_dealer_card;
    /// <summary>
    /// Cards already shown this deal, indexed [suit, value]. The random card draws keep retrying
    /// until they land on a free entry, so the dealer and player cards are all distinct.
    /// </summary>
    private bool[,] BufBusyCard = null;

    private TextMesh PValue_win_TextMesh = null;
    private TextMesh PValue_double_moneyTextMesh = null;
    private TextMesh PValue_step_moneyTextMesh = null;

    private string c_you_lose;
    private string c_you_win;

    private ManagerGlobaLFunc PMClobalFunc = null;

    private text_double_result_class Ptext_double_result_class = null;
    private Rigidbody2D rigBod2d = null;
    private Animator SpAnimPers = null;
    private BoxCollider2D boxColl2d = null;

    private Bounds bounds_bg_sprite;
    /// <summary>
    /// Position the panel is put back to after closing, so the next opening falls from here again.
    /// </summary>
    private Vector3 init_pos_v3 = new Vector3(0, 7.5f, 50);


    void Start()
    {
	    // Every reference used later is cached here, and the object deactivates itself at the end,
	    // so the scene must start with it active.
	    PMClobalFunc = ManagerGlobaLFunc.Instance;

        // Ends the round once the money transfer started after the fifth win reports that it has
        // finished.
        ManagerMoneyControl.EventEndFlowMoney.AddListener(OnEndFlowWinDouble);

        // Copies the four suit arrays into one [suit, value] table so a card can be looked up by
        // two random indices.
        BufSpriteCardsTemplate = new Sprite[def_max_card_suit, def_max_card_value];

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[0, i] = BufSpriteCards1[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[1, i] = BufSpriteCards2[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[2, i] = BufSpriteCards3[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[3, i] = BufSpriteCards4[i];
        }

    

        // the mode texts initialization
        PValue_win_TextMesh = PValue_in_moneyObj.GetComponent<TextMesh>();
        PValue_double_moneyTextMesh = PValue_double_moneyObj.GetComponent<TextMesh>();
        PValue_step_moneyTextMesh = PValue_step_moneyObj.GetComponent<TextMesh>();
        // Default to empty strings if a message tag cannot be read.
        c_you_win = string.Empty;
        c_you_lose = string.Empty;
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_win_double");

        if (xml_processing.GetLastXmlOperState())
        {
            c_you_win = xml_processing.GetXmlAttrValue("text");
        }

        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_lose_double");

        if (xml_processing.GetLastXmlOperState())
        {
            c_you_lose = xml_processing.GetXmlAttrValue("text");
        }

        double_result = En_double_result.loose;

        // Start with no card marked as used; each click clears and refills it.
        BufBusyCard = new bool[def_max_card_suit, def_max_card_value];

        for (int i = 0; i < def_max_card_suit; i++)
        {
            for (int j = 0; j < def_max_card_value; j++)
            {
                BufBusyCard[i, j] = false;
            }
        }

        Ptext_double_result_class = ObjTextDoubleResult.GetComponent<text_double_result_class>();
        Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.empty);


        step = 0;
        rigBod2d = GetComponent<Rigidbody2D>();
        // Kinematic while hidden so the panel does not fall; OpenDoubleGame switches it to
        // Dynamic.
        rigBod2d.bodyType = RigidbodyType2D.Kinematic;
        rigBod2d.velocity = Vector2.zero;
        SpAnimPers = ObjPersAnim.GetComponent<Animator>();
        // Animator frozen until FreeButtons sees the panel at rest.
        SpAnimPers.speed = 0;
        boxColl2d = GetComponent<BoxCollider2D>();

        // Bounds captured once here. Only their extents and size are used later, to find the
        // panel's bottom corners.
        bounds_bg_sprite = GetComponent<SpriteRenderer>().bounds;

        PPlaneEff = new Plane(Vector3.forward, new Vector3(0, 0, 0));

        SpRendDealerCard = ObjDealerCard.GetComponent<SpriteRenderer>();
        SprendPlayerCard1 = ObjPlayerCard1.GetComponent<SpriteRenderer>();
        SprendPlayerCard2 = ObjPlayerCard2.GetComponent<SpriteRenderer>();
        SprendPlayerCard3 = ObjPlayerCard3.GetComponent<SpriteRenderer>();
        SprendPlayerCard4 = ObjPlayerCard4.GetComponent<SpriteRenderer>();

        // Hidden until OpenDoubleGame is called.
        gameObject.SetActive(false);
    }

	public void OpenDoubleGame()
	{
        // Draws the outcome and the dealer card first and turns the player cards face down before
        // the panel is shown.
        GenerateResultAndDealerCard();

        // Each player card needs this back-reference.
        ObjPlayerCard1.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard2.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard3.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard4.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;

        step = 1;
        PValue_step_moneyTextMesh.text = step.ToString();
        // The doubling starts from the level win. For example, a level win of 10 shows 10 as
        // current and 20 as the doubled amount.
        ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
        PValue_win_TextMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin.ToString();
        PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();

        gameObject.SetActive(true);
        // Dynamic with zero velocity so the panel falls from init_pos_v3 under gravity.
        rigBod2d.bodyType = RigidbodyType2D.Dynamic;
        rigBod2d.velocity = Vector2.zero;
        Physics2D.IgnoreCollision(boxColl2d, collPhyMiddleBoundAskDouble, true);
        Physics2D.IgnoreCollision(boxColl2d, collPhyBottomBoundAskDouble, true);

        Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
    }

	private void GenerateResultAndDealerCard()
	{
        // Outcome odds: values below 45 lose (45%), 45 to below 94 win (49%), and the remaining 6%
        // are a retake.
        float tmp_rand_value = Random.Range(0f, 100f);

        if (tmp_rand_value < 45)
        {
            double_result = En_double_result.loose;
        }
        else if (tmp_rand_value < (45 + 49))
        {
            double_result = En_double_result.win;
        }
        else
        {
            double_result = En_double_result.retake;
        }


        // Dealer suit 0 to 3; the integer Random.Range excludes its upper bound.
        suit_dealer_card = Random.Range(0, def_max_card_suit);

        switch (double_result)
        {
            case En_double_result.loose:
                // Dealer rank 1 to 12 on a loss, so at least one lower rank (0 up to dealer-1)
                // exists for the player's card.
                value_dealer_card = Random.Range(1, def_max_card_value);   // can't be 0
                break;
            case En_double_result.retake:
                // Any rank 0 to 12 on a retake, because the player's card only has to match the
                // rank.
                value_dealer_card = Random.Range(0, def_max_card_value);   // can be 0
                break;
            case En_double_result.win:
                // Rank 0 to 11 on a win, so at least one higher rank exists for the player's card.
                value_dealer_card = Random.Range(0, def_max_card_value - 1);   // can't be to max
                break;
        }

        ObjDealerCard.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[suit_dealer_card, value_dealer_card];
        SpRendDealerCard.sprite = BufSpriteCardsTemplate[suit_dealer_card, value_dealer_card]; 

        // Every player card goes face down again for the new deal.
        SprendPlayerCard1.sprite = SpriteRubashka;
        SprendPlayerCard2.sprite = SpriteRubashka;
        SprendPlayerCard3.sprite = SpriteRubashka;
        SprendPlayerCard4.sprite = SpriteRubashka;
    }



    public void OnCardClickMouse(GameObject ObjPressed)
	{
        // Input stays locked until DelayedDoubleGameProcess finishes the outcome.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

        // The take button is disabled while the pick is being resolved.
        ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);

        for (int i = 0; i < def_max_card_suit; i++)
        {
            for (int j = 0; j < def_max_card_value; j++)
            {
                // The used-card table is rebuilt for every click, starting with only the dealer
                // card marked.
                BufBusyCard[i, j] = false;
            }
        }

        BufBusyCard[suit_dealer_card, value_dealer_card] = true;

        int tmp_value;
        int tmp_suit;
        int[] arpd_suit;
        button_chang_img_behav Pbutton_chang_img_behav = ObjPressed.GetComponent<button_chang_img_behav>();

        switch (double_result)
        {
            case En_double_result.loose:
                // A losing face: rank 0 up to dealer-1, any suit. This cannot collide with the
                // dealer card because the rank differs.
                tmp_value = Random.Range(0, value_dealer_card);
                tmp_suit = Random.Range(0, def_max_card_suit);
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[tmp_suit, tmp_value];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, tmp_value]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[tmp_suit, tmp_value] = true;
                FilledOtherPlayerCards(ObjPressed, tmp_value);
                break;
            case En_double_result.retake:
                // Builds the three suits other than the dealer's by skipping it once. For dealer
                // suit 1 the list is {0, 2, 3}; for suit 0 it is {1, 2, 3}; for suit 3 it is {0,
                // 1, 2}.
                arpd_suit = new int[3];
                tmp_suit = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (tmp_suit != suit_dealer_card)
                    {
                        arpd_suit[i] = tmp_suit;
                    }
                    else
                    {
                        tmp_suit++;
                        arpd_suit[i] = tmp_suit;
                    }

                    tmp_suit++;
                }

                // The retake face is the dealer's rank in one of the other three suits.
                tmp_suit = arpd_suit[Random.Range(0, 3)];
                tmp_value = value_dealer_card;
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[tmp_suit, tmp_value];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, tmp_value]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[tmp_suit, tmp_value] = true;
                FilledOtherPlayerCards(ObjPressed, tmp_value);
                break;
            case En_double_result.win:
                // A winning face: rank from dealer+1 to 12, any suit.
                tmp_value = Random.Range(value_dealer_card + 1, def_max_card_value);
                tmp_suit = Random.Range(0, def_max_card_suit);
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[tmp_suit, tmp_value];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, tmp_value]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[tmp_suit, tmp_value] = true;
                FilledOtherPlayerCards(ObjPressed, tmp_value);
                break;
        }

        ManagerSound.PlaySound("double_click", 2);

        // The outcome is revealed after a delay; the mouse lock set above covers it.
        StartCoroutine(DelayedDoubleGameProcess());
    }

    private void FilledOtherPlayerCards(GameObject ObjPressed, int value_pressed)
    {
        // determine number of loose cards on this step
        int count_loose_cards;

        // The number of the other three cards marked in BufIsLoose depends on the pressed rank:
        // ranks 0 to 2 mark 2 or 3 cards, ranks 10 to 12 mark exactly 1 (threshold 13-3-1 = 9),
        // and all others mark 1 or 2.
        if (value_pressed < 3)
        {
            count_loose_cards = Random.Range(2, 4);  // 2 - 3 loose
        }
        else if (value_pressed > (def_max_card_value - 3) - 1)
        {
            count_loose_cards = Random.Range(1, 2); // 1 loose
        }
        else
        {
            count_loose_cards = Random.Range(1, 3);  // 1 - 2 loose
        }


        // determine loose cards
        bool[] BufIsLoose = new bool[] { false, false, false}; // only cards with number count_loose_cards have this state
        int position = 0;
        int tmp_pos;

        // Each pass picks the n-th unmarked slot (n from 1 to 3), counting cyclically over the
        // three slots, and marks it. For example, with no slots marked and n = 2, slots 0 and 1
        // are counted and slot 1 is marked. The walk wraps around, so it still finds a slot when
        // fewer than n are free.
        while (count_loose_cards != 0)
        {
            tmp_pos = 0;
            position = 0;
            int rand_num_loose_card = Random.Range(1, 4);

            while (tmp_pos != rand_num_loose_card)
            {
                if (!BufIsLoose[position])
                {
                    tmp_pos++;
                }

                if (tmp_pos == rand_num_loose_card)
                {
                    BufIsLoose[position] = true;
                }

                position++;
                position = position % 3;
            }

            count_loose_cards--;
        }





        // set cards
        int suit_card = 0;
        int tmp_suit;

        // suit_card is a running index into BufIsLoose, not a suit. It advances only for cards
        // that were not pressed, so the three other cards use slots 0, 1 and 2 in order.
        if (!Equals(ObjPlayerCard1, ObjPressed))
        {
            // this card is not pressed
            if (BufIsLoose[suit_card])
            {
                // loose
                do {
                    // A marked slot gets a rank from the dealer's rank up to 12; value_pressed is
                    // reused as scratch for the drawn rank.
                    value_pressed = Random.Range(value_dealer_card, def_max_card_value);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }
            else
            {
                // win
                do {
                    // An unmarked slot gets a rank from 0 up to and including the dealer's rank.
                    value_pressed = Random.Range(0, value_dealer_card + 1);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }

            // Only the inactive-state sprite is set for the cards that were not pressed; their
            // SpriteRenderer keeps the card back here.
            ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, value_pressed]);
            BufBusyCard[tmp_suit, value_pressed] = true;

            suit_card++;
        }



        if (!Equals(ObjPlayerCard2, ObjPressed))
        {
            // this card is not pressed
            if (BufIsLoose[suit_card])
            {
                // loose
                do {
                    value_pressed = Random.Range(value_dealer_card, def_max_card_value);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }
            else
            {
                // win
                do {
                    value_pressed = Random.Range(0, value_dealer_card + 1);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }

            ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, value_pressed]);
            BufBusyCard[tmp_suit, value_pressed] = true;

            suit_card++;
        }




        if (!Equals(ObjPlayerCard3, ObjPressed))
        {
            // this card is not pressed
            if (BufIsLoose[suit_card])
            {
                // loose
                do {
                    value_pressed = Random.Range(value_dealer_card, def_max_card_value);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }
            else
            {
                // win
                do {
                    value_pressed = Random.Range(0, value_dealer_card + 1);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }

            ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, value_pressed]);
            BufBusyCard[tmp_suit, value_pressed] = true;

            suit_card++;
        }




        if (!Equals(ObjPlayerCard4, ObjPressed))
        {
            // this card is not pressed
            if (BufIsLoose[suit_card])
            {
                // loose
                do {
                    value_pressed = Random.Range(value_dealer_card, def_max_card_value);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }
            else
            {
                // win
                do {
                    value_pressed = Random.Range(0, value_dealer_card + 1);
                    tmp_suit = Random.Range(0, def_max_card_suit);
                } while (BufBusyCard[tmp_suit, value_pressed]);
            }

            ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetSpriteInActState(BufSpriteCardsTemplate[tmp_suit, value_pressed]);
            BufBusyCard[tmp_suit, value_pressed] = true;
        }
    }

    IEnumerator DelayedDoubleGameProcess()
    {
        switch (double_result)
        {
            case En_double_result.win:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_win", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.win);
                // Doubling each win from a level win of 10 gives 20, 40, 80, 160 and then 320 on
                // the fifth step.
                ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin *= 2;
                PValue_win_TextMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin.ToString();
                PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();

                // Integer Random.Range(1, 11) picks a trigger from F_start_win1 to F_start_win10.
                int rand_val = Random.Range(1, 11);
                string str_rand_anim = "F_start_win" + rand_val.ToString();
                SpAnimPers.SetTrigger(str_rand_anim);

                yield return new WaitForSeconds(0.3f);

                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                // The delays total 3 seconds from reveal to the next deal or payout.
                yield return new WaitForSeconds(2.4f);

                // Step 5 is the last one. If the amount is nonzero it is transferred, and
                // CloseDoubleGame runs later from OnEndFlowWinDouble when that transfer ends;
                // otherwise the round closes at once.
                if (step >= def_max_double_step)
                {
                    // end double game
                    if (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
                    {
                        CloseDoubleGame(); // goto main game
                    }
                    else
                    {
                        // winner! flow money to player
                        ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, En_SourceMoneyFlow.total);
                    }
                }
                else
                {
                    // continue double game
                    step++;
                    // Below the cap the round goes on: the cards are re-enabled and a fresh
                    // outcome and dealer card are drawn.
                    PValue_step_moneyTextMesh.text = step.ToString();

                    ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);

                    GenerateResultAndDealerCard();

                    Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
                    ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                }

                // Both branches of the win release the lock taken in OnCardClickMouse.
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                break;
            case En_double_result.loose:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_loose", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.loose);
                // A loss clears both the level win and the double win before the label is redrawn.
                ManagerMoneyControl.SetLevelWinValue(0);
                ManagerMoneyControl.SetWinDoubleValue(0);
                PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();
                yield return new WaitForSeconds(0.3f);

                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                // The loss delays total 2.3 seconds before closing.
                yield return new WaitForSeconds(1.7f);

                // CloseDoubleGame only starts the fade; the hide and the global end-of-round calls
                // happen later in Update.
                CloseDoubleGame(); // goto main game
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                break;
            case En_double_result.retake:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_restart", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.retake);
                yield return new WaitForSeconds(0.3f);

                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                yield return new WaitForSeconds(1.7f);

                // A retake deals again without changing step or the amount, so the same step is
                // replayed.
                GenerateResultAndDealerCard();
                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);
                ManagerSound.PlaySound("double_click", 2);

                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
                ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);

                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                break;
        }
    }


    /// <summary>
    /// Transform.parent assignment keeps world positions, so detaching does not move these objects.
    /// </summary>
    private void SetUnParentAllActiveParent()
    {
        PValue_in_moneyObj.transform.parent = null;
        PValue_double_moneyObj.transform.parent = null;
        PValue_step_moneyObj.transform.parent = null;
        ObjDealerCard.transform.parent = null;
        ObjPlayerCard1.transform.parent = null;
        ObjPlayerCard2.transform.parent = null;
        ObjPlayerCard3.transform.parent = null;
        ObjPlayerCard4.transform.parent = null;
        ObjBtnTake.transform.parent = null;
    }

    /// <summary>
    /// Reattaching before closing lets GetComponentsInChildren find these objects for the fade,
    /// makes the y squash apply to them, and makes them hide with the panel.
    /// </summary>
    private void SetParentAllActiveParent()
    {
        PValue_in_moneyObj.transform.parent = transform;
        PValue_double_moneyObj.transform.parent = transform;
        PValue_step_moneyObj.transform.parent = transform;
        ObjDealerCard.transform.parent = transform;
        ObjPlayerCard1.transform.parent = transform;
        ObjPlayerCard2.transform.parent = transform;
        ObjPlayerCard3.transform.parent = transform;
        ObjPlayerCard4.transform.parent = transform;
        ObjBtnTake.transform.parent = transform;
    }


    /// <summary>
    /// Only transfers tagged in_double, which the fifth win starts, close the round.
    /// </summary>
    private void OnEndFlowWinDouble(En_SourceMoneyFlow typeMoneyFlow)
    {
        if (typeMoneyFlow == En_SourceMoneyFlow.in_double)
        {
            CloseDoubleGame();
        }
    }

    public void CloseDoubleGame()
    {
        // Starts the fade only once per opening; calls made while inactive, fading or resetting do
        // not restart it.
        if (gameObject.activeSelf && !b_closing && !b_init_after_closing)
        {
            SetParentAllActiveParent();

            BufSpRendChildren = GetComponentsInChildren<SpriteRenderer>();
            BufTextMeshChildren = GetComponentsInChildren<TextMesh>();

            b_closing = true;

            // marking the starting time
            startTime = Time.time;

            // The character animation is frozen for the fade; FreeButtons restarts it after the
            // next landing.
            SpAnimPers.speed = 0;
        }

        // The sound plays on every call, including calls the guard above turns away.
        ManagerSound.PlaySound("double_fon", 2);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Reacts only to the first contact with the object named phy_bound_middle_double after
        // each opening.
        if (!b_collis_activated && collision.gameObject.name == "phy_bound_middle_double")
        {
            b_collis_activated = true;

            // FreeButtons waits for the panel to come to rest after the bounce.
            StartCoroutine(FreeButtons());


            Vector3 world_pos_v3;
            Vector3 persp_pos_v3;

            world_pos_v3 = gameObject.transform.position;
            // Bottom-left corner of the background sprite. For a panel at (0, 2) with extents (4,
            // 3), this is (-4, -1); adding size.x (8) below gives the bottom-right corner (4, -1).
            world_pos_v3.y -= bounds_bg_sprite.extents.y;
            world_pos_v3.x -= bounds_bg_sprite.extents.x;
            persp_pos_v3 = ConvertOrthoWorldToPerspCoord(world_pos_v3, particObjTemplate.transform.position.z);

            // Each of the two clones is removed after 5 seconds by a delayed Destroy.
            objParticleClone1 = (GameObject)Instantiate(particObjTemplate, persp_pos_v3, Quaternion.identity);
            objParticleClone1.SetActive(true);
            Destroy(objParticleClone1, 5f);

            world_pos_v3.x += bounds_bg_sprite.size.x;
            persp_pos_v3 = ConvertOrthoWorldToPerspCoord(world_pos_v3, particObjTemplate.transform.position.z);
            objParticleClone2 = (GameObject)Instantiate(particObjTemplate, persp_pos_v3, Quaternion.identity);
            objParticleClone2.SetActive(true);
            Destroy(objParticleClone2, 5f);

            // The cards become clickable on landing, before the panel has fully settled.
            ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
    }


    public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
    {
	    // Maps a point from Camera.main's view to the screen, casts a ray from CamParticle through
	    // that screen point, and returns where the ray meets the plane z = z_persp_pos. The result
	    // is a position in CamParticle's view that lines up on screen with the original point.
	    Vector3 pos_mouse_screen_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);

	    Ray RayEff = CamParticle.ScreenPointToRay(pos_mouse_screen_v3);

	    // The shared plane is re-aimed at the requested depth on every call.
	    PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0, 0, z_persp_pos));
	    float distance;
	    PPlaneEff.Raycast(RayEff, out distance);

	    pos_mouse_screen_v3 = RayEff.GetPoint(distance);


	    return pos_mouse_screen_v3;
    }


    IEnumerator FreeButtons()
    {
        // The panel counts as resting only when two velocity checks in a row, taken five frames
        // apart, both read zero; any motion in between resets the confirmation.
        bool b_confirm = false;

        while (true)
        {
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;

            if (rigBod2d.velocity == Vector2.zero)
            {
                if (b_confirm)
                {
                    // Once at rest, the labels and cards are detached, the character animation
                    // starts, and the body is made kinematic so it stays in place.
                    SetUnParentAllActiveParent();
                    SpAnimPers.speed = 1;
                    rigBod2d.bodyType = RigidbodyType2D.Kinematic;

                    break;
                }
                else
                {
                    b_confirm = true;
                }
            }
            else
            {
                b_confirm = false;
            }
        }
    }

    void Update()
    {
        float u_t;
        Color tmp_colr;

        if (b_closing)
        {
            // Fade progress from 0 to 1 over def_time_close. For example, 0.25 s after closing
            // starts, u_t is 0.5, so alpha and y scale are both 0.5.
            u_t = Mathf.Clamp01((Time.time - startTime) / def_time_close);

            foreach (SpriteRenderer tmp_sp in BufSpRendChildren)
            {
                tmp_colr = tmp_sp.color;
                tmp_colr.a = 1.0f - u_t;
                tmp_sp.color = tmp_colr;
            }

            foreach (TextMesh tmp_sp in BufTextMeshChildren)
            {
                tmp_colr = tmp_sp.color;
                tmp_colr.a = 1.0f - u_t;
                tmp_sp.color = tmp_colr;
            }

            // Squashes the panel vertically to nothing alongside the fade.
            transform.localScale = new Vector3(1, 1.0f - u_t, 1.0f);

            // Clamp01 makes u_t reach exactly 1.0 once 0.5 s have passed, so this test is reached.
            if (u_t == 1.0f)
            {
                b_closing = false;
                b_init_after_closing = true;
            }
        }
        else if (b_init_after_closing)
        {
            // Reset runs on the frame after the fade, restoring scale and alpha because the same
            // renderers are reused at the next opening.
            b_init_after_closing = false;
            b_collis_activated = false;

            transform.localScale = Vector3.one;

            foreach (SpriteRenderer tmp_sp in BufSpRendChildren)
            {
                tmp_colr = tmp_sp.color;
                tmp_colr.a = 1;
                tmp_sp.color = tmp_colr;
            }

            foreach (TextMesh tmp_sp in BufTextMeshChildren)
            {
                tmp_colr = tmp_sp.color;
                tmp_colr.a = 1;
                tmp_sp.color = tmp_colr;
            }

            // Moves the panel back to its drop position for the next opening.
            transform.position = init_pos_v3;

            rigBod2d.bodyType = RigidbodyType2D.Dynamic;
            // Deactivating the panel also hides the reattached cards and labels, and it stops
            // Update from running again.
            gameObject.SetActive(false);
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            // The global end-of-round signals are sent only here, after the reset.
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.OnEndAskDoubleOrDoubleGameHandler.Invoke();
            ManagerDialog.ObjDoubleGameControl.SetActive(false);
        }
    }
}
