/*
 * Full-screen camera effect that passes every rendered frame through the AAA_Super_Hexagon shader,
 * with a rising time value, hexagon size, centre, radius, border, hexagon colour and spot
 * settings. Start copies the inspector values into static Change fields, and in play mode Update
 * copies them back every frame. Writing the statics therefore drives every instance, while direct
 * edits to the mirrored fields are overwritten. If the shader is missing, frames are copied
 * unchanged. The material lives from the first render until the component is disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/AAA/Super Hexagon")]
public class CameraFilterPack_AAA_SuperHexagon : MonoBehaviour
{
    #region Variables
    public Shader SCShader;
    private Vector4 ScreenResolution;
    private Material SCMaterial;
    [Range(0.0f, 1.0f)]
    public float _AlphaHexa = 1.0f;
    /// <summary>
    /// Static and shared across all instances; Start replaces these defaults with the inspector
    /// values.
    /// </summary>
    static public float ChangeBorderSize = 1f;
    static public float ChangeSpotSize = 1f;
    static public float ChangeAlphaHexa = 1f;
    #endregion
    #region Properties
    /// <summary>
    /// Built only on the first render with a found shader, and hidden from the hierarchy and from
    /// saving.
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
    [Range(0.2f, 10.0f)]
    public float HexaSize = 2.5f;
    public float _BorderSize = 1f;
    public Color _BorderColor = new Color(0.75f, 0.75f, 1f, 1f);
    public Color _HexaColor = new Color(0f, 0.5f, 1f, 1f);
    public float _SpotSize = 2.5f;
    public static Color ChangeBorderColor;
    public static Color ChangeHexaColor;
    public static float ChangeValue;
    public Vector2 center = new Vector2(0.5f, 0.5f);
    public static Vector2 Changecenter;
    public float Radius = 0.25f;
    public static float ChangeRadius;
    #region Start-Update
    void Start()
    {

        Changecenter = center;
        ChangeRadius = Radius;
        ChangeValue = HexaSize;
        ChangeAlphaHexa = _AlphaHexa;
        ChangeBorderSize = _BorderSize;
        ChangeBorderColor = _BorderColor;
        ChangeHexaColor = _HexaColor;
        ChangeSpotSize = _SpotSize;
        // A null result here makes OnRenderImage fall back to a plain copy.
        SCShader = Shader.Find("CameraFilterPack/AAA_Super_Hexagon");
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
            // Full-speed time: at 60 fps it gains about 0.017 per frame and wraps to 0 after about
            // 100 seconds.
            TimeX += Time.deltaTime;
            if (TimeX > 100) TimeX = 0;
            material.SetFloat("_TimeX", TimeX);
            material.SetFloat("_Value", HexaSize);
            material.SetFloat("_PositionX", center.x);
            material.SetFloat("_PositionY", center.y);
            material.SetFloat("_Radius", Radius);
            material.SetFloat("_BorderSize", _BorderSize);
            material.SetColor("_BorderColor", _BorderColor);
            material.SetColor("_HexaColor", _HexaColor);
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
        // In the editor this copy is skipped, so the inspector fields are used as they are.
        if (Application.isPlaying)
        {
            HexaSize = ChangeValue;
            center = Changecenter;
            Radius = ChangeRadius;
            _BorderSize = ChangeBorderSize;
            _BorderColor = ChangeBorderColor;
            _HexaColor = ChangeHexaColor;
            _SpotSize = ChangeSpotSize;
            _AlphaHexa = ChangeAlphaHexa;
        }
    }
    #endregion
    #region ObjectDestroyerOrDisable
    void OnDisable()
    {
        // A later render after re-enabling builds a new material.
        if (SCMaterial)
        {
            DestroyImmediate(SCMaterial);
        }
    }
    #endregion
}
