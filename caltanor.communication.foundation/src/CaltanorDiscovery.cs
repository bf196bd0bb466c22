using System;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

namespace caltanor.communication.foundation
{
	///<summary>
	/// A class which is designed to act as the Discovery mechanism for .Net assemblies
	///</summary>
	public sealed class CaltanorDiscovery
	{
		private CaltanorDiscovery()
		{
		}

		#region Class Methods
		/// <summary>
		/// Reads the configuration from the app.config and returns all the available
		/// types that have that specific Type in their implementation.
		/// </summary>
		/// <param name="interfaceType">The Type that is used to discover the types.</param>
		/// <returns>The Types.</returns>
		public static Type[] GetAvailableComponentTypes(Type interfaceType)
		{
			// Returns an empty array for a null or non-interface type. Otherwise the array has one
			// slot per configured component. Slots are filled from the front, one per assembly
			// that loads and exports a matching class, and the rest stay null.
			Type[] types = null;

			try
			{
				if (null == interfaceType || !interfaceType.IsInterface)
				{
					return new Type[0];
				}

				bool loadComponents = CaltanorCommunicationComponentsConfiguration.GetConfig.LoadComponents;
				CommunicationComponentCollection components = CaltanorCommunicationComponentsConfiguration.GetConfig.Components;
				types = new Type[components.Count];

				int index = 0;
				// Load and reflection failures for one assembly are swallowed so the remaining
				// assemblies are still scanned.
				foreach (CommunicationComponent comp in components)
				{
					try
					{
						Assembly asm = Assembly.Load(comp.AssemblyName);
						Type[] exportedTypes = asm.GetExportedTypes();
						foreach (Type componentType in exportedTypes)
						{
							// Only the first matching class in each assembly is taken; further
							// implementations in the same assembly are ignored.
							if (interfaceType.IsAssignableFrom(componentType) && componentType.IsClass)
							{
								types[index++] = componentType;
								break;
							}
						}
                    }
					catch(Exception)
					{
                    }
				}

			}
			catch (Exception)
			{
			}

			return types;
		}

        /// <summary>
        /// Works like GetAvailableComponentTypes, but takes the sorted assembly list that
        /// ConfigurationHelper reads from the foundation config file.
        /// </summary>
        public static Type[] GetAvailableComponentTypesForISDK_COM(Type interfaceType)
        {
            Type[] types = null;

            try
            {
                if (null == interfaceType || !interfaceType.IsInterface)
                {
                    return new Type[0];
                }

                int index = 0;
                string[] assemblyNames = ConfigurationHelper.GeAssemblyNamesFromConfigurationFile();
                types = new Type[assemblyNames.Length];

                foreach (string assemblyName in assemblyNames)
                {                                                        
                    try
                    {
                        Assembly asm = Assembly.Load(assemblyName);
                        Type[] exportedTypes = asm.GetExportedTypes();
                        foreach (Type componentType in exportedTypes)
                        {
                            if (interfaceType.IsAssignableFrom(componentType) && componentType.IsClass)
                            {
                                types[index++] = componentType;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }                             
            }
            catch (Exception)
            {
                // An unreadable foundation config file reaches the caller.
                throw;
            }
            
            return types;
        }

        #endregion

        #region Implementation Methods

        /// <summary>
        /// Chooses which of the two types is to prevail, by comparing their versions and GAC locations.
        /// </summary>
        private static Type ChoosePrevailingType(Type type1, Type type2)
        {
            // An assembly in the GAC wins over one outside it. When both are on the same side, the
            // higher assembly version wins, and equal versions keep type1.
            VersionComparison verComp;
            Version version1 = type1.Assembly.GetName().Version;
            Version version2 = type2.Assembly.GetName().Version;

            if (version1.CompareTo(version2) > 0)
            {
                verComp = VersionComparison.Type1IsNewer;
            }
            else if (version1.CompareTo(version2) < 0)
            {
                verComp = VersionComparison.Type2IsNewer;
            }
            else
            {
                verComp = VersionComparison.Same;
            }
            if (type1.Assembly.GlobalAssemblyCache && type2.Assembly.GlobalAssemblyCache)
            {
                // Both are from GAC.
                // return the one with the larger version.
                if (verComp == VersionComparison.Type2IsNewer)
                {
                    return type2;
                }

                return type1;
            }
            if (!type1.Assembly.GlobalAssemblyCache && !type2.Assembly.GlobalAssemblyCache)
            {
                // Both are NOT from GAC
                // return the one with the larger version.
                if (verComp == VersionComparison.Type2IsNewer)
                {
                    return type2;
                }
                return type1;
            }
            if (type1.Assembly.GlobalAssemblyCache && !type2.Assembly.GlobalAssemblyCache)
            {
                return type1;
            }
            return type2;
        }

        /// <summary>
        /// Retrieves the plugin directory from the registry.
        /// </summary>
        /// <returns>Full path to the plugin folder.</returns>
        private static string GetPluginDirectory()
        {
            try
            {
                // Any failure, including a missing key or value, returns an empty string.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\CalreNix\\.NETSettings");
                string path = rk.GetValue("PluginDirectory").ToString();
                return path;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        private enum VersionComparison
        {
            Type1IsNewer,
            Type2IsNewer,
            Same
        }
    }
}
