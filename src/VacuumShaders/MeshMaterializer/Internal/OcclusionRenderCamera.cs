/*
 * Turns each frame its camera renders into one color. After rendering, the active render texture
 * is copied into a mipmapped texture, the first pixel of its smallest mip level is kept, and
 * isRendering is cleared.
 */
using UnityEngine;

// Keywords: {Occlusion}{Shader}{Render}{Renderer}{Camera}{Material Mapper}{Mesh Materializer}{Mapper}

namespace VacuumShaders.MeshMaterializer.Internal
{
    [AddComponentMenu("")]
    [ExecuteInEditMode()]
    public class OcclusionRenderCamera : MonoBehaviour
    {
        /// <summary>
        /// Result/Output color of rendering camera
        /// </summary>
        [HideInInspector] public Color vertexAOValue = Color.clear;

        [HideInInspector]
        public bool isRendering = false;

        /// <summary>
        /// Is called after camera has rendered
        /// </summary>
        void OnPostRender()
        {
            Texture2D tmp2d = new Texture2D(RenderTexture.active.width, RenderTexture.active.height, TextureFormat.RGB24, true);
            tmp2d.ReadPixels(new Rect(0f, 0f, RenderTexture.active.width, RenderTexture.active.height), 0, 0, true);

            // The last mip is the most downsampled level, so its first pixel stands for the whole
            // image.
            vertexAOValue = tmp2d.GetPixels(tmp2d.mipmapCount - 1)[0];

            Object.DestroyImmediate(tmp2d);

            isRendering = false;
        }

    }
}
