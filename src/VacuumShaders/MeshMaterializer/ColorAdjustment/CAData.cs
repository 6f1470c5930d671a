/*
 * Colour-adjustment maths shared by the concrete adjustments, which implement Apply and pass their
 * settings into one of the protected Adjust_ helpers. The helpers are static and take every
 * setting as an argument, so they keep no state. Each one copies the struct and works channel by
 * channel through the private helpers below it. Adjust_Level and Adjust_ColorOverlay skip ClampRGB
 * because their per-channel helpers already clamp, and both leave alpha untouched.
 */
using UnityEngine;

namespace VacuumShaders.MeshMaterializer.ColorAdjustment
{
	/// <summary>
	/// Base of the colour adjustments. Each helper works on the 0-1 Color, clamps what it returns
	/// to 0-1 and leaves alpha as it is, but for the alpha adjustment.
	/// </summary>
	[System.Serializable]
	public abstract class CAData
	{
		/// <summary>
		/// Color is a struct, so an implementation gets a copy and the caller's colour is not
		/// changed.
		/// </summary>
		public abstract Color Apply(Color _srcColor);


		/////////////////////////////////////////////  Adjustments
		protected static Color Adjust_Invert(Color _color, bool _r, bool _g, bool _b)
		{
			// Each flag flips only its own channel: with G off, (0.2, 0.4, 0.6) becomes (0.8, 0.4,
			// 0.4).
			if(_r) _color.r = 1f - _color.r;
			if(_g) _color.g = 1f - _color.g;
			if(_b) _color.b = 1f - _color.b;

			return ClampRGB(_color);
		}

		protected static Color Adjust_Alpha(Color _color, bool _invert, float _power, float _offset, float _strength)
		{
			// Inverting happens before the power, so the curve acts on 1 - a.
			float alpha = _invert ? 1f - _color.a : _color.a;

			// The order is power, then offset, then strength scaling the sum; for example a = 0.5,
			// power 2, offset 0 and strength 3 give 0.25 * 3 = 0.75.
			_color.a = Mathf.Clamp01((Mathf.Pow(alpha, _power) + _offset) * _strength);

			return ClampRGB(_color);
		}

		/// <summary>
		/// Brightness and contrast are -100 to 100; contrast scales each channel's distance from its
		/// coefficient.
		/// </summary>
		protected static Color Adjust_BrightnessContrast(Color _color, float _brightness, float _contrast, float _rCoeff, float _gCoeff, float _bCoeff)
		{
			// Brightness 10 gives a shift of 0.1; contrast 50 gives a scale of 1.5, and contrast
			// -100 gives 0, which collapses every channel onto its coefficient.
			float shift = _brightness / 100f;
			float scale = 1f + _contrast / 100f;

			// The shift is added before scaling, so contrast scales it as well; with coefficient
			// 0.5, red 0.2 becomes 0.5 + (0.3 - 0.5) * 1.5 = 0.2.
			_color.r = _rCoeff + (_color.r + shift - _rCoeff) * scale;
			_color.g = _gCoeff + (_color.g + shift - _gCoeff) * scale;
			_color.b = _bCoeff + (_color.b + shift - _bCoeff) * scale;

			return ClampRGB(_color);
		}

		/// <summary>
		/// Hue turns in degrees; saturation and lightness are -100 to 100.
		/// </summary>
		protected static Color Adjust_HueSaturationLightness(Color _color, float _hue, float _saturation, float _lightness)
		{
			float max = Mathf.Max(_color.r, Mathf.Max(_color.g, _color.b));
			float min = Mathf.Min(_color.r, Mathf.Min(_color.g, _color.b));
			float delta = max - min;
			float l = (max + min) / 2f;
			float h = 0f;
			float s = 0f;

			// A grey colour (delta 0) keeps h and s at 0, which avoids dividing by zero; only
			// lightness then matters.
			if(delta > 0f)
			{
				s = l > 0.5f ? delta / (2f - max - min) : delta / (max + min);

				if(max == _color.r)
					h = (_color.g - _color.b) / delta;
				else if(max == _color.g)
					h = (_color.b - _color.r) / delta + 2f;
				else
					h = (_color.r - _color.g) / delta + 4f;
			}

			// C# % keeps the sign of the dividend, hence the extra + 360: h = -0.5 (-30 degrees)
			// with hue 0 gives 330.
			h = ((h * 60f + _hue) % 360f + 360f) % 360f;
			// Saturation -100 gives s = 0, a grey at lightness l; +100 doubles s, capped at 1.
			s = Mathf.Clamp01(s * (1f + _saturation / 100f));

			// Traced for pure red with hue 120: l = 0.5, s = 1, h = 120; red gets k = 4 and c = 0,
			// green gets k = 0 and c = 1, blue gets k = 8 and c = 0, so the result is (0, 1, 0).
			_color.r = HSLChannel(0f, h, s, l, _lightness);
			_color.g = HSLChannel(8f, h, s, l, _lightness);
			_color.b = HSLChannel(4f, h, s, l, _lightness);

			return ClampRGB(_color);
		}

