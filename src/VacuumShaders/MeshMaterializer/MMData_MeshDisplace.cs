/*
 * Serializable settings record for texture-driven displacement. It stores which texture name, UV
 * set and channel to read, a strength and a power, mipmap and blur options, how and where the
 * result is saved, and whether normals and tangents are recalculated. Both constructors leave a
 * usable state: the default one calls Reset. The copy constructor falls back to Reset on a null
 * source, and otherwise copies field by field, clamping the ranged fields into their Range bounds.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer 
{
	[System.Serializable]
	public class MMData_MeshDisplace : MMData
	{	
		#region Public Enum
			public enum UV_SET
			{
				UV0,
				UV1,
				UV2,
				UV3
			}

			public enum READ_FROM
			{
				R,
				G,
				B,
				A,
				Grayscale
			}


			public enum SAVE_TYPE
			{
				DisplaceVertex,
				SaveToColor,
				DisplaceVertexAndSaveToColor
			}

			public enum SAVE_CHANNEL
			{
				RGB,
				Alpha
			}
		#endregion

		#region Definitions
			public bool isEnabled;
			
			public string textureName;
			public UV_SET uvSet;

			public READ_FROM readFrom;

			public float strength;
			public float power;

			public bool useMipmap;
			[Range(0, 1)] public float mipmapBias;

			public bool useBlur;
			[Range(1, 64)] public int blurAmount;
			[Range(0, 5)] public int blurDownSample;

			//Save
			public SAVE_TYPE saveType;
			public SAVE_CHANNEL saveChannel;	

			//Recalculate
			public bool recalculateNormals;
			public bool recalculateTangents;
		#endregion
			
		#region Constructors
			public MMData_MeshDisplace()
			{
				Reset();
			}
			
			public MMData_MeshDisplace(MMData_MeshDisplace _right)
			{
				if(_right == null)
				{
					Reset();
					return;
				}

				isEnabled = _right.isEnabled;
				// Copies the name with surrounding whitespace removed; the source's textureName
				// must not be null, or Trim throws.
				textureName = _right.textureName.Trim();
				
				uvSet = _right.uvSet;
				
				readFrom = _right.readFrom;
				
				strength = _right.strength;
				power = _right.power;
				
				useMipmap = _right.useMipmap;
				// Range only constrains the Inspector, so copied values are clamped here too; for
				// example a bias of 1.5 becomes 1.
				mipmapBias = Mathf.Clamp(_right.mipmapBias, 0f, 1f);
				
				useBlur = _right.useBlur;
				// A blur amount of 0 becomes 1 and 100 becomes 64; the down-sample value below is
				// kept within 0..5.
				blurAmount = Mathf.Clamp(_right.blurAmount, 1, 64);
				blurDownSample = Mathf.Clamp(_right.blurDownSample, 0, 5);
				
				saveType = _right.saveType;
				saveChannel = _right.saveChannel;

				recalculateNormals = _right.recalculateNormals;
				recalculateTangents = _right.recalculateTangents;
			}
		#endregion
		
		
		#region Public Methods
			public void Reset()
			{
				isEnabled = false;

				textureName = string.Empty;
				uvSet = UV_SET.UV0;
				
				// By default the alpha channel is read, with strength and power at 1 and both
				// mipmap and blur off.
				readFrom = READ_FROM.A;
				
				strength = 1f;
				power = 1f;

				useMipmap = false;
				mipmapBias = 0f;
				
				useBlur = false;
				blurAmount = 1;
				blurDownSample = 0;
				
				saveType = SAVE_TYPE.DisplaceVertex;
				saveChannel = SAVE_CHANNEL.RGB;

				// Recalculation defaults on, unlike the other switches, which default off.
				recalculateNormals = true;
				recalculateTangents = true;
			}
		#endregion
	}
}
