// Plays the engine's part: puts the components on game objects, calls them as the engine would,
// and prints what they hold. Then runs one colour through each colour adjustment.
using System;
using UnityEngine;
using VacuumShaders.MeshMaterializer.ColorAdjustment;
using VacuumShaders.MeshMaterializer.Internal;

// Lightmap data: read from a renderer and from a terrain, changed, written back.
GameObject mesh = new GameObject();
Renderer renderer = mesh.AddComponent<Renderer>();
renderer.lightmapIndex = 2;
renderer.lightmapScaleOffset = new Vector4(0.5f, 0.5f, 0f, 0f);
LightmapingData meshData = mesh.AddComponent<LightmapingData>();

GameObject land = new GameObject();
Terrain terrain = land.AddComponent<Terrain>();
terrain.lightmapIndex = 4;
terrain.lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
LightmapingData landData = land.AddComponent<LightmapingData>();

foreach (LightmapingData data in new[] { meshData, landData })
{
	data.ReadLightmapData();
	data.lightmapIndex += 1;
	data.lightmapScaleOffset.z = 0.25f;
	data.WriteLightmapData();
}
Console.WriteLine("renderer: lightmapIndex " + renderer.lightmapIndex + ", lightmapScaleOffset " + renderer.lightmapScaleOffset);
Console.WriteLine("terrain: lightmapIndex " + terrain.lightmapIndex + ", lightmapScaleOffset " + terrain.lightmapScaleOffset);

// Occlusion readback: a rendered 4x4 image with uneven pixels, read back after the camera renders.
Color[] image = new Color[16];
for (int i = 0; i < image.Length; i++)
	image[i] = new Color(i * i / 225f, (i % 3) / 2f, i < 4 ? 1f : 0.25f);
Texture2D rendered = new Texture2D(4, 4, TextureFormat.RGB24, false);
rendered.SetPixels(image);
RenderTexture target = new RenderTexture(4, 4, 24);
Graphics.Blit(rendered, target);
RenderTexture.active = target;

GameObject cameraObject = new GameObject();
OcclusionRenderCamera occlusion = cameraObject.AddComponent<OcclusionRenderCamera>();
occlusion.isRendering = true;
cameraObject.SendMessage("OnPostRender");
Console.WriteLine("occlusion: vertexAOValue " + occlusion.vertexAOValue + ", isRendering " + occlusion.isRendering);

// Colour adjustments, each enabled with settings other than the defaults.
Color source = new Color(0.2f, 0.4f, 0.6f, 0.8f);
CAData[] adjustments =
{
	new CAData_Invert { isEnabled = true, invertG = false },
	new CAData_Alpha { isEnabled = true, invert = true, power = 2f, offset = 0.1f, strength = 2f },
	new CAData_BrightnessContrast { isEnabled = true, brightness = 10f, contrast = 50f },
	new CAData_HueSaturationLightness { isEnabled = true, hue = 120f, saturation = 20f, lightness = -10f },
	new CAData_Levels { isEnabled = true, inputMin = 25f, inputMax = 200f, inputGamma = 1.5f, outputMin = 10f },
	new CAData_ColorOverlay { isEnabled = true, blendMode = CAData_ColorOverlay.BLEND_MODE.Screen, color = new Color(0f, 0.5f, 1f), blendIntensity = 0.5f },
	new CAData_ColorSpace { isEnabled = true, colorSpace = CAData_ColorSpace.COLOR_SPACE.Linear },
};
foreach (CAData adjustment in adjustments)
	Console.WriteLine(adjustment.GetType().Name + ": " + source + " -> " + adjustment.Apply(source));
