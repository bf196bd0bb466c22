using System.Reflection;
using System.Configuration;

namespace caltanor.communication.foundation
{
	/// <summary>
	/// The configuration section that lists the component elements.
	/// </summary>
	public class ComponentsConfigSection : ConfigurationSection
	{
		/// <summary>
		/// Holds the entries listed under the Component collection of the Components section.
		/// </summary>
		[ConfigurationProperty("Component")]
		public ComponentCollection ComponentItems
		{
			get { return (ComponentCollection)this["Component"]; }
		}
	}

	/// <summary>
	/// The configuration settings for a single component assembly.
	/// </summary>
	public class ComponentElement : ConfigurationElement
	{
		/// <summary>
		/// Required and used as the collection key, so an entry without assemblyName makes reading
		/// the section fail.
		/// </summary>
		[ConfigurationProperty("assemblyName", DefaultValue = "", IsKey = true, IsRequired = true)]
		public string AssemblyName
		{
			get { return (string)this["assemblyName"]; }
			set { this["assemblyName"] = value; }
		}
	}

	/// <summary>
	/// The Component entries of the Components section, keyed by their assembly names.
	/// </summary>
	public class ComponentCollection : ConfigurationElementCollection
	{
		protected override ConfigurationElement CreateNewElement()
		{
			return new ComponentElement();
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((ComponentElement)element).AssemblyName;
		}
	}
}
