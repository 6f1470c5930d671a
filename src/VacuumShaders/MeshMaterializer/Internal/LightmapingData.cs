/*
 * Copies a lightmap index and scale/offset between this component's fields and the Renderer on the
 * same GameObject, or its Terrain when no Renderer exists. WriteLightmapData restores whatever
 * ReadLightmapData last captured; before any read it writes index 0 and a zero scale/offset.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.Internal
{
    //Keyword: {Lightmap Data},{Lightmap},{Lightmaping},{Light Map},{Light Maping}

    [AddComponentMenu("")]
    public class LightmapingData : MonoBehaviour
	{
		[HideInInspector]
		public int lightmapIndex = 0;  

		[HideInInspector]
		public Vector4 lightmapScaleOffset; 
		
		/// <summary>
		/// reads data from renderer
		/// </summary>
		public void ReadLightmapData()
		{
			Renderer renderer = GetComponent<Renderer>();

			// The Renderer wins: the Terrain is only checked when no Renderer is found, and with
			// neither present the fields stay unchanged.
			if(renderer != null)
			{
				lightmapIndex = renderer.lightmapIndex;
				lightmapScaleOffset = renderer.lightmapScaleOffset;
			}
			else
			{
				Terrain terrain = GetComponent<Terrain>();

				if(terrain != null)
				{
					lightmapIndex = terrain.lightmapIndex;
					lightmapScaleOffset = terrain.lightmapScaleOffset;
				}
			}
		}
		
		/// <summary>
		/// writes data to renderer
		/// </summary>
		public void WriteLightmapData()
		{
			Renderer renderer = GetComponent<Renderer>();
			
			// Uses the same Renderer-then-Terrain order as the read, so values go back to the same
			// kind of component.
			if(renderer != null)
			{
				renderer.lightmapIndex = lightmapIndex;
				renderer.lightmapScaleOffset = lightmapScaleOffset;
			}
			else
			{
				Terrain terrain = GetComponent<Terrain>();
				
				if(terrain != null)
				{
					terrain.lightmapIndex = lightmapIndex;
					terrain.lightmapScaleOffset = lightmapScaleOffset;
				}
			}
		}
	}
}
