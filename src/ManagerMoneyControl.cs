/*
 * Keeps the scene's money fields and moves sums between them. The amounts live in
 * ManagerGlobaLFunc.PStrCurThrowScenes, and the TextMesh fields only show them. FlowMoney picks a
 * source and a target and sizes the per-tick step. Unless the source is gaming_win, it also locks
 * clicks. It then starts scaling on both fields and starts the flow through interface_camera, and
 * UpdateCurrentMoneyFlow can grow the source while the flow runs. OnEndFlowMoney closes each flow:
 * it moves the stored amount, zeroes the source, stops scaling, clears the active flag and may
 * raise EventEndFlowMoney, which SetReferenceMoneyFieldTotalObj creates.
 */
using System;

using UnityEngine;



/// <summary>
/// Static, so the field references and the flow state are shared by every caller, and only one flow
/// can be tracked at a time.
/// </summary>
public static class ManagerMoneyControl
{
    
    private static GameObject PMoneyFieldAskDoubleObj; //поле значения денег, ставки в удвоение
    private static GameObject PMoneyFieldInDoubleObj; //поле значения вырученных денег в удвоении
    public static GameObject PMoneyFieldTotalObj;  //поле значения суммарного количества денег    
    private static GameObject PMoneyTextTotalObj; //текст денег фоновой панели 
    private static GameObject PMoneyBgTotalObj;  //фон денег    
    public static GameObject PLevelFieldWinObj; //поле значения набранного выигрыша    
    private static GameObject PLevelWinTitleObj; //текст выигрыша дерева фоновой панели     
    private static GameObject PLevelWinBgObj;  //фон денег игровой фоновой панели      
    private static GameObject PGamingFieldWinObj; //поле выигрыша уровня    
    
        
    /// <summary>
    /// Source and target kinds of the current flow, which OnEndFlowMoney branches on. typeMoneyFrom
    /// is null_source when FromObj was passed in, and typeMoneyTo is null_source when ToObj was passed in.
    /// </summary>
    private static En_SourceMoneyFlow typeMoneyFrom;
    private static En_SourceMoneyFlow typeMoneyTo;
    /// <summary>
    /// Default number of ticks a flow is split into; the per-tick step is the source value divided
    /// by it.
    /// </summary>
    private static readonly int Def_CountTickFlowMoney = 15; // def = 15
    public static readonly float Def_TimeOneTickFlowMoney = (float)0.05; // def = 0.05f
    /// <summary>
    /// AddGamePlayWin adds to this. OnEndFlowMoney raises the end event for a gaming_win flow only
    /// while this is zero, and in this class only SetIntermediateGamingWinValue resets it.
    /// </summary>
    private static int intermediate_gaming_win = 0; //игровой выигрыш между уровнями
    /// <summary>
    /// Remainder of the source value over the tick count, used only to decide whether the step is
    /// rounded up.
    /// </summary>
    private static int RestFlowMoney;
    //Общие переменные  
    public static int ValueMoneyVisibleTo; //видимое значение куда перетекают деньги
    public static int ValueMoneyVisibleFrom; //видимое значение откуда перетекают деньги
    /// <summary>
    /// Amount moved per tick, never below 1; set in FlowMoney and recomputed by
    /// UpdateCurrentMoneyFlow.
    /// </summary>
    public static int StepTickFlowMoney;
    public static TextMesh CurrentSourceFromTextMesh;
    public static TextMesh CurrentSourceToTextMesh;
    public static GameObject CurrentSourceFromObj;
    public static GameObject CurrentSourceToObj;
    /// <summary>
    /// True from a started FlowMoney until OnEndFlowMoney; a flow whose source is zero never sets
    /// it.
    /// </summary>
    private static bool b_flow_active = false;

    /// <summary>
    /// Tick time and tick count of the running flow, copied from the FlowMoney arguments.
    /// </summary>
    public static float curTimeOneTickFlowMoney;
    public static int curCountTickFlowMoney;
    public static EventEnumArgument EventEndFlowMoney; // без этого не завершится.
    /// <summary>
    /// Reported by IsFlowMoneyInProgress; while it is true, UpdateCurrentMoneyFlow ignores new
    /// sums. Nothing in this class sets it.
    /// </summary>
    public static bool b_flow_ending = false;

    private static ManagerGlobaLFunc PMClobalFunc;


