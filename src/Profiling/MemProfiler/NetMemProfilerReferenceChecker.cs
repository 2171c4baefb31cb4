/*
 * Adds two constants to AssemblyReferenceChecker: a full assembly display name and a
 * namespace-qualified type name.
 */
using CALVEZA.Common.Reflection;

namespace Profiling.MemProfiler
{
	internal class NetMemProfilerReferenceChecker : AssemblyReferenceChecker
	{
		/// <summary>
		/// A strong-name identity: changing its version, culture or key token names a different
		/// assembly.
		/// </summary>
		public const string AssemblyName = "MemProfiler2, Version=5.0.1.0, Culture=neutral, PublicKeyToken=2dc3dfad160eda83";
		public const string TypeName = "SciTech.NetMemProfiler.AllowNewInstancesAttribute";
	}
}
