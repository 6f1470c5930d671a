/*
 * xUnit tests run each colour adjustment's Apply on fixed colours and check every channel, alpha
 * included, to four decimal places. They cover enabled settings, disabled and default settings
 * that must give the input back, the per-channel Levels sets, and a theory that tries blend modes
 * on both sides of their branch points.
 */
using UnityEngine;
using VacuumShaders.MeshMaterializer.ColorAdjustment;
using Xunit;

namespace Tests
{
	public class ColorAdjustmentTests
	{
		/// <summary>
		/// The alpha of 0.8 lets each test see that alpha is kept unless the alpha adjustment runs.
		/// </summary>
		static readonly Color source = new Color(0.2f, 0.4f, 0.6f, 0.8f);

		static void AssertColor(float _r, float _g, float _b, float _a, Color _actual)
		{
			// The floats widen to double, and xUnit rounds both values to 4 decimal places before
			// comparing them.
			Assert.Equal(_r, _actual.r, 4);
			Assert.Equal(_g, _actual.g, 4);
			Assert.Equal(_b, _actual.b, 4);
			Assert.Equal(_a, _actual.a, 4);
		}

		[Fact]
		public void InvertFlipsTheFlaggedChannels()
		{
			// Setting isEnabled alone is expected to flip all three channels.
			AssertColor(0.8f, 0.6f, 0.4f, 0.8f, new CAData_Invert { isEnabled = true }.Apply(source));
			AssertColor(0.8f, 0.4f, 0.4f, 0.8f, new CAData_Invert { isEnabled = true, invertG = false }.Apply(source));
		}

		[Fact]
		public void AlphaIsInvertedRaisedOffsetAndScaled()
		{
			// 1 - 0.8 = 0.2; 0.2^2 = 0.04; (0.04 + 0.1) * 2 = 0.28
			AssertColor(0.2f, 0.4f, 0.6f, 0.28f, new CAData_Alpha { isEnabled = true, invert = true, power = 2f, offset = 0.1f, strength = 2f }.Apply(source));
			// The offset alone pushes 0.8 past 1, so the expected alpha is the clamp ceiling.
			AssertColor(0.2f, 0.4f, 0.6f, 1f, new CAData_Alpha { isEnabled = true, offset = 0.5f }.Apply(source));
		}

		[Fact]
		public void BrightnessShiftsThenContrastScalesAroundTheCoefficients()
		{
			// Green is 0.5 after the 0.1 shift, and it is expected to stay 0.5, as it does when
			// its coefficient is 0.5.
			AssertColor(0.2f, 0.5f, 0.8f, 0.8f, new CAData_BrightnessContrast { isEnabled = true, brightness = 10f, contrast = 50f }.Apply(source));
			// Contrast -100 expects each channel to equal its coefficient, with green left at its
			// default.
			AssertColor(0.3f, 0.5f, 0.9f, 0.8f, new CAData_BrightnessContrast { isEnabled = true, contrast = -100f, redCoeff = 0.3f, blueCoeff = 0.9f }.Apply(source));
		}

		[Fact]
		public void HueSaturationLightnessWorkInHSL()
		{
			AssertColor(0f, 1f, 0f, 1f, new CAData_HueSaturationLightness { isEnabled = true, hue = 120f }.Apply(Color.red));
			// With no saturation, every channel takes the HSL lightness (0.2 + 0.6) / 2 = 0.4.
			AssertColor(0.4f, 0.4f, 0.4f, 0.8f, new CAData_HueSaturationLightness { isEnabled = true, saturation = -100f }.Apply(source));
			AssertColor(0.6f, 0.7f, 0.8f, 0.8f, new CAData_HueSaturationLightness { isEnabled = true, lightness = 50f }.Apply(source));
			AssertColor(0.1f, 0.2f, 0.3f, 0.8f, new CAData_HueSaturationLightness { isEnabled = true, lightness = -50f }.Apply(source));
		}

		[Fact]
		public void LevelsRemapInputGammaAndOutput()
		{
			Color quarter = new Color(0.25f, 0.25f, 0.25f, 0.5f);
			// 0.25 is 63.75 on the 0-255 scale, half of 127.5.
			AssertColor(0.5f, 0.5f, 0.5f, 0.5f, new CAData_Levels { isEnabled = true, inputMax = 127.5f }.Apply(quarter));
			// Gamma 2 takes the square root: 0.25 becomes 0.5.
			AssertColor(0.5f, 0.5f, 0.5f, 0.5f, new CAData_Levels { isEnabled = true, inputGamma = 2f }.Apply(quarter));
			// v = 0.5 maps into 51-102 as 76.5 / 255 = 0.3.
			AssertColor(0.3f, 0.3f, 0.3f, 0.5f, new CAData_Levels { isEnabled = true, inputMax = 127.5f, outputMin = 51f, outputMax = 102f }.Apply(quarter));
		}

