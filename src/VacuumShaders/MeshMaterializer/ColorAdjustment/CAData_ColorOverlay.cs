/*
 * Describes a color-overlay step: a blend color, one of nineteen blend modes, and an intensity in
 * [0, 1]. When isEnabled is true, Apply passes the overlay color first and the source color second
 * to the inherited Adjust_ColorOverlay; otherwise the source color is returned untouched.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_ColorOverlay : CAData 
	{
		/// <summary>
		/// Each mode carries an explicit integer, which is what Unity serializes for the enum
		/// field, so stored choices depend on these numbers rather than on the order of the names.
		/// </summary>
		public enum BLEND_MODE{Normal=0, Darken=1, Multiply=2, ColorBurn=3, LinearBurn=4, Lighten=5, Screen=6, ColorDodge=7, LinearDodge=8, 
		Overlay=9, HardLight=10, VividLight=11, LinearLight=12, PinLight=13, HardMix=14, Difference=15, Exclusion=16, Subtract=17, Divide=18 };


		public bool isEnabled = new bool();
		
		public BLEND_MODE blendMode = new BLEND_MODE();
		public Color color = new Color();
		[Range(0, 1)]
		public float blendIntensity = new float();
		
		/////////////////////////////////////////////  Constructors
		public CAData_ColorOverlay()
		{
			Reset ();
		}
		
		public CAData_ColorOverlay(CAData_ColorOverlay _right)
		{
			isEnabled = _right.isEnabled;

			blendMode = _right.blendMode;
			color = _right.color;
			blendIntensity = Mathf.Clamp01 (_right.blendIntensity);
		}
		/////////////////////////////////////////////
		


		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				return Adjust_ColorOverlay (color, _srcColor, blendMode, blendIntensity);
			}
		
			return _srcColor;
		}

		public void Reset()
		{
			isEnabled = false;

			blendMode = BLEND_MODE.Normal;
			color = Color.red;
			blendIntensity = 1f;
		}
	}

}
