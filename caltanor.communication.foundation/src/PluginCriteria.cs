/*
 * Serializable, assembly-internal choices of plugin criteria: interface, base class or custom
 * attribute.
 */
using System;

namespace caltanor.communication.foundation
{
	[Serializable]
	internal enum PluginCriteria : int
	{
		Interface			= 1,
		BaseClass			= 2,
		CustomAttribute		= 3
	}
}