		/// <summary>
		/// Levels on a 0-255 scale, the same set for all three channels.
		/// </summary>
		protected static Color Adjust_Level(Color _color, float _inputMin, float _inputMax, float _inputGamma, float _outputMin, float _outputMax)
		{
			// The single set is repeated into the per-channel overload in R, G, B order.
			return Adjust_Level(_color, _inputMin, _inputMin, _inputMin, _inputMax, _inputMax, _inputMax, _inputGamma, _inputGamma, _inputGamma,
			                    _outputMin, _outputMin, _outputMin, _outputMax, _outputMax, _outputMax);
		}

		/// <summary>
		/// Levels with a set of its own for each of R, G and B.
		/// </summary>
		protected static Color Adjust_Level(Color _color, float _inputMinR, float _inputMinG, float _inputMinB, float _inputMaxR, float _inputMaxG, float _inputMaxB,
		                                    float _inputGammaR, float _inputGammaG, float _inputGammaB, float _outputMinR, float _outputMinG, float _outputMinB,
		                                    float _outputMaxR, float _outputMaxG, float _outputMaxB)
		{
			_color.r = LevelChannel(_color.r, _inputMinR, _inputMaxR, _inputGammaR, _outputMinR, _outputMaxR);
			_color.g = LevelChannel(_color.g, _inputMinG, _inputMaxG, _inputGammaG, _outputMinG, _outputMaxG);
			_color.b = LevelChannel(_color.b, _inputMinB, _inputMaxB, _inputGammaB, _outputMinB, _outputMaxB);

			return _color;
		}

		/// <summary>
		/// Blends the overlay onto the source, then moves from the source toward the blend by
		/// blendIntensity.
		/// </summary>
		protected static Color Adjust_ColorOverlay(Color _overlayColor, Color _srcColor, CAData_ColorOverlay.BLEND_MODE _blendMode, float _blendIntensity)
		{
			// The overlay comes first here, while OverlayChannel takes the source channel first;
			// the overlay's alpha is ignored.
			_srcColor.r = OverlayChannel(_srcColor.r, _overlayColor.r, _blendMode, _blendIntensity);
			_srcColor.g = OverlayChannel(_srcColor.g, _overlayColor.g, _blendMode, _blendIntensity);
			_srcColor.b = OverlayChannel(_srcColor.b, _overlayColor.b, _blendMode, _blendIntensity);

			return _srcColor;
		}

		/// <summary>
		/// Gamma encodes linear values with the sRGB curve; Linear decodes sRGB values.
		/// </summary>
		protected static Color Adjust_ColorSpace(Color _color, CAData_ColorSpace.COLOR_SPACE _colorSpace)
		{
			// Any other COLOR_SPACE value changes nothing but the clamp.
			if(_colorSpace == CAData_ColorSpace.COLOR_SPACE.Gamma)
			{
				_color.r = LinearToGamma(_color.r);
				_color.g = LinearToGamma(_color.g);
				_color.b = LinearToGamma(_color.b);
			}
			else if(_colorSpace == CAData_ColorSpace.COLOR_SPACE.Linear)
			{
				_color.r = GammaToLinear(_color.r);
				_color.g = GammaToLinear(_color.g);
				_color.b = GammaToLinear(_color.b);
			}

			return ClampRGB(_color);
		}
		/////////////////////////////////////////////


		static Color ClampRGB(Color _color)
		{
			// Alpha is not clamped here; only Adjust_Alpha clamps it.
			_color.r = Mathf.Clamp01(_color.r);
			_color.g = Mathf.Clamp01(_color.g);
			_color.b = Mathf.Clamp01(_color.b);

			return _color;
		}

		// One channel of HSL to RGB (n is 0 for red, 8 for green, 4 for blue), then the lightness
		// move toward white or black.
		static float HSLChannel(float _n, float _h, float _s, float _l, float _lightness)
		{
			// With h in 0-360, h / 30 lies in 0-12, and % 12 wraps n + h / 30 into the same range.
			float k = (_n + _h / 30f) % 12f;
			// The nested Min and Max clip the wave to -1..1, so c stays between l - s*min(l, 1-l)
			// and l + s*min(l, 1-l).
			float c = _l - _s * Mathf.Min(_l, 1f - _l) * Mathf.Max(-1f, Mathf.Min(k - 3f, Mathf.Min(9f - k, 1f)));

			// Lightness 50 moves c halfway to white (0.2 becomes 0.6); -50 halves it toward black
			// (0.2 becomes 0.1).
			if(_lightness > 0f)
				return c + (1f - c) * _lightness / 100f;

			return c * (1f + _lightness / 100f);
		}

