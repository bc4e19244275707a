/*
 * The example's active object: the inventory item it waits for, dropped on it, is used up (it
 * leaves the inventory and the save and plays its destroy animation); any other held item is
 * refused with the next rejection text and goes back to its slot.
 */
using UnityEngine;

public class hog_example_active_obj_class : MonoBehaviour {
	public string NameInvObj;

	void OnMouseDown () {
		GameObject held = ManagerCursor.AttachedObjToCursor;
		if (held == null) return;
		if (held.name != NameInvObj) {
			UserDefinedClass.uncorrect_use();
			return;
		}
		inventory_obj_class invObj = InventoryGlobFuncClass.RemoveFromInventory(held.name, 0).GetComponent<inventory_obj_class>();
		invObj.DetachFromCursor(true);
		invObj.DestroyInventoryObject();
	}
}
