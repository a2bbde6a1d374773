// Stand-in for the Unity engine (see README): Profiler, memory statistics, taken from the .NET runtime.
using System;

namespace UnityEngine
{
	public static class Profiler
	{
		static uint Clip(long bytes) => (uint)Math.Min(Math.Max(bytes, 0L), uint.MaxValue);

		public static uint usedHeapSize => Clip(GC.GetTotalMemory(false));
		public static uint GetTotalAllocatedMemory() => Clip(GC.GetTotalMemory(false));
		static long Reserved => Math.Max(GC.GetGCMemoryInfo().HeapSizeBytes, GC.GetTotalMemory(false));
		public static uint GetTotalReservedMemory() => Clip(Reserved);
		public static uint GetTotalUnusedReservedMemory() => Clip(Reserved - GC.GetTotalMemory(false));
		public static uint GetMonoHeapSize() => Clip(Reserved);
		public static uint GetMonoUsedSize() => Clip(GC.GetTotalMemory(false));
		/// <summary>Not measurable here: 0 bytes.</summary>
		public static int GetRuntimeMemorySize(Object o) => 0;
	}
}
