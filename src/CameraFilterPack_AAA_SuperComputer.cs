/*
 * Full-screen camera effect that passes every rendered frame through the AAA_Super_Computer
 * shader, with a slowly rising time value and the shape, radius, border and spot settings. Start
 * copies the inspector values into static Change fields, and in play mode Update copies those
 * statics back every frame. Any script can therefore steer all instances by writing the statics,
 * and direct edits to the mirrored instance fields are overwritten. The material is created on the
 * first render and destroyed when the component is disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/AAA/Super Computer")]
public class CameraFilterPack_AAA_SuperComputer : MonoBehaviour
{
    #region Variables
    public Shader SCShader;
    private Vector4 ScreenResolution;
    private Material SCMaterial;
    [Range(0.0f, 1.0f)]
    public float _AlphaHexa = 1.0f;
    /// <summary>
    /// Static, so shared by every instance; these initial values are replaced by the next Start.
    /// </summary>
    static public float ChangeBorderSize = 1f;
    static public float ChangeSpotSize = 2.8f;
    static public float ChangeAlphaHexa = 1f;
    #endregion
    #region Properties
    /// <summary>
    /// Created lazily, which happens only once the shader was found; HideAndDontSave keeps it out
    /// of the hierarchy and out of saved scenes.
    /// </summary>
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
    [Range(-20.0f, 20.0f)]
    public float ShapeFormula = 10f;
    [Range(0.0f, 6)]
    public float Shape = 1f;
    [Range(-4f, 4f)]
    public float _BorderSize = 1f;
    public Color _BorderColor = new Color(0f, 0.2f, 1f, 1f);
    public float _SpotSize = 2.5f;
    public static Color ChangeBorderColor;
    public static Color ChangeHexaColor;
    public static float ChangeValue;
    public Vector2 center = new Vector2(0f, 0f);
    public static Vector2 Changecenter;
    public float Radius = 0.77f;
    public static float ChangeRadius;
    #region Start-Update
    void Start()
    {

        Changecenter = center;
        ChangeRadius = Radius;
        ChangeValue = ShapeFormula;
        ChangeAlphaHexa = _AlphaHexa;
        ChangeBorderSize = _BorderSize;
        ChangeBorderColor = _BorderColor;
        ChangeSpotSize = _SpotSize;
        // Shader.Find yields null when the shader is not found, and OnRenderImage then copies the
        // image unchanged.
        SCShader = Shader.Find("CameraFilterPack/AAA_Super_Computer");
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;return;
        }
    }
    // Called by camera to apply image effect

    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (SCShader != null)
        {
            // Time runs at a quarter speed and wraps at 100: at 60 fps it gains about 0.004 per
            // frame and resets after about 400 seconds.
            TimeX += Time.deltaTime / 4;
            if (TimeX > 100) TimeX = 0;
            material.SetFloat("_TimeX", TimeX);
            material.SetFloat("_Value", ShapeFormula);
            material.SetFloat("_Value2", Shape);
            material.SetFloat("_PositionX", center.x);
            material.SetFloat("_PositionY", center.y);
            material.SetFloat("_Radius", Radius);
            material.SetFloat("_BorderSize", _BorderSize);
            material.SetColor("_BorderColor", _BorderColor);
            material.SetFloat("_AlphaHexa", _AlphaHexa);
            material.SetFloat("_SpotSize", _SpotSize);
            material.SetVector("_ScreenResolution", new Vector4(sourceTexture.width, sourceTexture.height, 0.0f, 0.0f));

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
        // Runs only in play mode, so in the editor the inspector values drive the effect directly;
        // Shape has no static and always comes from the instance.
        if (Application.isPlaying)
        {
            ShapeFormula = ChangeValue;
            center = Changecenter;
            Radius = ChangeRadius;
            _BorderSize = ChangeBorderSize;
            _BorderColor = ChangeBorderColor;
            _SpotSize = ChangeSpotSize;
            _AlphaHexa = ChangeAlphaHexa;
        }
    }
    #endregion
    #region ObjectDestroyerOrDisable
    void OnDisable()
    {
        // Because the material is destroyed here, re-enabling the component recreates it through
        // the property.
        if (SCMaterial)
        {
            DestroyImmediate(SCMaterial);
        }
    }
    #endregion
}
