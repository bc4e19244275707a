/*
 * Runs four kinds of timed effects on GameObjects from static queues: scaling, fading alpha,
 * endless alpha pulsing, and swinging the z rotation around a base angle. Each Queue method fills
 * a property record, stamps it with Time.time, adds it as a dictionary key with the target object
 * as value, creates that dictionary on first use and raises the matching F_pack_*_active flag. The
 * matching per-frame method works out progress from elapsed time, writes the transform or colour,
 * and drops entries whose object has been destroyed. Scale and fade entries finish and notify the
 * object by SendMessage, then may disable it, while pulse and swing entries keep running until a
 * RemoveFromQueue call drops them.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ManagerPackOperation
{
    // INTERNAL VARIABLES
    static Dictionary<scale_property, GameObject> DictScaleObj;
    /// <summary>
    /// Keys are fresh property instances with no Equals override, so they compare by reference. One
    /// GameObject can therefore be queued several times in one dictionary, and each entry runs on
    /// its own. Each dictionary stays null until the first queue call of its kind.
    /// </summary>
    static Dictionary<appear_property, GameObject> DictAlphaObj;
    static Dictionary<pulse_property, GameObject> DictPulseObj;
    static Dictionary<ripple_property, GameObject> DictRippleObj;
    /// <summary>
    /// Each flag is set by every queue call of its kind. It is cleared when a remove call, or the
    /// scale or fade update, leaves its dictionary empty.
    /// </summary>
    public static bool F_pack_scale_active = false;
    public static bool F_pack_alpha_active = false;
    public static bool F_pack_pulse_active = false;
    public static bool F_pack_ripple_active = false;
    // SCALING_PACK
    public static void QueueScaleSprite(GameObject gObjToScale, float koef, bool absscale = true, bool take_cur_size = true, float time_scale = 0.3f, bool will_disable = false, bool will_unvisible = false)
    {
        // A null object is ignored. Example: localScale (2,2,1), koef 1.5, take_cur_size true and
        // absscale false give a target x and y of 3. With absscale true the target is 1.5 whatever
        // the start size.
        if(gObjToScale != null)
        {
            if(DictScaleObj == null)
                DictScaleObj = new Dictionary<scale_property, GameObject>();
            scale_property tobj = new scale_property();
            tobj.ScaleKoef = koef;
            tobj.scaleTime = time_scale;
            tobj.will_disable = will_disable;
            tobj.will_unvisible = will_unvisible;
            // When take_cur_size is false the scaling starts from unit scale, so an object of
            // another size jumps to 1 on the first update.
            if(take_cur_size == true)
                tobj.InitialScale = gObjToScale.transform.localScale;
            else
                tobj.InitialScale = Vector3.one;
            tobj.targetScale.z = tobj.InitialScale.z;
            if(absscale == true)
            {
                tobj.targetScale.x = koef;//задаем изменяемый масштаб spritter. Если это флаг true, то поменяем до заданного размера
                tobj.targetScale.y = koef;
            }
            else
            {
                tobj.targetScale.x = tobj.InitialScale.x * koef;//задаем изменяемый масштаб spritter. Если это флаг false, то размер с коэффициентом 
                tobj.targetScale.y = tobj.InitialScale.y * koef;
            }
            tobj.startTime = Time.time;
            DictScaleObj.Add(tobj, gObjToScale);
            F_pack_scale_active = true;
        }
    }
    /// <summary>
    /// DictScaleObj only exists after a first QueueScaleSprite call, so this must not run before
    /// one. The raised F_pack_scale_active flag marks when there is work.
    /// </summary>
    public static void ScalingPackObjects()
    {
        // Removals and completions are only gathered during the loop and applied afterwards,
        // because a Dictionary throws InvalidOperationException if it is changed while being
        // enumerated.
        Dictionary<scale_property, GameObject> DictScaleComplete = null;
        List<scale_property> DictScaleRemove = null;
        foreach (KeyValuePair<scale_property, GameObject> scaleinfo in DictScaleObj)
        {
            scale_property curScaleObj = scaleinfo.Key;
            GameObject go = scaleinfo.Value;
            if(go == null)
            {
                if(DictScaleRemove == null)
                    DictScaleRemove = new List<scale_property>();
                DictScaleRemove.Add(curScaleObj);
                continue;
            }
            // The object is forced active on every update, so an object queued while inactive
            // shows up for the whole scaling.
            if(go.activeSelf == false)
                go.SetActive(true);
            float curTime = Time.time;
            // Example: startTime 10, scaleTime 2, Time.time 11 give koef 0.5, the halfway point of
            // the Lerp. A scaleTime of 0 gives infinity or NaN, and both fail the < 1 test, so
            // such an entry completes on its first update.
            float koef = (curTime - curScaleObj.startTime) / curScaleObj.scaleTime;
            if(koef < 1.0f)
            {
                go.transform.localScale = Vector3.Lerp(curScaleObj.InitialScale, curScaleObj.targetScale, koef);//задаем размер
            }
            else
            {
                // The final frame snaps exactly to the target, so the Lerp never overshoots and
                // the object never stops just short of it.
                go.transform.localScale = (curScaleObj.targetScale);
                if(DictScaleComplete == null)
                    DictScaleComplete = new Dictionary<scale_property, GameObject>();
                DictScaleComplete.Add(curScaleObj, go);
            }
        }
        if(DictScaleRemove != null)
        {
            foreach (scale_property remKey in DictScaleRemove)
                DictScaleObj.Remove(remKey);
        }
        if(DictScaleComplete != null)
        {
            foreach (KeyValuePair<scale_property, GameObject> scaleinfo in DictScaleComplete)
            {
                scale_property curScaleObj = scaleinfo.Key;
                GameObject go = scaleinfo.Value;
                DictScaleObj.Remove(curScaleObj);
                bool result;
                // The flag sent to the receiver is true when the object grew or kept its size on
                // x, and false when it shrank.
                if(curScaleObj.InitialScale.x <= curScaleObj.targetScale.x)
                    result = true;
                else
                    result = false;
                // Receivers get onScalingPackEnd before the optional disable or hide below runs.
                // DontRequireReceiver keeps objects without the method from raising an error.
                go.SendMessage( "onScalingPackEnd", result, SendMessageOptions.DontRequireReceiver );
                if(curScaleObj.will_disable)//если после масштабирование объект будет выключен
                    go.SetActive(false);
                if(curScaleObj.will_unvisible)//если после масштабирование объект будет незрим
                    ManagerGlobaLFunc.SetVisible(go, false);
            }
            DictScaleComplete.Clear();
        }
        if(DictScaleObj.Count == 0)
            F_pack_scale_active = false;
    }
    /// <summary>
    /// With full_remove set, every queued scaling is dropped and remObj is ignored. Otherwise only
    /// the first entry for remObj is removed. In both cases the object keeps whatever scale it had
    /// reached and gets no end callback.
    /// </summary>
    public static void RemoveFromQueueScalingPack(GameObject remObj, bool full_remove)
    {
        if(DictScaleObj != null)
        {
			if(full_remove)//если надо отменить всё, что есть в очереди и вернуть необходимой объект в полном размере
            {
                DictScaleObj.Clear();
            }
            else
            {
				foreach(KeyValuePair<scale_property, GameObject> scaleinfo in DictScaleObj)
				{
					if(scaleinfo.Value.Equals(remObj))
					{
						// Breaking straight after Remove keeps the foreach from advancing over the
						// changed dictionary, which would throw.
						DictScaleObj.Remove(scaleinfo.Key);
						break;
					}
				}
            }
            if(DictScaleObj.Count == 0)
                F_pack_scale_active = false;
        }
    }
    // APPEAR_PACK
    public static void QueueSimpleAppearSprite(GameObject gObjToAlpha, float time_dis_app)
    {
        // Fades from alpha 0 to 1 with no disable or hide afterwards.
        QueueAppearDisappearSprite(gObjToAlpha, time_dis_app, 1.0f, true, false, false, false);
    }
    public static void QueueSimpleDisappearSprite(GameObject gObjToAlpha, float time_dis_app, bool will_disable)
    {
        // Fades from alpha 1 to 0, optionally disabling the object at the end.
        QueueAppearDisappearSprite(gObjToAlpha, time_dis_app, 0.0f, false, false, will_disable, false);
    }
    /// <summary>
    /// appearORdisappear picks the default start alpha (0 when true, 1 when false) and the end
    /// callback name. end_alpha alone sets where the fade stops.
    /// </summary>
    public static void QueueAppearDisappearSprite(GameObject gObjToAlpha, float time_dis_app,  float end_alpha = 0.0f, bool appearORdisappear = false,
    bool take_cur_alpha = false, bool will_disable = false, bool will_unvisible = false)
    {
        if(gObjToAlpha != null)
        {
            if(DictAlphaObj == null)
                DictAlphaObj = new Dictionary<appear_property, GameObject>();
            appear_property tobj = new appear_property();
            tobj.alphaTime = time_dis_app;
            tobj.direction = appearORdisappear;
            tobj.targetAlpha = end_alpha;
            // The current alpha is read from a SpriteRenderer, or from a TextMesh when there is
            // none, as in the update loop.
            if(take_cur_alpha == true)
                tobj.InitialAlpha = gObjToAlpha.GetComponent<SpriteRenderer>() != null ? gObjToAlpha.GetComponent<SpriteRenderer>().color.a : gObjToAlpha.GetComponent<TextMesh>().color.a;
            else if (appearORdisappear == true)
                tobj.InitialAlpha = 0.0f;
            else
                tobj.InitialAlpha = 1.0f;
            tobj.will_disable = will_disable;
            tobj.will_unvisible = will_unvisible;
            tobj.startTime = Time.time;
            DictAlphaObj.Add(tobj, gObjToAlpha);
            F_pack_alpha_active = true;
        }
    }
    public static void DisappearAppearPackObjects()
    {
        // These locals live outside the loop. sprText keeps its value between entries but is only
        // used when sprRend is null, and in that case it has just been fetched again.
        SpriteRenderer sprRend = null;
        TextMesh sprText = null;
        Color cur_color = Color.white;
        Dictionary<appear_property, GameObject> DictAlphaComplete = null;
        List<appear_property> DictAlphaRemove = null;
		// Time is sampled once, so every entry in this update shares the same timestamp.
		float curTime = Time.time;
        foreach (KeyValuePair<appear_property, GameObject> alphainfo in DictAlphaObj)
        {
           appear_property curAlphaObj = alphainfo.Key;
           GameObject go = alphainfo.Value;
           if(go == null)
           {
               if(DictAlphaRemove == null)
                   DictAlphaRemove = new List<appear_property>();
               DictAlphaRemove.Add(curAlphaObj);
               continue;
           }
           if(go.activeSelf == false)
               go.SetActive(true);

           // Example: startTime 5, alphaTime 4, curTime 6 give koef 0.25. As with scaling, a zero
           // alphaTime makes the entry complete on its first update.
           float koef = (curTime - curAlphaObj.startTime) / curAlphaObj.alphaTime;
           sprRend = go.GetComponent<SpriteRenderer>();
           if(sprRend == null)//если нет SpriteRenderer, то будем работать с классом TextMesh, иначе не сможем изменять значения Alpha
           {
                sprText = go.GetComponent<TextMesh>();
				if(sprText != null)
					cur_color = sprText.color;
           }
           else
               cur_color = sprRend.color;
           if(koef < 1.0f)
           {
                // Both branches give the same linear blend from InitialAlpha to targetAlpha.
                // Example: initial 1, target 0, koef 0.25 give alpha 0.75.
                if(curAlphaObj.direction == true)
                    cur_color.a = koef * (curAlphaObj.targetAlpha - curAlphaObj.InitialAlpha) + curAlphaObj.InitialAlpha;
                else
                    cur_color.a = curAlphaObj.InitialAlpha - koef * (curAlphaObj.InitialAlpha - curAlphaObj.targetAlpha);
                //задаём значения alpha
                if(sprRend != null)
                    sprRend.color = cur_color;
                else if(sprText != null)
                    sprText.color = cur_color;
            }
            else
            {
                // Alpha is snapped exactly to the target on the last step, so there is no leftover
                // partial value.
                cur_color.a = curAlphaObj.targetAlpha;
                //задаём значения alpha
                if(sprRend != null)
                    sprRend.color = cur_color;
                else if(sprText != null)
                    sprText.color = cur_color;
                if(DictAlphaComplete == null)
                    DictAlphaComplete = new Dictionary<appear_property, GameObject>();
                DictAlphaComplete.Add(curAlphaObj, go);
            }
        }
        if(DictAlphaRemove != null)
        {
            foreach (appear_property remKey in DictAlphaRemove)
                DictAlphaObj.Remove(remKey);
        }
        if(DictAlphaComplete != null)
        {
            foreach (KeyValuePair<appear_property, GameObject> alphainfo in DictAlphaComplete)
            {
                appear_property curAlphaObj = alphainfo.Key;
                GameObject go = alphainfo.Value;
           
                DictAlphaObj.Remove(curAlphaObj);
                // The callback follows the direction flag, not the alpha values. A call with
                // direction true and end_alpha 0.3 still sends onAppearPackEnd.
                if(curAlphaObj.direction == true)
                    go.SendMessage( "onAppearPackEnd", SendMessageOptions.DontRequireReceiver );
                else
                    go.SendMessage( "onDisappearPackEnd", SendMessageOptions.DontRequireReceiver );
                if(curAlphaObj.will_disable)//если после смены прозрачности объект будет выключен
                    go.SetActive(false);
                if(curAlphaObj.will_unvisible)//если после спряток объект будет незрим
                    ManagerGlobaLFunc.SetVisible(go, false);
            }
            DictAlphaComplete.Clear();
        }
        if(DictAlphaObj.Count == 0)
            F_pack_alpha_active = false;
    }
    /// <summary>
    /// Works like RemoveFromQueueScalingPack: either the whole fade queue or the first entry for
    /// remObj is dropped, and the alpha stays where it was.
    /// </summary>
    public static void RemoveFromQueueAppearDisappearPack(GameObject remObj, bool full_remove = false)
    {
        if(DictAlphaObj != null)
        {
			if(full_remove)//если надо отменить всё, что есть в очереди
            {
				DictAlphaObj.Clear();
            }
            else
            {
				foreach(KeyValuePair<appear_property, GameObject> alphainfo in DictAlphaObj)
				{
					if(alphainfo.Value.Equals(remObj))
					{
						DictAlphaObj.Remove(alphainfo.Key);
						break;
					}
				}
            }
			if(DictAlphaObj.Count == 0)
				F_pack_alpha_active = false;
        }
    }
    // PULSE_PACK
    public static void QueuePulseSprite(GameObject gObjForPulse, float time_appear, float time_disappear, //время затрачиваемой на появление и пропадание, всё остальное идентично соответствующему методу
        float up_alpha, float low_alpha, bool bstart_direction = true, bool take_cur_alpha = true, float startAlpha = 1.0f)
    {
        if(gObjForPulse != null)
        {
            if(DictPulseObj == null)
                DictPulseObj = new Dictionary<pulse_property, GameObject>();
            pulse_property tobj = new pulse_property();
            tobj.direction = bstart_direction;
            tobj.timeAppear = time_appear;
            tobj.timeDisAppear = time_disappear;
            tobj.upAlpha = up_alpha;
            tobj.lowAlpha = low_alpha;
            // A SpriteRenderer is required here and in PulsePackObjects. Pulses have no TextMesh
            // fallback.
            SpriteRenderer sprRend = gObjForPulse.GetComponent<SpriteRenderer>();
            if(take_cur_alpha == false)
            {
                Color col = sprRend.color;
                col.a = startAlpha;
                sprRend.color = col;
                tobj.startAlpha = startAlpha;
            }
            else
                tobj.startAlpha = sprRend.color.a;
            // When the startAlpha argument already sits at the bound the pulse would head to, the
            // direction flips, so the first leg doesn't start with zero length.
            if(((up_alpha == startAlpha) && (tobj.direction == true)) ||//если начальная alpha уже равна границе в направлении движения, то меняем направление
            ((low_alpha == startAlpha) && (tobj.direction == false)))
            {
                tobj.direction = !tobj.direction;
            }
            DictPulseObj.Add(tobj, gObjForPulse);
            // Setting startTime after Add still reaches the stored entry, because the key is the
            // same reference.
            tobj.startTime = Time.time;
            F_pack_pulse_active = true;
        }
    }
    /// <summary>
    /// Pulses never complete and send no callbacks. Entries leave only when their object is
    /// destroyed or a remove call drops them, and this method never clears F_pack_pulse_active.
    /// </summary>
    public static void PulsePackObjects()
    {
		float curTime = Time.time;
        List<pulse_property> DictPulseRemove = null;
        foreach (KeyValuePair<pulse_property, GameObject> pulseinfo in DictPulseObj)
        {
            pulse_property curPulseObj = pulseinfo.Key;
            GameObject go = pulseinfo.Value;
            if(go == null)
            {
                if(DictPulseRemove == null)
                    DictPulseRemove = new List<pulse_property>();
                DictPulseRemove.Add(curPulseObj);
                continue;
            }
            SpriteRenderer sprRend = go.GetComponent<SpriteRenderer>();
			if(go.activeSelf == false)
                go.SetActive(true);
            float koef;//коэффициент для plавного появления и пропажи
			Color col = sprRend.color;
            if(curPulseObj.direction == true)
            {
                // A leg's length is scaled by how far it has to travel relative to upAlpha.
                // Example: startAlpha 0.5, upAlpha 1, timeAppear 2 give a 1 second rise. Starting
                // from lowAlpha 0.2 gives 2 × 0.8 = 1.6 seconds.
                koef = (curTime - curPulseObj.startTime) / (curPulseObj.timeAppear * (1.0f - curPulseObj.startAlpha / curPulseObj.upAlpha));
                if(koef < 1.0f)
                {
                    col.a = curPulseObj.startAlpha + (curPulseObj.upAlpha - curPulseObj.startAlpha) * koef;
                    //задаём значения alpha
                    sprRend.color = col;
                }
                else
                {
                    col.a = curPulseObj.upAlpha;
                    //задаём значения alpha
                    sprRend.color = col;
                    // Mutating fields of the key is allowed during enumeration, because the key
                    // hashes by reference and the dictionary itself is not changed.
                    curPulseObj.direction = false;//меняем направление на пропажу
                    curPulseObj.startAlpha = curPulseObj.upAlpha;
                    curPulseObj.startTime = Time.time;
                }
            }
            else
            {
                // Once the first leg is done, startAlpha equals upAlpha, so with lowAlpha 0 a fall
                // takes exactly timeDisAppear. With lowAlpha 0.25 and upAlpha 1 it takes 0.75 ×
                // timeDisAppear.
                koef = (curTime - curPulseObj.startTime) / (curPulseObj.timeDisAppear * (1.0f - curPulseObj.lowAlpha / curPulseObj.startAlpha));
                if(koef < 1.0f)
                {
                    col.a = curPulseObj.startAlpha - (curPulseObj.startAlpha - curPulseObj.lowAlpha) * koef;
                    //задаём значения alpha
                    sprRend.color = col;
                }
                else
                {
                    col.a = curPulseObj.lowAlpha;
                    //задаём значения alpha
                    sprRend.color = col;
                    curPulseObj.direction = true;//меняем направление на появление
                    curPulseObj.startAlpha = curPulseObj.lowAlpha;
                    curPulseObj.startTime = Time.time;
                }
            }
        }
        if(DictPulseRemove != null)
        {
            foreach (pulse_property remKey in DictPulseRemove)
                DictPulseObj.Remove(remKey);
        }
    }
    /// <summary>
    /// As with the other remove methods, full_remove drops every pulse. Otherwise it drops the
    /// first entry for remObj and leaves the current alpha as it is.
    /// </summary>
    public static void RemoveFromQueuePulsePack(GameObject remObj, bool full_remove)
    {
        if(DictPulseObj != null)
        {
			if(full_remove)//если надо отменить всё, что есть в очереди
            {
                DictPulseObj.Clear();
            }
            else
            {
				foreach(KeyValuePair<pulse_property, GameObject> pulseinfo in DictPulseObj)
				{
					if(pulseinfo.Value.Equals(remObj))
					{
						DictPulseObj.Remove(pulseinfo.Key);
						break;
					}
				}
            }
            if(DictPulseObj.Count == 0)
                F_pack_pulse_active = false;
        }
    }
    // RIPPLE_PACK
    public static void QueueRippleDamping(GameObject gObjForRipple, float start_axis_angle,//начальное и конечное значения в модуле угла отклонения активной оси
		float max_angle_right, float max_angle_left,//максимальное значение угла отклонения активной оси
        float start_right_speed, float start_left_speed,//скорость отклонения активной оси направо и налево 1 град/сек
        float end_right_speed, float end_left_speed,//задаём скорость угла отклонения в конечной точке
        bool bstart_direction)//если это флаг установлен в true, то значит мы начинаем движение направо, в противном случае налево
    {
        if(gObjForRipple != null)
        {
            if(DictRippleObj == null)
                DictRippleObj = new Dictionary<ripple_property, GameObject>();
            ripple_property tobj = new ripple_property();
			tobj.start_axis_angle = start_axis_angle;	
			tobj.max_angle_left = max_angle_left;
			tobj.max_angle_right = max_angle_right;
			tobj.end_left_speed = end_left_speed;
			tobj.end_right_speed = end_right_speed;
			tobj.start_left_speed = start_left_speed;
			tobj.start_right_speed = start_right_speed;
			// Under constant acceleration the distance equals the average speed times the time.
			// Example: max_angle_right 30, start speed 10 and end speed 20 give an average of 15,
			// a time of 2 seconds and an acceleration of 5 degrees per second squared.
			float timeRight = tobj.max_angle_right / ((tobj.end_right_speed + tobj.start_right_speed) / 2.0f);
			tobj.right_acceleration = (tobj.end_right_speed - tobj.start_right_speed) / timeRight;
			//считаем время за которое угол сравняется с 0 в напралении направо (положительное направление для z - угла)
			
			float timeLeft = tobj.max_angle_left / ((tobj.end_left_speed + tobj.start_left_speed) / 2.0f);
			// The acceleration comes out negative when the end speed is lower than the start
			// speed.
			tobj.left_acceleration = (tobj.end_left_speed - tobj.start_left_speed) / timeLeft;
			//считаем время за которое угол сравняется с 0 в напралении налево 
			if(bstart_direction == true)
			{
				if(bstart_direction == true)
					tobj.state = 0;
			}
			else
				tobj.state = 1;
			// State 0 begins by turning toward start_axis_angle minus max_angle_right, and state 1
			// toward start_axis_angle plus max_angle_left.
			DictRippleObj.Add(tobj, gObjForRipple);
			tobj.startTime = Time.time;
			F_pack_ripple_active = true;
        }
    }
    /// <summary>
    /// The flag is never cleared here. A swing runs until its object is destroyed or a remove call
    /// drops it.
    /// </summary>
    public static void RipplePackObjects()
    {
        List<ripple_property> DictRippleRemove = null;
        foreach (KeyValuePair<ripple_property, GameObject> rippleinfo in DictRippleObj)
        {
            ripple_property curRippleObj = rippleinfo.Key;
            GameObject go = rippleinfo.Value;
            if(go == null)
            {
                if(DictRippleRemove == null)
                    DictRippleRemove = new List<ripple_property>();
                DictRippleRemove.Add(curRippleObj);
                continue;
            }
			// delTime is measured from the start of the current leg, because every state change
			// resets startTime.
			float delTime = Time.time - curRippleObj.startTime;
			if(curRippleObj.state == 0)
			{
				//положение когда мы стоим в крайним левом положении и начинаем движение направо с некоторым ускорением
				float delAngle = curRippleObj.start_right_speed * delTime + curRippleObj.right_acceleration * delTime * delTime / 2.0f;
				// Example from the numbers above: at delTime 1, delAngle is 10 + 5 × 1 / 2 = 12.5,
				// so the fraction is 12.5 / 30 ≈ 0.417. At delTime 2 it reaches 30 and the
				// fraction is 1.
				float del_time_angle = delAngle / curRippleObj.max_angle_right;//смотрим насколько велик угол в долях 1
				if(del_time_angle >= 1.0f)//превысили максимальный угол
				{
					go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle - curRippleObj.max_angle_right);
					curRippleObj.startTime = Time.time;
					curRippleObj.state = 2;
					continue;
				}
				// Multiplying the fraction back by max_angle_right gives delAngle itself, so the z
				// angle here is start_axis_angle minus delAngle.
				go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle - del_time_angle * curRippleObj.max_angle_right);
			}
			else if(curRippleObj.state == 1)
			{
				//положение когда мы стоим в крайним правом положении и начинаем движение налево с некоторым ускорением
				float delAngle = curRippleObj.start_left_speed * delTime + curRippleObj.left_acceleration * delTime * delTime / 2.0f;
				float del_time_angle = delAngle / curRippleObj.max_angle_left;//смотрим насколько велик угол в долях 1
				if(del_time_angle >= 1.0f)//превысили максимальный угол
				{
					go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle + curRippleObj.max_angle_left);
					curRippleObj.startTime = Time.time;
					curRippleObj.state = 3;
					continue;
				}
				go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle + del_time_angle * curRippleObj.max_angle_left);
			}
			else if(curRippleObj.state == 2)
			{
				//положение когда мы стоим в крайним правом положении и начинаем движение налево с некоторым замедлением
				float delAngle = curRippleObj.end_right_speed * delTime + Mathf.Abs(curRippleObj.right_acceleration) * delTime * delTime / 2.0f;
				// This leg runs from start_axis_angle minus max_angle_right back toward the base
				// angle, with the offset shrinking as delAngle grows.
				float del_time_angle = delAngle / curRippleObj.max_angle_right;//смотрим насколько велик угол в долях 1
				if(del_time_angle >= 1.0f)//превысили максимальный угол
				{
					go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle);
					curRippleObj.startTime = Time.time;
					// After returning to the base angle, the swing goes out to the other side if
					// that side has a positive maximum, and otherwise repeats the same side.
					if(curRippleObj.max_angle_left > 0.0f)
						curRippleObj.state = 1;
					else
						curRippleObj.state = 0;
					continue;
				}
				go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle - curRippleObj.max_angle_right + delAngle);
			}
			else if(curRippleObj.state == 3)
			{
				//положение когда мы стоим в крайним левом положении и начинаем движение направо с некоторым замедлением
				float delAngle = curRippleObj.end_left_speed * delTime + Mathf.Abs(curRippleObj.left_acceleration) * delTime * delTime / 2.0f;
				// This leg runs from start_axis_angle plus max_angle_left back toward the base
				// angle.
				float del_time_angle = delAngle / curRippleObj.max_angle_left;//смотрим насколько велик угол в долях 1
				if(del_time_angle >= 1.0f)//превысили максимальный угол
				{
					go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle);
					curRippleObj.startTime = Time.time;
					// The same side-choice rule as state 2, mirrored: go right if max_angle_right
					// is positive, otherwise repeat left.
					if(curRippleObj.max_angle_right > 0.0f)
						curRippleObj.state = 0;
					else
						curRippleObj.state = 1;
					continue;
				}
				go.transform.rotation = Quaternion.Euler(0, 0, curRippleObj.start_axis_angle + curRippleObj.max_angle_left - delAngle);
			}
        }
        if(DictRippleRemove != null)
        {
            foreach (ripple_property remKey in DictRippleRemove)
                DictRippleObj.Remove(remKey);
        }
    }
    /// <summary>
    /// full_remove drops every swing. Otherwise the first entry for remObj is dropped, and the
    /// object keeps the rotation it had reached.
    /// </summary>
    public static void RemoveFromQueueRipplePack(GameObject remObj, bool full_remove)
    {
        if(DictRippleObj != null)
        {
			if(full_remove)//если надо отменить всё, что есть в очереди
            {
                DictRippleObj.Clear();
            }
            else
            {
				foreach(KeyValuePair<ripple_property, GameObject> rippleinfo in DictRippleObj)
				{
					if(rippleinfo.Value.Equals(remObj))
					{
						DictRippleObj.Remove(rippleinfo.Key);
						break;
					}
				}
            }
			if(DictRippleObj.Count == 0)
                F_pack_ripple_active = false;
        }
    }
}
/// <summary>
/// Per-entry state for one scaling. The queue method fills it and ScalingPackObjects only reads it.
/// </summary>
public class scale_property
{
    public float ScaleKoef;//коэффициент масштабирования
    public float scaleTime;//время за которое объект масштабируется
    public bool will_disable;//дальше объект будет выключен
	public bool will_unvisible;//дальше объект будет невидимым
    /// <summary>
    /// The start point of the Lerp, taken from the object's localScale or set to Vector3.one at
    /// queue time.
    /// </summary>
    public Vector3 InitialScale;//начальный размер
    /// <summary>
    /// x and y are set from the factor, and z keeps the initial z scale.
    /// </summary>
    public Vector3 targetScale;//изменяемый размер
    public float startTime;
    /// <summary>
    /// Every field is overwritten by QueueScaleSprite except ScaleKoef's role in the update, so
    /// these defaults matter only before queueing.
    /// </summary>
    public scale_property()//на всякий случай конструктор
    {
        ScaleKoef = 0.0f;
        scaleTime = 0.0f;
        will_disable = false;
		will_unvisible = false;
        InitialScale = Vector3.zero;
        targetScale = Vector3.zero;
        startTime = 0.0f;
    }
}
/// <summary>
/// Per-entry state for one fade. It is read-only during updates.
/// </summary>
public class appear_property
{
    public float alphaTime;//время за которое объект меняет прозрачность
    public bool will_disable;//дальше объект будет выключен
	public bool will_unvisible;//дальше объект будет невидимым
    /// <summary>
    /// The alpha at koef 0: the object's current sprite alpha, or 0 or 1 depending on direction.
    /// </summary>
    public float InitialAlpha;
    public float targetAlpha;//конечное alpha-значение
    public bool direction;//если флаг установлен в true, то это появление, если false, то пропадание объекта
    public float startTime;
    public appear_property()//на всякий случай конструктор
    {
        alphaTime = 0.0f;
        will_disable = false;
		will_unvisible = false;
        // The default target of 1 is always overwritten by QueueAppearDisappearSprite.
        targetAlpha = 1.0f;
        InitialAlpha = 0.0f;
        direction = false;
        startTime = 0.0f;
    }
}
/// <summary>
/// Per-entry state for one pulse. Unlike the other records it is changed during updates: direction,
/// startAlpha and startTime are reset at the end of every leg.
/// </summary>
public class pulse_property
{
    public float lowAlpha;//нижний порог alpha-значения
    public float upAlpha;//верхний порог alpha-значения
    public bool direction;//если флаг установлен в true, то это появление, если false, то пропадание объекта
    public float startTime;
    public float timeAppear;//время затрачиваемое на появление
    public float timeDisAppear;//время затрачиваемое на пропадание
    /// <summary>
    /// Set to the bound just reached at the end of each leg, so every later leg spans the full
    /// range between lowAlpha and upAlpha.
    /// </summary>
    public float startAlpha;//изначальное взятое значение alpha
    public pulse_property()
    {
        lowAlpha = 0.0f;
        upAlpha = 1.0f;
        timeAppear = 1.0f;
        timeDisAppear = 1.0f;
        direction = true;//по умолчанию появляется
        startTime = 0.0f;
    }
}
/// <summary>
/// Per-entry state for one swing. The speeds and angles are in degrees and degrees per second, and
/// the accelerations are derived once when the entry is queued.
/// </summary>
public class ripple_property
{
    public float start_axis_angle;//начальное и конечное значения в модуле угла отклонения активной оси
	public float max_angle_right;
    public float max_angle_left;//максимальное значение угла отклонения активной оси
    public float start_right_speed;
    public float start_left_speed;//скорость отклонения активной оси направо и налево 1 град/сек
    public float end_right_speed;
    public float end_left_speed;//задаём скорость угла отклонения в конечной точке
    public float startTime;
    public int state;//текущее состояние для затухания колебания 0 - от левого угла, 1 - от правого угла 2 - к правому углу, 3 - к левому углу
    /// <summary>
    /// Worked example: a start speed of 10 and an end speed of 20 over 30 degrees give 5. Swapping
    /// the two speeds gives −5.
    /// </summary>
    public float right_acceleration, left_acceleration;//ускорение при повороте направо и налево
    public float cur_angle_pos;//текущий угол активной оси
    public float time_rotate;
}
