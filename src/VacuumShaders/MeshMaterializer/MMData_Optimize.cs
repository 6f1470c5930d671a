/*
 * Holds the serializable settings for a mesh optimize step: an enable flag plus one save flag each
 * for UV sets 1 to 4, normals, tangents, colors and skinning. The constructors follow the same
 * pattern as the other settings classes. The parameterless one applies Reset. The copy one copies
 * every flag, or applies Reset when given null.
 */
using System;

namespace VacuumShaders.MeshMaterializer
{
    [Serializable]
    public class MMData_Optimize : MMData
    {
        public bool isEnabled;

        public bool saveUV;
        public bool saveUV2;
        public bool saveUV3;
        public bool saveUV4;
        public bool saveNormal;
        public bool saveTangent;
        public bool saveColor;
        public bool saveSkin;

        public MMData_Optimize()
        {
            Reset();
        }

        /// <summary>
        /// Every field is a bool, so the copy needs no clamping or validation.
        /// </summary>
        public MMData_Optimize(MMData_Optimize _right)
        {
            if (_right == null)
            {
                Reset();
                return;
            }

            isEnabled = _right.isEnabled;
            saveUV = _right.saveUV;
            saveUV2 = _right.saveUV2;
            saveUV3 = _right.saveUV3;
            saveUV4 = _right.saveUV4;
            saveNormal = _right.saveNormal;
            saveTangent = _right.saveTangent;
            saveColor = _right.saveColor;
            saveSkin = _right.saveSkin;
        }

        /// <summary>
        /// The step starts disabled, but every save flag defaults to true.
        /// </summary>
        public void Reset()
        {
            isEnabled = false;
            saveUV = true;
            saveUV2 = true;
            saveUV3 = true;
            saveUV4 = true;
            saveNormal = true;
            saveTangent = true;
            saveColor = true;
            saveSkin = true;
        }
    }
}
