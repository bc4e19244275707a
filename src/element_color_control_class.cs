/*
 * Records a piece's colour type and, when given a sprite, shows it on the SpriteRenderer;
 * GetCurrentColor returns that colour.
 */
using UnityEngine;

public class element_color_control_class : MonoBehaviour 
{
	public GameObject ObjParticleExplos;
	public GameObject ObjParticleExplos2;
	public GameObject ObjParticleExplos3;

	SpriteRenderer spRend;

	En_color_elem CurColorElem;
	
	
	void Start () 
	{
		spRend = GetComponent<SpriteRenderer>();
	}
	
	public void SetColorElement (En_color_elem colorElem, Sprite SpriteElement) 
	{
		if (SpriteElement != null)
		{
			// SetColorElement can run before Start, so the renderer is fetched here if it is not
			// cached yet. A null sprite keeps the current image but still updates the colour.
			if (spRend == null)
				spRend = GetComponent<SpriteRenderer>();
			spRend.sprite = SpriteElement;
		}

		CurColorElem = colorElem;
	}
	
	
	public En_color_elem GetCurrentColor ()
	{
		return CurColorElem;
	}

} /*** element_color_control_class END ***/
