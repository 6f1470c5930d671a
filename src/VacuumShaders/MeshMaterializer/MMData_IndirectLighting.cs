/*
 * Holds the serializable settings for an indirect lighting bake. It has a solver choice among a
 * solid color, a cubemap and the scene skybox, plus sampling type, intensity, contrast, mipmap
 * options and a signed light strength. The parameterless constructor takes its defaults from
 * Reset. The copy constructor copies another instance field by field, falls back to those defaults
 * on null, and clamps only mipmapBias and lightStrength.
 */
using System;
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
    [Serializable]
    public class MMData_IndirectLighting : MMData
    {
        public bool isEnabled;

        public SAMPLING_TYPE samplingType;
        public SOLVER solver;
        public Color skyColor;
        public Cubemap cubeMap;
        public float intensity;
        public float contrast;
        public bool useMipMps;
        [Range(0, 1)]
        public float mipmapBias;
        [Range(-1f, 1f)]
        public float lightStrength;

        public MMData_IndirectLighting()
        {
            Reset();
        }

        /// <summary>
        /// intensity and contrast are copied as given, with no lower bound, unlike the ambient
        /// occlusion settings.
        /// </summary>
        public MMData_IndirectLighting(MMData_IndirectLighting _right)
        {
            if (_right == null)
            {
                Reset();
                return;
            }

            isEnabled = _right.isEnabled;
            samplingType = _right.samplingType;
            solver = _right.solver;
            skyColor = _right.skyColor;
            // Only the reference is copied, so both instances share the same cubemap asset.
            cubeMap = _right.cubeMap;
            intensity = _right.intensity;
            contrast = _right.contrast;
            useMipMps = _right.useMipMps;
            mipmapBias = Mathf.Clamp(_right.mipmapBias, 0, 10);
            // Example: a source lightStrength of 1.5 becomes 1, and -3 becomes -1.
            lightStrength = Mathf.Clamp(_right.lightStrength, -1f, 1f);
        }

        public void Reset()
        {
            isEnabled = false;
            samplingType = SAMPLING_TYPE.Smooth;
            // The default solver is SolidColor with a white skyColor, so no cubemap is needed
            // until the solver is changed.
            solver = SOLVER.SolidColor;
            skyColor = Color.white;
            cubeMap = null;
            intensity = 1;
            contrast = 1;
            useMipMps = false;
            mipmapBias = 0;
            lightStrength = 0;
        }

        #region Structures

        public enum SAMPLING_TYPE
        {
            Smooth = 0,
            Flat
        }

        public enum SOLVER
        {
            SolidColor = 0,
            CubeMap,
            SceneSkybox
        }

        #endregion
    }
}
