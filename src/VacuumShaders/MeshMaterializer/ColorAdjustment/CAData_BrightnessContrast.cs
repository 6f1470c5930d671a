/*
 * Stores the settings for a brightness/contrast step with per-channel coefficients and, when
 * isEnabled is true, forwards them to the inherited Adjust_BrightnessContrast; a disabled step
 * returns its input color as is. Reset leaves brightness and contrast at 0 and each coefficient at
 * 0.5.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_BrightnessContrast : CAData
	{
		public bool isEnabled = new bool();

		[Range(-100, 100)]
		public float brightness = new float();
		[Range(-100, 100)]
		public float contrast = new float();

		[Range(0, 1)]
		public float redCoeff = 0.5f;
		[Range(0, 1)]
		public float greenCoeff = 0.5f;
		[Range(0, 1)]
		public float blueCoeff = 0.5f;

		/////////////////////////////////////////////  Constructors
		public CAData_BrightnessContrast()
		{
			Reset();
		}
		
		public CAData_BrightnessContrast(CAData_BrightnessContrast _right)
		{
			isEnabled = _right.isEnabled;
			// Copied values are clamped to the ranges the Range attributes show, so a source
			// brightness of 150 becomes 100 and a redCoeff of -0.2 becomes 0.
			brightness = Mathf.Clamp( _right.brightness, -100, 100 );
			contrast = Mathf.Clamp( _right.contrast, -100, 100 );
			redCoeff = Mathf.Clamp01 (_right.redCoeff);
			greenCoeff = Mathf.Clamp01 (_right.greenCoeff);
			blueCoeff = Mathf.Clamp01 (_right.blueCoeff);
		}
		/////////////////////////////////////////////

		public override Color Apply( Color _srcColor )
		{	
			if(isEnabled)
			{
				return Adjust_BrightnessContrast (_srcColor, brightness, contrast, redCoeff, greenCoeff, blueCoeff); 
			}
			
			return _srcColor;
		}

		public void Reset()
		{
			isEnabled = false;
			brightness = 0f;
			contrast = 0f;
			redCoeff = 0.5f;
			greenCoeff = 0.5f;
			blueCoeff = 0.5f;
		}
	}
}
