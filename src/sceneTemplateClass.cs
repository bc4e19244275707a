/*
 * Base for per-scene controllers. One abstract method answers help requests, and the rest are
 * virtual hooks with neutral defaults. By default, the hooks do nothing, report no fill on a
 * minigame skip, return -1 for the next background music, accept any hidden-object click, and keep
 * the current scene name after a double. The only default with real behaviour is the mouse-down
 * handler, which filters out rapid repeat presses and sends an attached item back to its initial
 * position.
 */
using UnityEngine;

public abstract class sceneTemplateClass : MonoBehaviour {
  /// <summary>
  /// Time of the last counted mouse-down; it is read and written only by OnMouseDown.
  /// </summary>
  protected float TimeMbtnDownFireOnce;
  #region public_methods
  /// <summary>
  /// Запрашивается помощь - либо кнопки помощи с вороны, либо такие, например, как в загрузке folders
  /// </summary>
  public abstract bool HelpHintPressing();

  /// <summary>
  /// Запрашивается пропуск minigames - но УДАСТСЯ ли это сделать - минигра может этому противиться
  /// </summary>
  public virtual void onPressingBtnSkipHog() {
  }

  /// <summary>
  /// Запрашивается пропуск минигры.
  /// <para/> Возвращается вариант заполнения минигры
  /// </summary>
  public virtual En_mg_skip_fill onPressSkipMinigame(bool atStart) {
    //по умолчанию - заполнения НЕТ
    return En_mg_skip_fill.not_fill;
  }

  /// <summary>
  /// Вызывается дочерней минигрой наследником InterfaceSwimmingBase  - 
  /// т.е. когда заканчивает проигрывание анимаций
  /// </summary>
  public virtual void IntefaceEndSwimming(En_typeInterface typeInterf) {
  }

  public virtual void DialogPhrazeChanged(string old_phraze) {
  }

  public virtual int GetNextSpecialBgMusic(En_type_ending_bg prevStopping) {
    return -1;
  }

  public virtual void OnMouseDown() {
    // A press counts only if it comes more than 0.07 s after the last counted one. With a last
    // press at 10.00 s, a press at 10.05 s is ignored, while one at 10.08 s is handled and becomes
    // the new reference time.
    if(TimeMbtnDownFireOnce + 0.07 < Time.time) {
      // When an IMGUI control owns the mouse, the attached item is left alone, though the
      // timestamp is still updated.
      if(UnityEngine.GUIUtility.hotControl == 0) {
        IMouseAttaching mattch1 = ManagerGlobaLFunc.GetScriptAttachedInterface();
        if(mattch1 != null) { mattch1.ComeBackToInitPosition(); }
      }
      TimeMbtnDownFireOnce = Time.time;
    }
  }


  public virtual string GetSceneAfterDouble() {
    return ManagerGlobaLFunc.sceneCurName;
  }
  #endregion

  #region callBacks_methods_virtual !!!Не совсем а лишь модели обратного вызова!!!

  public virtual void OnEndShowTitleEndMinigame(string textTitle) {
  }

  public virtual void OnEndAskDoubleOrDoubleGame() {
  }

  public virtual void OnEndOpeningAndFadeOutScene() {
  }

  public virtual void OnEndShowEndOfMg(string param) {
  }

  public virtual void OnArriveToInventory(string name_inv) {
  }


  public virtual void OnHelpMinigameClosed() {
  }

  public virtual void OnOpenMenuOptionsOnScene() {
  }

  public virtual void OnClosedMenuOptionsOnScene() {
  }

  /// <summary>
  /// На всех сценах
  /// </summary>
  public virtual void OnStartOpenHogGate(int num) {
  }

  /// <summary>
  /// На всех сценах
  /// </summary>
  public virtual bool OnMouseClickHogItem(GameObject hogObj) {
    return true;
  }


  public virtual void OnTutorialClosed(string btn_name) {
  }


  /// <summary>
  /// На всех сценах
  /// </summary>
  public virtual void OnDiaryClosed() {
  }


  public virtual void OnSaveGame() {
  }

  public virtual void OnSomeEvents(GameObject gObj, object param) {
  }

  #endregion

}