		static float LevelChannel(float _c, float _inputMin, float _inputMax, float _inputGamma, float _outputMin, float _outputMax)
		{
			// The channel is moved onto the 0-255 scale and mapped so that inputMin becomes 0 and
			// inputMax becomes 1: 0.25 gives 63.75, which is 0.5 of an inputMax of 127.5.
			float v = Mathf.Clamp01((_c * 255f - _inputMin) / (_inputMax - _inputMin));
			// A gamma above 1 brightens midtones: 0.25 with gamma 2 becomes 0.5.
			v = Mathf.Pow(v, 1f / _inputGamma);

			// For v = 0.5 with outputs 51-102, the result is 76.5 / 255 = 0.3.
			return Mathf.Clamp01((_outputMin + v * (_outputMax - _outputMin)) / 255f);
		}

		static float OverlayChannel(float _b, float _o, CAData_ColorOverlay.BLEND_MODE _blendMode, float _blendIntensity)
		{
			// The blend is clamped before mixing, so LinearDodge 0.7 + 0.6 is capped at 1.
			float blended = Mathf.Clamp01(Blend(_b, _o, _blendMode));

			// Intensity 0 gives back the source and 1 gives the blend: Multiply 0.2 * 0.5 = 0.1 at
			// intensity 0.5 lands at 0.15.
			return Mathf.Clamp01(_b + (blended - _b) * _blendIntensity);
		}

		// b is the source channel, o the overlay channel.
		static float Blend(float _b, float _o, CAData_ColorOverlay.BLEND_MODE _blendMode)
		{
			// A mode with no case here returns the overlay channel itself.
			switch(_blendMode)
			{
				case CAData_ColorOverlay.BLEND_MODE.Darken: return Mathf.Min(_b, _o);
				case CAData_ColorOverlay.BLEND_MODE.Multiply: return _b * _o;
				case CAData_ColorOverlay.BLEND_MODE.ColorBurn: return ColorBurn(_b, _o);
				case CAData_ColorOverlay.BLEND_MODE.LinearBurn: return _b + _o - 1f;
				case CAData_ColorOverlay.BLEND_MODE.Lighten: return Mathf.Max(_b, _o);
				case CAData_ColorOverlay.BLEND_MODE.Screen: return 1f - (1f - _b) * (1f - _o);
				case CAData_ColorOverlay.BLEND_MODE.ColorDodge: return ColorDodge(_b, _o);
				case CAData_ColorOverlay.BLEND_MODE.LinearDodge: return _b + _o;
				case CAData_ColorOverlay.BLEND_MODE.Overlay: return _b < 0.5f ? 2f * _b * _o : 1f - 2f * (1f - _b) * (1f - _o);
				// HardLight is Overlay with the arguments swapped, so the overlay chooses the
				// branch: b 0.6 and o 0.2 give 2 * 0.2 * 0.6 = 0.24.
				case CAData_ColorOverlay.BLEND_MODE.HardLight: return Blend(_o, _b, CAData_ColorOverlay.BLEND_MODE.Overlay);
				// The overlay is doubled into each half: o 0.25 gives ColorBurn(0.6, 0.5) = 1 -
				// 0.4 / 0.5 = 0.2.
				case CAData_ColorOverlay.BLEND_MODE.VividLight: return _o < 0.5f ? ColorBurn(_b, 2f * _o) : ColorDodge(_b, 2f * _o - 1f);
				case CAData_ColorOverlay.BLEND_MODE.LinearLight: return _b + 2f * _o - 1f;
				case CAData_ColorOverlay.BLEND_MODE.PinLight: return _o < 0.5f ? Mathf.Min(_b, 2f * _o) : Mathf.Max(_b, 2f * _o - 1f);
				case CAData_ColorOverlay.BLEND_MODE.HardMix: return _b + _o >= 1f ? 1f : 0f;
				case CAData_ColorOverlay.BLEND_MODE.Difference: return Mathf.Abs(_b - _o);
				case CAData_ColorOverlay.BLEND_MODE.Exclusion: return _b + _o - 2f * _b * _o;
				case CAData_ColorOverlay.BLEND_MODE.Subtract: return _b - _o;
				// An overlay of 0 gives 1 rather than dividing.
				case CAData_ColorOverlay.BLEND_MODE.Divide: return _o == 0f ? 1f : _b / _o;
				default: return _o;
			}
		}

		static float ColorBurn(float _b, float _o)
		{
			// An overlay of 0 gives 0 rather than dividing.
			return _o == 0f ? 0f : 1f - (1f - _b) / _o;
		}

		static float ColorDodge(float _b, float _o)
		{
			// An overlay of 1 gives 1 rather than dividing by zero.
			return _o == 1f ? 1f : _b / (1f - _o);
		}

		static float LinearToGamma(float _c)
		{
			// This is the sRGB encoding curve, linear below the threshold: 0.5 encodes to about
			// 0.7354 and 0.002 to 0.02584.
			return _c <= 0.0031308f ? 12.92f * _c : 1.055f * Mathf.Pow(_c, 1f / 2.4f) - 0.055f;
		}

		static float GammaToLinear(float _c)
		{
			// This is the sRGB decoding curve: 0.04 falls on the linear part and gives 0.04 /
			// 12.92, about 0.003096.
			return _c <= 0.04045f ? _c / 12.92f : Mathf.Pow((_c + 0.055f) / 1.055f, 2.4f);
		}
	}
}
