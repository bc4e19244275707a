/*
 * The example of the hidden-object part (examples/hidden_object/, scene list hog_example): the
 * shortest scene controller that runs the library. It registers itself as the other scene classes
 * do, opens the classic search over its items and a dialog of dialogs.xml, answers the help button
 * through ManagerHelp and opens the found-item message when the last item is found.
 */
using UnityEngine;

public class hog_example_control_class : sceneTemplateClass
{
	/// <summary>Names of the items to find; each is also its tag in hogs.xml.</summary>
	public string HogItems = "hog_cup hog_key hog_book";
	/// <summary>The item that the found-item message shows once the search ends.</summary>
	public GameObject FoundItem;
	HogImplementationClass hog;
	bool searching;

	void Awake () {
		ManagerGlobaLFunc.RegisterSceneOnLoad (this);
	}

	void Start () {
		hog = (HogImplementationClass)ManagerHog.GetHogReference (EnHogType.classic, this.gameObject);
		hog.OpenHog (HogItems, HogItems, null, HogItems.Split (' ').Length);
		ManagerGlobaLFunc.Instance.SwimHogTableInOutVisibleZone (true);
		searching = true;
		ManagerDialog.OpenDialog ("hog_example_dlg1");
	}

	void Update () {
		// The last item found ends the search: the table swims away, the inventory bar swims in and
		// the found-item message opens.
		if (searching && hog.GetNotFoundedHogObjs () == null) {
			searching = false;
			ManagerGlobaLFunc.Instance.SwimHogTableInOutVisibleZone (false);
			ManagerGlobaLFunc.Instance.SwimInventoryInOutVisibleZone (true);
			ManagerDialog.OpenMsgFound (FoundItem);
		}
	}

	public override bool HelpHintPressing () {
		return ManagerHelp.AutoShowHelpHintMainInHog ();
	}
}