    public static void SetReferenceMoneyFieldAskDoubleObj(GameObject gObj)
    {
        PMoneyFieldAskDoubleObj = gObj;
    }

    public static void SetReferenceMoneyFieldInDoubleObj(GameObject gObj)
    {
        PMoneyFieldInDoubleObj = gObj;
    }

    /// <summary>
    /// Also creates EventEndFlowMoney, so this must run before any flow with a typed source ends;
    /// calling it again replaces the event and leaves earlier listeners on the old instance.
    /// </summary>
    public static void SetReferenceMoneyFieldTotalObj(GameObject gObj)
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        PMoneyFieldTotalObj = gObj;
        EventEndFlowMoney = new EventEnumArgument();
    }
    
    public static void SetReferenceMoneyTextTotalObj(GameObject gObj)
    {
        PMoneyTextTotalObj = gObj;
    }
    
    public static void SetReferenceMoneyBgTotalObj(GameObject gObj)
    {
        PMoneyBgTotalObj = gObj;
    }

    public static void SetReferenceLevelFieldWinObj(GameObject gObj)
    {
        PLevelFieldWinObj = gObj;    
    }

    public static void SetReferenceLevelWinTitleObj(GameObject gObj)
    {
        PLevelWinTitleObj = gObj;
    }

    public static void SetReferenceLevelWinBgObj(GameObject gObj)
    {
        PLevelWinBgObj = gObj;
    }

    public static void SetReferenceGamingFieldWinObj(GameObject gObj)
    {
        PGamingFieldWinObj = gObj;       
    }

   
    
    /// <summary>
    /// Runs a flow with the default 15 ticks of 0.05 each.
    /// </summary>
    public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj = null, GameObject ToObj = null)
    {
        FlowMoney(fromType, toType, FromObj, ToObj,Def_TimeOneTickFlowMoney, Def_CountTickFlowMoney);

    }


  
    /// <summary>
    /// The ending flag is written to the out parameter even when no flow is active.
    /// </summary>
    public static bool IsFlowMoneyInProgress(out bool b_ending_state)
    {
        b_ending_state = b_flow_ending;

        if (b_flow_active)
        {
            return true;
        }
        else
        {
            return false;
        }
        
    }

    /// <summary>
    /// When no flow is active, both outputs are null_source rather than the kinds of the last flow.
    /// </summary>
    public static void GetFlowMoneyInfo(out En_SourceMoneyFlow typeFrom, out En_SourceMoneyFlow typeTo)
    {
        if (b_flow_active)
        {
            typeFrom = typeMoneyFrom;
            typeTo = typeMoneyTo;
        }
        else
        {
            typeFrom = En_SourceMoneyFlow.null_source;
            typeTo = En_SourceMoneyFlow.null_source;
        }

    }
    
    /// <summary>
    /// Adds addSum to the visible source value and re-sizes the step with the same rounding that
    /// FlowMoney uses. Stored balances are not touched. Does nothing when no flow runs or the flow
    /// is ending.
    /// </summary>
    public static void UpdateCurrentMoneyFlow(int addSum)
    {
        if ((b_flow_active)&&(!b_flow_ending))
        {
            
            ValueMoneyVisibleFrom = ValueMoneyVisibleFrom +addSum;
            CurrentSourceFromTextMesh.text = ValueMoneyVisibleFrom.ToString();            
            
            // Example with 15 ticks: a source of 37 gives 37 / 15 = 2 with remainder 7, and 7 >=
            // 15 / 2 = 7, so the step becomes 3.
            StepTickFlowMoney = (ValueMoneyVisibleFrom) / curCountTickFlowMoney;            
            RestFlowMoney = ValueMoneyVisibleFrom % curCountTickFlowMoney;            
            if (RestFlowMoney >= (curCountTickFlowMoney / 2))
            {
                StepTickFlowMoney += 1;
            }
            // A small source such as 5 with 15 ticks gives 5 / 15 = 0, and its remainder of 5 is
            // under 7, so the step is forced up to 1.
            if (StepTickFlowMoney == 0) StepTickFlowMoney = 1;
        }
    }
    
    
    /// <summary>
    /// The source is chosen first: an explicit FromObj wins, and its value is parsed from its text;
    /// otherwise fromType picks a field and a stored balance. The target is chosen the same way
    /// from ToObj, or from toType, which handles only total and level_win.
    /// </summary>
    public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj, GameObject ToObj, float timeOneTick, int countTicks)
    {
        curTimeOneTickFlowMoney = timeOneTick;
        curCountTickFlowMoney = countTicks;
        if (FromObj != null)
        {
            CurrentSourceFromObj = FromObj;
            CurrentSourceFromTextMesh = FromObj.GetComponent<TextMesh>();
            // Int32.Parse throws if the text is not a plain integer, for example when the field is
            // empty.
            ValueMoneyVisibleFrom = Int32.Parse(CurrentSourceFromTextMesh.text);
            // With null_source, OnEndFlowMoney matches no balance branch, so such a flow moves no
            // stored money and raises no end event.
            typeMoneyFrom = En_SourceMoneyFlow.null_source;
        }
        else if (fromType == En_SourceMoneyFlow.ask_double)
        {
            typeMoneyFrom = fromType;
            // The ask-double source starts from the stored levelWin, not from the text of its own
            // field.
            ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
            
            CurrentSourceFromObj = PMoneyFieldAskDoubleObj;
            CurrentSourceFromTextMesh = PMoneyFieldAskDoubleObj.GetComponent<TextMesh>();
            
        }
        else if (fromType == En_SourceMoneyFlow.in_double)
        {
            typeMoneyFrom = fromType;
            ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin;
            
            CurrentSourceFromObj = PMoneyFieldInDoubleObj;
            CurrentSourceFromTextMesh = PMoneyFieldInDoubleObj.GetComponent<TextMesh>(); 
        }
        else if (fromType == En_SourceMoneyFlow.level_win)
        {
            typeMoneyFrom = fromType;
            ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
            
            CurrentSourceFromObj = PLevelFieldWinObj;
            CurrentSourceFromTextMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
        }
        else if (fromType == En_SourceMoneyFlow.gaming_win)
        {
            typeMoneyFrom = fromType;
            ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin;
            
            CurrentSourceFromObj = PGamingFieldWinObj;
            CurrentSourceFromTextMesh = PGamingFieldWinObj.GetComponent<TextMesh>(); 
        }
        
        
        
        // With nothing to move, this returns before the target is set, clicks are locked or the
        // active flag is set, so no flow starts. The source fields above have already been
        // replaced at this point.
        if (ValueMoneyVisibleFrom == 0)
        {
            return;  // если нечего полняться, то смысла стартовать процесс нет.
        }

        if (ToObj != null)
        {
            CurrentSourceToObj = ToObj;
            CurrentSourceToTextMesh = ToObj.GetComponent<TextMesh>();
            // The target starts from whatever number its field currently shows.
            ValueMoneyVisibleTo = Int32.Parse(CurrentSourceToTextMesh.text);
            typeMoneyTo = En_SourceMoneyFlow.null_source;
        }
        else if (toType == En_SourceMoneyFlow.total)
        {
            CurrentSourceToObj = PMoneyFieldTotalObj;
            CurrentSourceToTextMesh = PMoneyFieldTotalObj.GetComponent<TextMesh>();

            typeMoneyTo = toType;
            ValueMoneyVisibleTo = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;   
        }
        else if (toType == En_SourceMoneyFlow.level_win)
        {
            CurrentSourceToObj = PLevelFieldWinObj;
            CurrentSourceToTextMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
            typeMoneyTo = toType;
            ValueMoneyVisibleTo = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;    
        }
        
        
        // Always true after the early return. The ask_double, in_double and level_win sources lock
        // all clicks here; OnEndFlowMoney unlocks them in those branches, while gaming_win and
        // explicit source objects leave input free.
        if (ValueMoneyVisibleFrom != 0)
        {   
            //---------
            if((typeMoneyFrom != En_SourceMoneyFlow.gaming_win) && (typeMoneyFrom != En_SourceMoneyFlow.null_source))
            {
                //Блокируем весь клик смены кадра
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            }

            //---------
            StepTickFlowMoney = (ValueMoneyVisibleFrom) / curCountTickFlowMoney;            
            // The step is value / ticks rounded half up, with a minimum of 1; worked numbers are
            // in UpdateCurrentMoneyFlow.
            RestFlowMoney = ValueMoneyVisibleFrom % curCountTickFlowMoney;            
            if (RestFlowMoney >= (curCountTickFlowMoney / 2))
            {
                StepTickFlowMoney += 1;
            }
            if (StepTickFlowMoney == 0) StepTickFlowMoney = 1;
            //---------
                
            CurrentSourceFromObj.GetComponent<IScaleFieldValue>().StartScale(true);
            // OnEndFlowMoney stops scaling on whatever CurrentSourceFromObj and CurrentSourceToObj
            // hold at that time, so these two must still be the current pair when it runs.
            CurrentSourceToObj.GetComponent<IScaleFieldValue>().StartScale(true);

            //----------         
            b_flow_active = true;
            // The active flag is set before this call, so IsFlowMoneyInProgress and
            // UpdateCurrentMoneyFlow already see the flow once the camera starts it.
            ManagerGlobaLFunc.PInterfaceCamera.gameObject.GetComponent<interface_camera>().StartFlowMoney();

        }
        
    }
    
    
    /// <summary>
    /// Example: a level_win flow of 120 into a total of 500 leaves the stored total at 620 and the
    /// level win at 0, both stored and shown.
    /// </summary>
    public static void OnEndFlowMoney()
    {
        bool res_end_will_invoke = false;
        if (typeMoneyFrom == En_SourceMoneyFlow.ask_double)
        {
            if (typeMoneyTo == En_SourceMoneyFlow.total)
            {
                // The stored levelWin is added, not ValueMoneyVisibleFrom, so sums passed to
                // UpdateCurrentMoneyFlow change only what was shown.
                ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);    
            }
            
            // Only the text is reset, because the ask-double stake has no stored value of its own.
            SetAskDoubleValue(0);
            
            SetLevelWinValue(0);
            RefreshVisibleLevelWinValue();
            res_end_will_invoke = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
        else if (typeMoneyFrom == En_SourceMoneyFlow.in_double)
        {
            if (typeMoneyTo == En_SourceMoneyFlow.total)
            {
                ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin);
                // The level win is cleared only when the double win goes to the total; doubleWin
                // itself is cleared in both cases.
                SetLevelWinValue(0);
            }

            SetWinDoubleValue(0);
            
            res_end_will_invoke = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
        else if (typeMoneyFrom == En_SourceMoneyFlow.level_win)
        {
            if (typeMoneyTo == En_SourceMoneyFlow.total)
            {
                ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);    
            }

            SetLevelWinValue(0);

            
            res_end_will_invoke = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
        else if (typeMoneyFrom == En_SourceMoneyFlow.gaming_win)
        {
            if (typeMoneyTo == En_SourceMoneyFlow.level_win)
            {
                // Example: a level win of 200 plus a gaming win of 30 gives a level win of 230 and
                // a gaming win of 0, and both are refreshed on screen.
                ChangeLevelWinValue(ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin);
                RefreshVisibleLevelWinValue(); 
                
                SetGamingWinValue(0);
                RefreshVisibleGamingWinValue();

                // If some intermediate gaming win is left over, the flow ends without raising the
                // event.
                if (GetIntermediateGamingWinValue() == 0) res_end_will_invoke = true;
                
            }
        }

        IScaleFieldValue ss = CurrentSourceFromObj.GetComponent<IScaleFieldValue>();
        // The ask-double field is stopped with both flags true; every other field is stopped with
        // both false.
        if (CurrentSourceFromObj != PMoneyFieldAskDoubleObj) 
            ss.StopScale(false,false);
        else
            ss.StopScale(true, true);
        

        ss = CurrentSourceToObj.GetComponent<IScaleFieldValue>();
        ss.StopScale(false, false);


        // Cleared before the event, so a handler sees no flow in progress and can start the next
        // one. A flow started there stays active, since nothing after the Invoke touches the flag.
        b_flow_active = false;


        if(res_end_will_invoke)
            EventEndFlowMoney.Invoke(typeMoneyFrom);

    }
    
    
    //Все, что касается дерева настроек фоновых экранов   
    public static void SetTotalValue(int newValue)
    {
        // Stores only; the total field shows the new value after RefreshVisibleTotalValue or
        // UpdateTotalValue runs.
        ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney = newValue;
    }

    public static int GetTotalValue()
    {
        return ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;
    }

    public static void ChangeTotalValue(int deltaValue)
    {
        // A negative delta subtracts, and no lower bound is kept.
        ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney += deltaValue;
    }

    public static void UpdateTotalValue()
    {
        // There is no null check here, unlike RefreshVisibleTotalValue, so
        // SetReferenceMoneyFieldTotalObj must have run first.
        PMoneyFieldTotalObj.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney.ToString();
    }

    public static void ShowTotalWindow(bool b)
    {

        // If no background object was set, showing or hiding does nothing.
        if (PMoneyBgTotalObj != null)
        {
            
            if (b)
            {
                // Each child is switched as well, because activating a parent does not reactivate
                // children that were themselves deactivated.
                for (int i = 0; i < PMoneyBgTotalObj.transform.childCount; i++)
                {
                    PMoneyBgTotalObj.transform.GetChild(i).gameObject.SetActive(true);
                }
                PMoneyBgTotalObj.SetActive(true);
            }
            else
            {
                for (int i = 0; i < PMoneyBgTotalObj.transform.childCount; i++)
                {
                    PMoneyBgTotalObj.transform.GetChild(i).gameObject.SetActive(false);
                }
                PMoneyBgTotalObj.SetActive(false);
            }
        }
        
    }

    public static void RefreshVisibleTotalValue()
    {
        if (PMoneyFieldTotalObj != null)
        {
            PMoneyFieldTotalObj.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney.ToString();
        }
    }

    public static void SetAskDoubleValue(int newValue)
    {        
        // Text only; nothing is stored for the ask-double stake.
        PMoneyFieldAskDoubleObj.GetComponent<TextMesh>().text = newValue.ToString();
    }

    public static void SetWinDoubleValue(int newValue)
    {
        ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = newValue;
        // Stores the value and shows it together, unlike the Change methods.
        PMoneyFieldInDoubleObj.GetComponent<TextMesh>().text = newValue.ToString();
    }


    public static void SetLevelWinValue(int newValue)
    {
        ManagerGlobaLFunc.PStrCurThrowScenes.levelWin = newValue;
        PLevelFieldWinObj.GetComponent<TextMesh>().text = newValue.ToString();
    }

    public static void ChangeLevelWinValue(int chValue)
    {
        // Stores only; RefreshVisibleLevelWinValue shows the new value.
        ManagerGlobaLFunc.PStrCurThrowScenes.levelWin += chValue;
    }

    public static void ShowLevelWinWindow(bool b)
    {

        if (PLevelWinBgObj != null)
        {

            if (b)
            {
                // Same child-then-parent switching as ShowTotalWindow.
                for (int i = 0; i < PLevelWinBgObj.transform.childCount; i++)
                {
                    PLevelWinBgObj.transform.GetChild(i).gameObject.SetActive(true);
                }
                PLevelWinBgObj.SetActive(true);
            }
            else
            {
                for (int i = 0; i < PLevelWinBgObj.transform.childCount; i++)
                {
                    PLevelWinBgObj.transform.GetChild(i).gameObject.SetActive(false);
                }
                PLevelWinBgObj.SetActive(false);
            }
        }

    }

    public static void RefreshVisibleLevelWinValue()
    {
        if (PLevelFieldWinObj != null)
        {
            PLevelFieldWinObj.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin.ToString();
        }
    }

    public static void ChangeGamingWinValue(int newValue)
    {
        // Adds to the stored gaming win; RefreshVisibleGamingWinValue updates the shown field.
        ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin += newValue;
    }


    public static void SetGamingWinValue(int newValue)
    {
        ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin = newValue;
    }

    public static int GetGamingWinValue()
    {
        return ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin;
    }

    public static void RefreshVisibleGamingWinValue()
    {
        if (PGamingFieldWinObj != null)
        {
            PGamingFieldWinObj.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin.ToString();
        }
    }


    public static void AddGamePlayWin(int add_win)
    {
        // Accumulates across calls; see OnEndFlowMoney for how a nonzero total holds back the end
        // event.
        intermediate_gaming_win += add_win;
    }

    public static void SetIntermediateGamingWinValue(int newValue)
    {
        intermediate_gaming_win = newValue;

    }

    public static int GetIntermediateGamingWinValue()
    {
        return intermediate_gaming_win;
    }


    public static void EnrollDoubleMoneyToTotalAtStart()
    {
        if (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin != 0)
        {
            // Copies a leftover double win into the level win and then flows it into the total.
            // For example, a doubleWin of 40 gives a level win of 40; when the flow ends, the
            // total grows by 40 and the level win returns to 0. doubleWin is cleared here.
            ManagerMoneyControl.SetLevelWinValue(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin);
            ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = 0;
            ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);   //впихиваем в общие очки    
        }
    }

}
