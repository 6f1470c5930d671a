/*
 * Serializable grid settings that split a terrain into chunks and set the vertex resolution of
 * each chunk. The methods derive vertex and triangle counts from these fields. Vertex counts
 * depend on the surface type from MMData_SurfaceInfo. Totals multiply a per-chunk count by the
 * chunk count. GetChunkCount also raises stored chunk counts below 1 to 1 as a side effect.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer
{
	[System.Serializable]
	public class MMData_TerrainToMesh : MMData
	{
		#region Definitions
			public bool isEnabled;

			public int chunkCountHorizontal;
			public int chunkCountVertical;

			public int vertexCountHorizontal;
			public int vertexCountVertical;
		#endregion
			
		#region Constructors
			public MMData_TerrainToMesh()
			{
				Reset();
			}
			
			public MMData_TerrainToMesh(MMData_TerrainToMesh _right)
			{
				if(_right == null)
				{
					Reset();
					return;
				}
				
				isEnabled = _right.isEnabled;

				// Copying enforces at least one chunk per axis and at least two vertices per axis,
				// the smallest grid that still forms one quad.
				chunkCountHorizontal = _right.chunkCountHorizontal;
				if(chunkCountHorizontal < 1)
					chunkCountHorizontal = 1;

				chunkCountVertical = _right.chunkCountVertical;
				if(chunkCountVertical < 1)
					chunkCountVertical = 1;

				vertexCountHorizontal = _right.vertexCountHorizontal;
				if(vertexCountHorizontal < 2)
					vertexCountHorizontal = 2;
				
				vertexCountVertical = _right.vertexCountVertical;
				if(vertexCountVertical < 2)
					vertexCountVertical = 2;
			}
		#endregion
		
		
		#region Public Methods
			public void Reset()
			{
				isEnabled = false;

				chunkCountHorizontal = 1;
				chunkCountVertical = 1;

				vertexCountHorizontal = 25;
				vertexCountVertical = 25;
			}

			public int GetChunkCount()
			{
				// This writes back to the fields, so calling it changes the stored counts.
				if(chunkCountHorizontal < 1)
					chunkCountHorizontal = 1;

				if(chunkCountVertical < 1)
					chunkCountVertical = 1;

				return chunkCountHorizontal * chunkCountVertical;
			}

			public int GetVertexCountPerChunk(MMData_SurfaceInfo.SURFACE_TYPE _surfaceType)
			{
				int vertexPerChunk = 0;

				// Original shares vertices across the grid, so 25x25 gives 625. Flat gives each
				// quad's two triangles six vertices of their own, so 24*24*6 gives 3456.
				if(_surfaceType == MMData_SurfaceInfo.SURFACE_TYPE.Original)
					vertexPerChunk = vertexCountHorizontal * vertexCountVertical;
				else
					vertexPerChunk = (vertexCountHorizontal - 1) * (vertexCountVertical - 1) * 6;

				// This reads the raw fields without GetChunkCount's clamping. With more than one
				// chunk, an extra ring is added: 25x25 Original becomes 625+104=729 (27*27), and
				// Flat becomes 3456+600=4056 (26*26*6).
				if(chunkCountHorizontal * chunkCountVertical > 1)
				{
					if(_surfaceType == MMData_SurfaceInfo.SURFACE_TYPE.Original)
						vertexPerChunk += 2 * vertexCountHorizontal + 2 * vertexCountVertical + 4;
					else
						vertexPerChunk += 12 * (vertexCountHorizontal - 1) + 12 * (vertexCountVertical - 1) + 24;
				} 

				return vertexPerChunk;
			}

			public int GetVertexCountTotal(MMData_SurfaceInfo.SURFACE_TYPE _surfaceType)
			{
				return GetChunkCount() * GetVertexCountPerChunk(_surfaceType);
			}

			public int GetTriangleCountPerChunk()
			{
				// Each quad makes two triangles, so 25x25 gives 24*24*2=1152. The extra ring
				// counted for vertices is not counted here.
				return (vertexCountHorizontal - 1) * (vertexCountVertical - 1) * 2;
			}

			public int GetTriangleCountTotal()
			{
				return GetChunkCount() * GetTriangleCountPerChunk();
			}
		#endregion
	}
}
