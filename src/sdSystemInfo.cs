/*
 * Gives screen-dependent UI scaling. Callers set the static OrginWidth and OrginHeight, and
 * GetScreenScaleRate then compares them with a 1280x720 reference. GetJoystickDistance scales a
 * per-resolution base radius by that rate, while Print only writes hardware and screen details to
 * the log.
 */
using UnityEngine;
 
public class sdSystemInfo
{
	public static int OrginWidth = 1;
	public static int OrginHeight = 1;

	/// <summary>
	/// Cached rate, where 0 means not yet computed, so the first call fixes the value and later
	/// changes to the origin size are ignored.
	/// </summary>
	static float myRate = 0.0f;
	public static float GetScreenScaleRate()
	{
		if (myRate == 0)
		{			
			float rateW = (float)OrginWidth  / 1280.0f;
			float rateH = (float)OrginHeight / 720.0f;
			
			// Takes whichever axis ratio lies nearer 1; for 2048x1536, rateW is 1.6 and rateH is
			// about 2.13, so 1.6 is used.
			myRate = ( Mathf.Abs( rateW - 1.0f ) < Mathf.Abs( rateH - 1.0f ) ) ? rateW : rateH;
		}
		return myRate;
	}
	
	public static float GetJoystickDistance()
	{
		float r = 40.0f;
		
		// Only iPhone players use the resolution table; every other platform, and any unlisted
		// iPhone size, keeps the base radius of 40.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (OrginWidth == 2048 && OrginHeight == 1536)
				r = 25.0f;
			else if (OrginWidth == 1024 && OrginHeight == 768)
				r = 25.0f;
			else if (OrginWidth == 2208 && OrginHeight == 1242)
				r = 35.0f;
			else if (OrginWidth == 1920 && OrginHeight == 1080)
				r = 35.0f;
			else if (OrginWidth == 1334 && OrginHeight == 750)
				r = 50.0f;
			else if (OrginWidth == 1136 && OrginHeight == 640)
				r = 50.0f;
			else if (OrginWidth == 960 && OrginHeight == 640)
				r = 50.0f;
			else if (OrginWidth == 480 && OrginHeight == 320)
				r = 50.0f;

		}
		
		// For a 1334x750 iPhone, r is 50 and the rate is 750/720, about 1.042, which gives about
		// 78.1.
		return r*1.5f*GetScreenScaleRate();
	}
	
	public static void Print()
	{
		// The fourth argument fills the unique-identifier slot with a constant 0.
		string msg = string.Format(
			"Device Model: {0}, \nDevice Name: {1},\nDevice Type: {2}, \nDevice Unique Identifier: {3},\nGraphics Device ID: {4}, \nGraphics Device Name: {5},\nGraphics Device Vendor: {6}, \nGraphics Device Vendor ID: {7},\nGraphics Device Version: {8}, \nGraphics Memory Size: {9},\nGraphics Pixel Fillrate: {10}, \nGraphics Shader Level: {11}, \nNPot Support: {12},\nOperating System: {13}, \nProcessor Count: {14},\nProcessor Type: {15}, \nSupported Render Target Count: {16},\nSupports 3D Textures: {17}, \nSupports Accelerometer: {18}, \nSupports Compute Shaders: {19},\nSupports Gyroscope: {20}, \nSupports Image Effects: {21}, \nSupports Instancing: {22},\nSupports Location Service: {23}, \nSupports Render Textures: {24}, \nSupports Render To Cubemap: {25},\nSupports Shadows: {26}, \nSupports Sparse Textures: {27}, \nSupports Stencil: {28},\nSupports Vertex Programs: {29}, \nSupports Vibration: {30}, \nSystem Memory Size: {31},\n", 
			SystemInfo.deviceModel,
			SystemInfo.deviceName,
			SystemInfo.deviceType,
			0,
			SystemInfo.graphicsDeviceID,
			SystemInfo.graphicsDeviceName,
			SystemInfo.graphicsDeviceVendor,
			SystemInfo.graphicsDeviceVendorID,
			SystemInfo.graphicsDeviceVersion,
			SystemInfo.graphicsMemorySize,
			SystemInfo.graphicsPixelFillrate,
			SystemInfo.graphicsShaderLevel,
			SystemInfo.npotSupport,
			SystemInfo.operatingSystem,
			SystemInfo.processorCount,
			SystemInfo.processorType,
			SystemInfo.supportedRenderTargetCount,
			SystemInfo.supports3DTextures,
			SystemInfo.supportsAccelerometer,
			SystemInfo.supportsComputeShaders,
			SystemInfo.supportsGyroscope,
			SystemInfo.supportsImageEffects,
			SystemInfo.supportsInstancing,
			SystemInfo.supportsLocationService,
			SystemInfo.supportsRenderTextures,
			SystemInfo.supportsRenderToCubemap,
			SystemInfo.supportsShadows,
			SystemInfo.supportsSparseTextures,
			SystemInfo.supportsStencil,
			SystemInfo.supportsVertexPrograms,
			SystemInfo.supportsVibration,
			SystemInfo.systemMemorySize);
		Debug.Log(msg);
		
		// Screen DPI, width and height go out as a second, separate log entry.
		string ts = Screen.dpi.ToString() + "\n" + Screen.width.ToString() + "\n" + Screen.height.ToString();
		Debug.Log(ts);
	}
}
