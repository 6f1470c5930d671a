/*
 * Serializable settings for sampling a terrain texture. They cover an enable switch, a sampling
 * style (smooth or one of three flat variants), how alpha is produced (from the texture, inverted,
 * or a constant one or zero), and mipmap and blur options. The default constructor calls Reset.
 * The copy constructor Resets on null; otherwise it copies every field, clamping the bias and blur
 * values into their Range bounds.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
	[System.Serializable]
	public class MMData_TerrainTexture : MMData
	{
		#region Public Enum
			public enum SAMPLING_TYPE
			{
				Smooth,

				FlatHard,
				FlatSmooth,
				FlatSmoother
			}

			public enum ALPHA
			{
				TextureAlpha,
				TextureAlphaInvert,
				One,
				Zero
			}
		#endregion

		#region Definitions
			public bool isEnabled;
			
			public SAMPLING_TYPE samplingType;

			public ALPHA alpha;

			public bool useMipmap;
			[Range(0, 1)] public float mipmapBias;
			
			public bool useBlur;
			[Range(1, 64)] public int blurAmount;
			[Range(0, 5)] public int blurDownSample;
		#endregion
			
		#region Constructors
			public MMData_TerrainTexture()
			{
				Reset();
			}
			
			public MMData_TerrainTexture(MMData_TerrainTexture _right)
			{
				if(_right == null)
				{
					Reset();
					return;
				}

				isEnabled = _right.isEnabled;
				samplingType = _right.samplingType;

				alpha = _right.alpha;

				useMipmap = _right.useMipmap;
				// Range only affects the Inspector, so the bias is clamped to 0..1 here; for
				// example -0.2 becomes 0.
				mipmapBias = Mathf.Clamp(_right.mipmapBias, 0f, 1f);

				useBlur = _right.useBlur;
				// A blur amount of 0 becomes 1 and 70 becomes 64; the down-sample value is held
				// within 0..5.
				blurAmount = Mathf.Clamp(_right.blurAmount, 1, 64);
				blurDownSample = Mathf.Clamp(_right.blurDownSample, 0, 5);
			}
		#endregion
		
		
		#region Public Methods
			public void Reset()
			{
				isEnabled = false;

				// Defaults are smooth sampling, texture alpha, and mipmap and blur off.
				samplingType = SAMPLING_TYPE.Smooth;

				alpha = ALPHA.TextureAlpha;

				useMipmap = false;
				mipmapBias = 0f;

				useBlur = false;
				blurAmount = 1;
				blurDownSample = 0;
			}
		#endregion
	}
}
