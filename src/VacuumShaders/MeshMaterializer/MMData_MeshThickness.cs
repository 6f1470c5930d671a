/*
 * Holds the serializable settings for a mesh thickness bake: solver, sampling type, save channel,
 * ray length and count, smoothing, layer mask, inversion, intensity and power, and a limiter mode
 * (Clamp or Remap) with min and max bounds. The parameterless constructor applies the Reset
 * defaults. The copy constructor copies another instance and falls back to those defaults on null.
 * It validates only rayLength, rayCount and smoothRadius; power and the limiter bounds are copied
 * as given.
 */
using System;
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
    [Serializable]
    public class MMData_MeshThickness : MMData
    {
        public bool isEnabled;

        public SAMPLING_TYPE samplingType;
        public SAVE_CHANNEL saveChannel;
        public SOLVER solver;
        /// <summary>
        /// The copy constructor raises this to at least GetMinRange(), e.g. 0 becomes 0.0001.
        /// </summary>
        public float rayLength;
        public int rayCount;
        public bool useSmooth;
        public float smoothRadius;
        public LayerMask layerMask;
        public bool invert;
        public float intensity;
        [Range(0, 10)]
        public float power;
        public LIMITER limiter;
        public float limiterMin;
        public float limiterMax;

        public MMData_MeshThickness()
        {
            Reset();
        }

        public MMData_MeshThickness(MMData_MeshThickness _right)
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

            rayLength = _right.rayLength;
            if (rayLength < MMData_MeshThickness.GetMinRange()) rayLength = MMData_MeshThickness.GetMinRange();

            rayCount = _right.rayCount;
            // Example: a source rayCount of 0 or -5 becomes 1.
            if (rayCount < 1) rayCount = 1;

            useSmooth = _right.useSmooth;

            smoothRadius = _right.smoothRadius;
            // A negative radius becomes 0; positive values pass through unchanged.
            if (smoothRadius < 0) smoothRadius = 0;

            layerMask = _right.layerMask;
            invert = _right.invert;
            intensity = _right.intensity;
            // Unlike the ambient occlusion copy, power is not clamped here, so the Range(0, 10)
            // slider bounds apply only in the Inspector.
            power = _right.power;
            limiter = _right.limiter;
            limiterMin = _right.limiterMin;
            limiterMax = _right.limiterMax;
        }

        public void Reset()
        {
            isEnabled = false;
            samplingType = SAMPLING_TYPE.Smooth;
            saveChannel = SAVE_CHANNEL.RGB;
            // The default solver is OcclusionRender, whereas the ambient occlusion settings
            // default to Raycast.
            solver = SOLVER.OcclusionRender;
            rayLength = 0.1f;
            rayCount = 128;
            useSmooth = false;
            smoothRadius = 0;
            // -1 sets every bit, so all layers are included.
            layerMask = -1;
            invert = false;
            intensity = 1;
            power = 1;
            // Defaults to Clamp with bounds 0 and 1.
            limiter = LIMITER.Clamp;
            limiterMin = 0;
            limiterMax = 1;
        }

        #region Public Functions

        /// <summary>
        /// This is separate from MMData_AmbientOcclusion.GetMinRange; both return 0.0001, and
        /// changing one does not change the other.
        /// </summary>
        public static float GetMinRange()
        {
            return 0.0001f;
        }
        #endregion

        #region Structures

        public enum LIMITER
        {
            Clamp = 0,
            Remap
        }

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
