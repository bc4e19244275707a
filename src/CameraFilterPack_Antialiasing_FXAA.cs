/*
 * Full-screen antialiasing pass that blits each camera frame through the Antialiasing_FXAAFXAA
 * shader with a wrapping time value and the screen size. It copies the frame unchanged when the
 * shader is not found, and the component disables itself when image effects are unsupported. The
 * material is made on the first render and destroyed on disable.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/Antialiasing/FXAA")]
public class CameraFilterPack_Antialiasing_FXAA : MonoBehaviour
{

    #region Variables
    public Shader SCShader;
    private Vector4 ScreenResolution;
    private Material SCMaterial;
    #endregion

    #region Properties
    Material material
    {
        get
        {
            if (SCMaterial == null)
            {
                SCMaterial = new Material(SCShader);
                SCMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return SCMaterial;
        }
    }
    #endregion
    private float TimeX = 1.0f;
    #region Start-Update
    void Start()
    {
        SCShader = Shader.Find("CameraFilterPack/Antialiasing_FXAAFXAA");
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }
    }
    // Called by camera to apply image effect
    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (SCShader != null)
        {
            TimeX += Time.deltaTime;
            if (TimeX > 100) TimeX = 0;
            material.SetFloat("_TimeX", TimeX);
            // Uses Screen.width and Screen.height rather than the source texture size; the Vector2
            // is widened to a Vector4 with zero z and w.
            material.SetVector("_ScreenResolution", new Vector2(Screen.width, Screen.height));
            Graphics.Blit(sourceTexture, destTexture, material);
        }
        else
        {
            Graphics.Blit(sourceTexture, destTexture);
        }
    }
    // Update
    void Update()
    {
    }
    #endregion
    #region ObjectDestroyerOrDisable
    void OnDisable()
    {
        if (SCMaterial)
        {
            DestroyImmediate(SCMaterial);
        }
    }
    #endregion
}
