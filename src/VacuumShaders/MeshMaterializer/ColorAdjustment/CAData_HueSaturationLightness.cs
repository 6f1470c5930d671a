/*
 * Keeps hue, saturation and lightness offsets for one adjustment step and, when isEnabled is set,
 * hands them with the color to the inherited Adjust_HueSaturationLightness; otherwise the color
 * passes through unchanged. All three values default to 0 through Reset.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_HueSaturationLightness : CAData 
	{
		public bool isEnabled = new bool();

		[Range(-180f, 180)]
		public float hue = new float();
		[Range(-100, 100)]
		public float saturation = new float();
		[Range(-100, 100)]
		public float lightness = new float();

		/////////////////////////////////////////////  Constructors
		public CAData_HueSaturationLightness()
		{
			Reset ();
		}
		
		public CAData_HueSaturationLightness(CAData_HueSaturationLightness _right)
		{
			isEnabled = _right.isEnabled;
			// Copies are clamped to the Range limits: hue to [-180, 180], so 200 becomes 180, and
			// saturation and lightness to [-100, 100].
			hue = Mathf.Clamp (_right.hue, -180, 180);
			saturation = Mathf.Clamp (_right.saturation, -100, 100);
			lightness = Mathf.Clamp (_right.lightness, -100, 100);
		}
		/////////////////////////////////////////////
		

		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				return Adjust_HueSaturationLightness (_srcColor, hue, saturation, lightness); 
			}
			
			return _srcColor;
		}

		public void Reset()
		{
			isEnabled = false;
			hue = 0f;
			saturation = 0f;
			lightness = 0f;
		}
	}

}
