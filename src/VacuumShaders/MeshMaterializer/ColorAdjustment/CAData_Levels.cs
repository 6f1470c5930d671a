/*
 * Holds levels settings in two sets: one shared set of input min/max/gamma and output min/max for
 * all of RGB, and a separate set for each of R, G and B. When isEnabled is set, Apply picks by
 * channel: RGB sends the shared set to the five-value Adjust_Level overload, while any other
 * choice sends all fifteen per-channel values to the longer overload. A disabled step returns the
 * color unchanged.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	[System.Serializable]
	public class CAData_Levels : CAData 
	{
		/// <summary>
		/// R, G and B all select the per-channel path in Apply; the chosen letter itself is not
		/// passed on, so every channel's own settings are used together.
		/// </summary>
		public enum CHANNEL{ RGB = 0, R = 1, G = 2, B = 3 }

		public bool isEnabled = new bool();
		public CHANNEL channel = new CHANNEL();

		//RGB
		public float inputMin = new float();
		public float outputMin = new float();


		//R
		public float inputMinR = new float();
		public float outputMinR = new float();

		//G
		public float inputMinG = new float();
		public float outputMinG = new float();

		//B
		public float inputMinB = new float();
		public float outputMinB = new float();


		//RGB
		public float inputMax = 255f;
		[Range(0.1f, 3f)] public float inputGamma = 1f;
		public float outputMax = 255f;

		//R
		public float inputMaxR = 255f;
		[Range(0.1f, 3f)] public float inputGammaR = 1f;
		public float outputMaxR = 255f;

		//G
		public float inputMaxG = 255f;
		[Range(0.1f, 3f)] public float inputGammaG = 1f;
		public float outputMaxG = 255f;

		//B
		public float inputMaxB = 255f;
		[Range(0.1f, 3f)] public float inputGammaB = 1f;
		public float outputMaxB = 255f;

		/////////////////////////////////////////////  Constructors
		public CAData_Levels()
		{
			Reset ();
		}

		public CAData_Levels(CAData_Levels _right)
		{
			isEnabled = _right.isEnabled;
			channel = _right.channel;

			inputMin = _right.inputMin;
			inputMax = _right.inputMax;
			// Only the gamma values are clamped, to [0.1, 3], so a source gamma of 5 becomes 3;
			// the min and max values are copied as they are.
			inputGamma = Mathf.Clamp (_right.inputGamma, 0.1f, 3f);
			outputMin = _right.outputMin;
			outputMax = _right.outputMax;

			inputMinR = _right.inputMinR;
			inputMaxR = _right.inputMaxR;
			inputGammaR = Mathf.Clamp (_right.inputGammaR, 0.1f, 3f);
			outputMinR = _right.outputMinR;
			outputMaxR = _right.outputMaxR;

			inputMinG = _right.inputMinG;
			inputMaxG = _right.inputMaxG;
			inputGammaG = Mathf.Clamp (_right.inputGammaG, 0.1f, 3f);
			outputMinG = _right.outputMinG;
			outputMaxG = _right.outputMaxG;

			inputMinB = _right.inputMinB;
			inputMaxB = _right.inputMaxB;
			inputGammaB = Mathf.Clamp (_right.inputGammaB, 0.1f, 3f);
			outputMinB = _right.outputMinB;
			outputMaxB = _right.outputMaxB;
		}
		/////////////////////////////////////////////
		

		
		public override Color Apply(Color _srcColor)
		{	
			if(isEnabled)
			{
				if(channel == CHANNEL.RGB)
				{
					return Adjust_Level (_srcColor, inputMin, inputMax, inputGamma, outputMin, outputMax); 
				}
				else
				{
					// Arguments are grouped by kind, not by channel: the three input minima, then
					// input maxima, gammas, output minima and output maxima, each in R, G, B
					// order.
					return Adjust_Level (_srcColor, inputMinR, inputMinG, inputMinB, inputMaxR, inputMaxG, inputMaxB,
					                                inputGammaR, inputGammaG, inputGammaB, outputMinR, outputMinG, outputMinB, outputMaxR, outputMaxG, outputMaxB);
				}
			}
			
			return _srcColor;
		}
		


		public void Reset()
		{
			isEnabled = false;
			channel = CHANNEL.RGB;

			//RGB
			inputMin = 0f;
			inputMax = 255f;
			inputGamma = 1f;
			outputMin = 0f;
			outputMax = 255f;
			
			//R
			inputMinR = 0f;
			inputMaxR = 255f;
			inputGammaR = 1f;
			outputMinR = 0f;
			outputMaxR = 255f;

			//G
			inputMinG = 0f;
			inputMaxG = 255f;
			inputGammaG = 1f;
			outputMinG = 0f;
			outputMaxG = 255f;

			//B
			inputMinB = 0f;
			inputMaxB = 255f;
			inputGammaB = 1f;
			outputMinB = 0f;
			outputMaxB = 255f;
		}
	}
}
