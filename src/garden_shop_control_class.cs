/*
 * Drives hover feedback in the garden shop and converts positions for the purchase particle
 * effect. Each frame, unless the purchase dialog counts as open, it finds the shop item under the
 * mouse on the Add_Main layer, fills the info table and marks that item as hovered. When the
 * cursor moves away, it unmarks the previously hovered item and clears the table. Each item's own
 * Update reads this hover flag to fade its colored view in or out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class garden_shop_control_class : shop_dog_control_class
{
    public info_shop_table_control_class Pinfo_shop_table_control_class;
    public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
    public GameObject ObjBuyEffectTemplate;
    public Camera CamParticle;

    int layer_mask;
    item_garden_shop_class PPrev_item_garden_shop_class;
    ManagerGlobaLFunc PMClobalFunc;
    Plane PPlaneEff;
	IEnumerator Start ()
    {
        // A bit mask with only the Add_Main layer's bit set.
        layer_mask = 1 << LayerMask.NameToLayer("Add_Main");
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // Loads the shop save data into the static slot that
        // confirm_buy_dialog_shop_class.SaveNewBoughtItem writes to.
        UserDefinedClass.PStructSave_shop = (StructSave_shop)PMClobalFunc.GetSaveSceneStruct("shop");
        ListBoughtItemsInInt = new List<int>();
        PPlaneEff = new Plane(Vector3.forward, new Vector3(0, 0, 0));
        // By the time this resumes, the items' Start methods have run; the saved purchases are
        // then restored, the integer list mirroring the saved one index for index.
        yield return null;
        foreach (string saved in UserDefinedClass.PStructSave_shop.ListBoughtItems)
        {
            ListBoughtItemsInInt.Add(int.Parse(saved.Split('_')[0]));
        }
        foreach (item_garden_shop_class it in GetComponentsInChildren<item_garden_shop_class>())
        {
            if (ListBoughtItemsInInt.Contains(it.getHashCodeOfName()))
            {
                it.ShowBoughtView();
                it.ShowBoughtAtStart();
            }
        }
    }
	// Update is called once per frame
	void Update ()
    {
		if(!Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
        {
            Vector3 pos_world_mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 point_2d_click = pos_world_mouse;
            // Only colliders whose z lies between 0 and 200 are considered.
            Collider2D collider = Physics2D.OverlapPoint(point_2d_click, layer_mask/*This is a layer mask bit mask */, 0, 200);
            if (collider != null)
            {
                item_garden_shop_class Pitem_garden_shop_class = collider.GetComponent<item_garden_shop_class>();
                if(Pitem_garden_shop_class != null)
                {
                    // The table is filled once, when the cursor enters an item. A bought item
                    // never gets the flag set, so its table is refilled on every frame it is
                    // hovered.
                    if(!Pitem_garden_shop_class.IsMouseOverIt())
                    {
                        Pinfo_shop_table_control_class.FillBuyInfoTable(Pitem_garden_shop_class);
                        if(!Pitem_garden_shop_class.IsBought())
                        {
                            Pitem_garden_shop_class.SetMouseOverIt(true);
                        }
                    }
                    // Moving straight from one item to another unmarks the old item so that it
                    // fades back.
                    if (PPrev_item_garden_shop_class != null && !ReferenceEquals(PPrev_item_garden_shop_class, Pitem_garden_shop_class))
                    {
                        PPrev_item_garden_shop_class.SetMouseOverIt(false);
                    }
                    PPrev_item_garden_shop_class = Pitem_garden_shop_class;
                }
                else
                {
                    // A collider without a shop item component counts as leaving the last item.
                    if (PPrev_item_garden_shop_class != null)
                    {
                        PPrev_item_garden_shop_class.SetMouseOverIt(false);
                        Pinfo_shop_table_control_class.FillBuyInfoTable(null);
                        PPrev_item_garden_shop_class = null;
                    }
                }
            }
            else
                if (PPrev_item_garden_shop_class != null)
                {
                    PPrev_item_garden_shop_class.SetMouseOverIt(false);
                    PPrev_item_garden_shop_class = null;
                    Pinfo_shop_table_control_class.FillBuyInfoTable(null);
                }
        }       
    }
    /// <summary>
    /// convert point with coordinate setting by orthographic camera to point with coordinate setting by perspective camera
    /// </summary>
    /// <param name="pos_world_ort_v3">
    /// point in world coordinate setting by orthographoc camera
    /// </param>
    /// <param name="z_persp_pos">
    /// current midle z coordinate point placing on particle layer
    /// </param>
    /// <returns>
    /// point in world coordinate setting by perspective camera
    /// </returns>
    public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
    {
        // Projects the point to screen pixels with the main camera, casts a ray through the same
        // pixel from the particle camera, and returns the point where that ray meets the plane z =
        // z_persp_pos.
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(pos_world_ort_v3);
        float enter;
        Ray ray = CamParticle.ScreenPointToRay(screenPoint);
        PPlaneEff.SetNormalAndPosition(new Vector3(0, 0, 1), new Vector3(0, 0, z_persp_pos));
        PPlaneEff.Raycast(ray, out enter);        
        screenPoint = ray.GetPoint(enter);
        return screenPoint;
    }
}
