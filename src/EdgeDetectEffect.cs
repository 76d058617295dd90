/*
 * Passes each camera frame through the inherited material after setting that material's threshold
 * from the squared public threshold value.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Edge Detection (Color)")]
[ExecuteInEditMode]
public class EdgeDetectEffect : ImageEffectBase {
	public float threshold = 0.2f;
    
    void OnRenderImage (RenderTexture source, RenderTexture destination) {
        // For example, the default 0.2 reaches the shader as 0.04.
        material.SetFloat("_Treshold", threshold*threshold);    // we adjust a little bit
        Graphics.Blit (source, destination, material);
    }
}
