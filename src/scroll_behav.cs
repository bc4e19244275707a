/*
 * Scrolls the texture offset of this object's renderer. Each frame the offset grows by
 * uvAnimationRate times the frame time, wraps into 0..1, and is scaled by uvAnimationDirection
 * before it is applied. Start puts in a rate of (0, 0.05) and a direction of (0, -1) when either
 * is left at zero.
 */
using UnityEngine;

public class scroll_behav : MonoBehaviour {
	public int materialIndex; // индекс материала текстуры
	public string textureTypeName = "_MainTex";
	public Vector2 uvAnimationRate; 
	public Vector2 uvAnimationDirection;
	
	Vector2 uvOffset = Vector2.zero;
	
	void Start() {
		// Start also overwrites textureTypeName and materialIndex, so values set for them in the
		// inspector are replaced.
		this.uvOffset = Vector2.zero;
		this.textureTypeName = "_MainTex";
		if (uvAnimationRate.x == 0.0f && uvAnimationRate.y == 0.0f) {
			uvAnimationRate = new Vector2(0.0f, 0.05f);
		}
		if (uvAnimationDirection.x == 0.0f && uvAnimationDirection.y == 0.0f) {
			uvAnimationDirection = new Vector2(0.0f, -1.0f);
		}
		
		this.materialIndex = 0;
	}
	
	void Update() {
		uvOffset += (uvAnimationRate * Time.deltaTime);
		
		uvOffset.x = Mathf.Repeat (uvOffset.x, 1.0f);
		uvOffset.y = Mathf.Repeat (uvOffset.y, 1.0f);
		
		// asume the renderer is meshRenderer
		if(this.GetComponent<Renderer>().enabled)
		{
			this.GetComponent<Renderer>().material.SetTextureOffset (textureTypeName, Vector2.Scale(uvOffset, uvAnimationDirection));	
		}
	}
}
