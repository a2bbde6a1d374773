// Stand-in for the Unity engine (see README): SystemInfo, the device's description, taken from this machine where .NET can tell.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>
		/// A fixed name here, where Unity on a desktop reports the machine's own model.
		/// </summary>
		public static string deviceModel => "PC";
		public static string deviceName => Environment.MachineName;
		public static DeviceType deviceType => DeviceType.Desktop;
		/// <summary>A stable id for this machine and user.</summary>
		public static string deviceUniqueIdentifier =>
			Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant();
		public static string operatingSystem => Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " 64bit" : "");
		public static int processorCount => Environment.ProcessorCount;
		/// <summary>
		/// The process architecture name, such as X64, where Unity gives the processor's own name.
		/// </summary>
		public static string processorType => System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
		/// <summary>Memory in megabytes.</summary>
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));

		// No graphics device exists.
		public static int graphicsDeviceID => 0;
		public static string graphicsDeviceName => "Null Device";
		public static string graphicsDeviceVendor => "";
		public static int graphicsDeviceVendorID => 0;
		public static string graphicsDeviceVersion => "NULL 1.0";
		public static int graphicsMemorySize => 0;
		public static int graphicsPixelFillrate => -1;
		public static int graphicsShaderLevel => 0;
		public static NPOTSupport npotSupport => NPOTSupport.Full;
		public static int supportedRenderTargetCount => 1;
		public static bool supports3DTextures => false;
		public static bool supportsAccelerometer => false;
		public static bool supportsComputeShaders => false;
		public static bool supportsGyroscope => false;
		public static bool supportsImageEffects => false;
		public static bool supportsInstancing => false;
		public static bool supportsLocationService => false;
		public static bool supportsRenderTextures => true;
		public static bool supportsRenderToCubemap => false;
		public static bool supportsShadows => false;
		public static bool supportsSparseTextures => false;
		public static int supportsStencil => 0;
		public static bool supportsVertexPrograms => true;
		public static bool supportsVibration => false;
	}
}