		[Fact]
		public void ColorOverlayBlendsByIntensity()
		{
			// Default overlay settings are expected to replace the colour with full red while
			// keeping alpha.
			AssertColor(1f, 0f, 0f, 0.8f, new CAData_ColorOverlay { isEnabled = true }.Apply(source));
			// Multiply by (0.5, 0.5, 0.5) gives (0.1, 0.2, 0.3); half intensity lands halfway.
			CAData_ColorOverlay multiply = new CAData_ColorOverlay { isEnabled = true, blendMode = CAData_ColorOverlay.BLEND_MODE.Multiply, color = new Color(0.5f, 0.5f, 0.5f), blendIntensity = 0.5f };
			AssertColor(0.15f, 0.3f, 0.45f, 0.8f, multiply.Apply(source));
		}

		[Fact]
		public void ColorSpaceEncodesAndDecodesTheSRGBCurve()
		{
			Color color = new Color(0.5f, 0.002f, 0.04f, 0.8f);
			AssertColor(0.735357f, 0.02584f, 0.220916f, 0.8f, new CAData_ColorSpace { isEnabled = true, colorSpace = CAData_ColorSpace.COLOR_SPACE.Gamma }.Apply(color));
			AssertColor(0.2140411f, 0.0001548f, 0.003096f, 0.8f, new CAData_ColorSpace { isEnabled = true, colorSpace = CAData_ColorSpace.COLOR_SPACE.Linear }.Apply(color));
		}

		[Fact]
		public void DisabledAndNeutralAdjustmentsGiveTheInputBack()
		{
			// Disabled instances carry non-neutral settings, yet they must return the input
			// exactly, checked with struct equality and not with a tolerance.
			CAData[] disabled =
			{
				new CAData_Invert(), new CAData_Alpha { power = 2f }, new CAData_BrightnessContrast { brightness = 50f },
				new CAData_HueSaturationLightness { hue = 90f }, new CAData_Levels { inputMax = 100f }, new CAData_ColorOverlay(),
				new CAData_ColorSpace { colorSpace = CAData_ColorSpace.COLOR_SPACE.Gamma },
			};
			foreach (CAData adjustment in disabled)
				Assert.Equal(source, adjustment.Apply(source));

			// Enabled defaults only need to match to 4 places, since float maths such as the HSL
			// round trip can drift.
			CAData[] neutral =
			{
				new CAData_Alpha { isEnabled = true }, new CAData_BrightnessContrast { isEnabled = true }, new CAData_HueSaturationLightness { isEnabled = true },
				new CAData_Levels { isEnabled = true }, new CAData_Levels { isEnabled = true, channel = CAData_Levels.CHANNEL.G }, new CAData_ColorSpace { isEnabled = true },
			};
			foreach (CAData adjustment in neutral)
				AssertColor(source.r, source.g, source.b, source.a, adjustment.Apply(source));
		}

		[Fact]
		public void LevelsRGBUsesOneSetAndOtherChannelsUseEachSet()
		{
			Color quarter = new Color(0.25f, 0.25f, 0.25f, 1f);
			CAData_Levels levels = new CAData_Levels { isEnabled = true, inputMax = 127.5f, inputMaxR = 127.5f, inputGammaG = 2f, outputMaxB = 127.5f };

			// With the channel left at its default, the shared inputMax applies to all three
			// channels and the per-channel fields have no effect.
			AssertColor(0.5f, 0.5f, 0.5f, 1f, levels.Apply(quarter));

			levels.channel = CAData_Levels.CHANNEL.B;
			// With channel B, each per-channel set applies: red inputMaxR gives 0.5, green gamma 2
			// gives 0.5, and blue outputMaxB gives 0.25 * 127.5 / 255 = 0.125.
			AssertColor(0.5f, 0.5f, 0.125f, 1f, levels.Apply(quarter));
		}

		/// <summary>
		/// The rows also hit the zero and one guards of ColorBurn, ColorDodge and Divide, and
		/// LinearDodge 1.3 clamped to 1.
		/// </summary>
		[Theory]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.Overlay, 0.2f, 0.6f, 0.24f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.Overlay, 0.8f, 0.6f, 0.84f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.HardLight, 0.6f, 0.2f, 0.24f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.HardLight, 0.6f, 0.8f, 0.84f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.VividLight, 0.6f, 0.25f, 0.2f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.VividLight, 0.3f, 0.75f, 0.6f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.PinLight, 0.6f, 0.25f, 0.5f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.PinLight, 0.3f, 0.9f, 0.8f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.HardMix, 0.4f, 0.6f, 1f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.HardMix, 0.4f, 0.5f, 0f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.ColorBurn, 0.5f, 0f, 0f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.ColorDodge, 0.5f, 1f, 1f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.Divide, 0.5f, 0f, 1f)]
		[InlineData(CAData_ColorOverlay.BLEND_MODE.LinearDodge, 0.7f, 0.6f, 1f)]
		public void BlendModesOnBothSidesOfTheirSplit(CAData_ColorOverlay.BLEND_MODE _mode, float _b, float _o, float _expected)
		{
			CAData_ColorOverlay overlay = new CAData_ColorOverlay { isEnabled = true, blendMode = _mode, color = new Color(_o, _o, _o) };

			// The source is grey, so checking only red covers every channel.
			Assert.Equal(_expected, overlay.Apply(new Color(_b, _b, _b)).r, 4);
		}
	}
}
