/*
 * Holds the serializable settings for an ambient occlusion bake: solver and sampling choice, ray
 * count and range, smoothing, layer mask, shadow color, an optional dirt texture, intensity and
 * power, and blur. The parameterless constructor takes its values from Reset. The copy constructor
 * copies another instance field by field and clamps the numeric settings into their valid ranges.
 * Given null, it falls back to the same defaults.
 */
using System;
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
    [Serializable]
    public class MMData_AmbientOcclusion : MMData
    {
        public bool isEnabled;

        public SAMPLING_TYPE samplingType;
        public SAVE_CHANNEL saveChannel;
        public SOLVER solver;
        /// <summary>
        /// The copy constructor raises any value below 1 to 1, so a copy never carries zero or
        /// negative rays.
        /// </summary>
        public int rayCount;
        /// <summary>
        /// The copy constructor raises this to at least GetMinRange(), so a copy never has a zero
        /// or negative range.
        /// </summary>
        public float range;
        public bool useSmooth;
        public float smoothRadius;
        public float occlusionDistance;
        /// <summary>
        /// Reset assigns -1, which sets every bit of the mask and so includes every layer.
        /// </summary>
        public LayerMask layerMask;
        public Color shadowColor;
        public bool useDirtTexture;
        public Texture2D dirtTexture;
        public float dirtTextureUVScale;
        public bool dirtTextureMaskWithAlpha;
        public float intensity;
        /// <summary>
        /// Range only limits the Inspector slider and does not check values set from code; the copy
        /// constructor clamps to the same 1..10 bounds.
        /// </summary>
        [Range(1,10)]
        public float power;
        public bool useBlur;
        [Range(1,64)]
        public int blurAmount;
        /// <summary>
        /// The copy constructor clamps this to 0..5 in the same way, e.g. -2 becomes 0.
        /// </summary>
        [Range(0,5)]
        public int blurDownSample;
        public bool exportResults;

        public MMData_AmbientOcclusion()
        {
            Reset();
        }

        /// <summary>
        /// Copies every field from _right and clamps rayCount, range, smoothRadius, intensity,
        /// power, blurAmount and blurDownSample; a null source yields the Reset defaults instead of
        /// throwing.
        /// </summary>
        public MMData_AmbientOcclusion(MMData_AmbientOcclusion _right)
        {
            if (_right == null)
            {
                Reset();
                return;
            }

            isEnabled = _right.isEnabled;
            samplingType = _right.samplingType;
            saveChannel = _right.saveChannel;
            solver = _right.solver;

            rayCount = _right.rayCount;
            if(rayCount < 1) rayCount = 1;

            range = _right.range;
            // Example: a source range of 0 becomes 0.0001.
            if (range < MMData_AmbientOcclusion.GetMinRange()) range = MMData_AmbientOcclusion.GetMinRange();

            useSmooth = _right.useSmooth;

            smoothRadius = _right.smoothRadius;
            if(smoothRadius < 0) smoothRadius = 0;

            occlusionDistance = _right.occlusionDistance;
            layerMask = _right.layerMask;
            shadowColor = _right.shadowColor;
            useDirtTexture = _right.useDirtTexture;
            // Only the reference is copied, so both instances point at the same texture asset.
            dirtTexture = _right.dirtTexture;
            dirtTextureUVScale = _right.dirtTextureUVScale;
            dirtTextureMaskWithAlpha = _right.dirtTextureMaskWithAlpha;
            intensity = _right.intensity;
            if (intensity < 0) intensity = 0;

            // Example: a power of 12 becomes 10, and 0.5 becomes 1.
            power = Mathf.Clamp(_right.power, 1, 10);
            useBlur = _right.useBlur;
            // Example: a blurAmount of 0, which the serialized field can still hold, becomes 1.
            blurAmount = Mathf.Clamp(_right.blurAmount, 1, 64);
            blurDownSample = Mathf.Clamp(_right.blurDownSample, 0, 5);
            exportResults = _right.exportResults;
        }

        /// <summary>
        /// Sets the defaults used by the parameterless constructor and by the copy constructor when
        /// it gets null; the step starts disabled with 64 raycast rays.
        /// </summary>
        public void Reset()
        {
            isEnabled = false;
            samplingType = SAMPLING_TYPE.Smooth;
            saveChannel = SAVE_CHANNEL.RGB;
            solver = SOLVER.Raycast;
            rayCount = 64;
            range = 1;
            useSmooth = false;
            smoothRadius = 0;
            occlusionDistance = 10;
            layerMask = -1;
            shadowColor = Color.black;
            useDirtTexture = false;
            dirtTexture = null;
            dirtTextureUVScale = 1;
            dirtTextureMaskWithAlpha = false;
            intensity = 1f;
            power = 1;
            useBlur = false;
            blurAmount = 1;
            blurDownSample = 0;
            exportResults = false;
        }

        #region Public Functions

        /// <summary>
        /// A static method rather than a field, so the copy constructor and other callers share one
        /// lower bound for range.
        /// </summary>
        public static float GetMinRange()
        {
            return 0.0001f;
        }
        #endregion

        #region Structures

        public enum SAMPLING_TYPE
        {
            Smooth = 0,
            Flat
        }

        public enum SAVE_CHANNEL
        {
            RGB = 0,
            Alpha
        }

        public enum SOLVER
        {
            Raycast = 0,
            OcclusionRender
        }

        #endregion
    }
}
