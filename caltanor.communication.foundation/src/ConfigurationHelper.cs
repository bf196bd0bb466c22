using System;
using System.Collections.Generic;
using System.Reflection;
using System.Configuration;
using System.IO;

namespace caltanor.communication.foundation
{
	public class ConfigurationHelper
	{
		private static readonly string CALTANOR_COMMUNICATION_FOUNDATION_CONFIG_FILE = "caltanor.communication.foundation.dll.config";

		/// <summary>
		/// Reads the config file beside the calling assembly, not the host application's config.
		/// Returns an empty array when there is no Components section. Names come back sorted.
		/// </summary>
		public static string[] GeAssemblyNamesFromConfigurationFile()
		{
			List<string> assemblyNames = new List<string>();

			// Ensure that config file used is in the bin folder of ISDk and not
			// the config file of any application using ISDK.
			ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
			Assembly thisAssembly = Assembly.GetCallingAssembly();
			// CodeBase is a file URI. LocalPath turns it into a plain file path, and GetDirectoryName
			// gives its folder.
			Uri currentAssemblyPath = new Uri(thisAssembly.CodeBase);
			configFileMap.ExeConfigFilename = Path.Combine(Path.GetDirectoryName(currentAssemblyPath.LocalPath), CALTANOR_COMMUNICATION_FOUNDATION_CONFIG_FILE);
			// Get the current configuration file.
			System.Configuration.Configuration config =
				ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);			

			ComponentsConfigSection componentsSection = (ComponentsConfigSection)config.GetSection("Components");
			if (componentsSection != null)
			{
				foreach (ComponentElement component in componentsSection.ComponentItems)
				{
					assemblyNames.Add(component.AssemblyName);
				}
			}
			assemblyNames.Sort();
			return assemblyNames.ToArray();
		}
	}
}
