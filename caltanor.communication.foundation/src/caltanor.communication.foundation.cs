using System;
using System.Configuration;
using System.Reflection;


namespace caltanor.communication.foundation
{
 
	///<summary>
	/// Configuration section handler for app.config file. Retrieves the properties from the 
	/// config file when the discovery mechanism is queried.
	///</summary>
	public class CaltanorConfigurationHandler : IConfigurationSectionHandler
	{

		#region IConfigurationSectionHander Members

		/// <summary>
		/// Called by the configuration system for the section registered with this handler. The
		/// returned object is what ConfigurationSettings.GetConfig hands back.
		/// </summary>
		public object Create(object parent, object context, System.Xml.XmlNode node)
		{
			CaltanorCommunicationComponentsConfiguration config = new CaltanorCommunicationComponentsConfiguration();
			config.LoadValues(node);
			return config;
		}
		#endregion
	}

	///<summary>
	/// Class constitutes the Configuration section of the App.Config file.
	///</summary>
	public class CaltanorCommunicationComponentsConfiguration
	{
		//The available and configured CaltanorConduits in the system.
		private CommunicationComponentCollection components;
		/// <summary>
		/// Both flags start as true and stay true unless the section sets them.
		/// </summary>
		private bool bLoadComponents = true;
		private bool bLoadPlugins = true;

		public CommunicationComponentCollection Components
		{
			get
			{
				return this.components;
			}
		}
		public bool LoadComponents
		{
			get
			{
				return bLoadComponents;
			}
			set
			{
				bLoadComponents = value;
			}
		}
		public bool LoadPlugins
		{
			get
			{
				return bLoadPlugins;
			}
			set
			{
				bLoadPlugins = value;
			}
		}
		public CaltanorCommunicationComponentsConfiguration()
		{
			components = new CommunicationComponentCollection();
			bLoadComponents = true;
			bLoadPlugins = true;
		}
		public CaltanorCommunicationComponentsConfiguration(bool bLoadComponents, bool bLoadPlugins)
		{
			components = new CommunicationComponentCollection();
			this.bLoadComponents = bLoadComponents;
			this.bLoadPlugins = bLoadPlugins;
		}

		/// <summary>
		/// Never returns null. A missing section, or any error while reading it, yields an empty
		/// component list with both flags false, so callers can always enumerate Components.
		/// </summary>
		public static CaltanorCommunicationComponentsConfiguration GetConfig
		{
			get
			{
				CaltanorCommunicationComponentsConfiguration config;
				try
				{
					config = (CaltanorCommunicationComponentsConfiguration) ConfigurationSettings.GetConfig("CaltanorConfiguration");
					if (config == null)
					{
						config = new CaltanorCommunicationComponentsConfiguration(false, false);
					}
				}
				catch
				{
					config = new CaltanorCommunicationComponentsConfiguration(false, false);
				}
				return config;
			}
		}
		internal void LoadValues(System.Xml.XmlNode node)
		{
			System.Xml.XmlAttributeCollection attColl = node.Attributes;
			// If the attribute is absent, the current value is kept. If it is present but
			// Convert.ToBoolean cannot parse it, for example "yes", the flag falls back to true
			// instead of failing the whole section.
			if (attColl["loadComponents"] != null)
			{
				try
				{
					bLoadComponents = Convert.ToBoolean(attColl["loadComponents"].Value);
				}
				catch
				{
					bLoadComponents = true;
				}
			}
			if (attColl["loadPlugins"] != null)
			{
				try
				{
					bLoadPlugins = Convert.ToBoolean(attColl["loadPlugins"].Value);
				}
				catch
				{
					bLoadPlugins = true;
				}
			}
			// Only children named Components are read. Comments, whitespace and other element
			// names are ignored.
			foreach (System.Xml.XmlNode childNode in node.ChildNodes)
			{
				switch (childNode.Name)
				{
					case "Components":
						this.ProcessComponents(childNode);
						break;
					default:
						break;
				}
			}
		}
		private void ProcessComponents(System.Xml.XmlNode node)
		{
			CommunicationComponent comp;
			foreach (System.Xml.XmlNode childNode in node.ChildNodes)
			{
				switch (childNode.Name)
				{
					// A Component entry without an assemblyName attribute is skipped silently.
					case "Component":
						//Conduit
						if (childNode.Attributes["assemblyName"] != null)
						{
							comp = new CommunicationComponent(childNode.Attributes["assemblyName"].Value);
							this.components.Add(comp);
						}
						break;
					default:
						break;
				}
			}
		}

	}

	///<summary>
	/// Represents a CALTANOR Conduit.
	///</summary>
	public class CommunicationComponent
	{

		private string assemblyName;

		/// <summary>
		/// Gets/Sets the name of the conduit assembly.
		/// </summary>
		public string AssemblyName
		{
			get
			{
				return assemblyName;
			}
			set
			{
				assemblyName = value;
			}
		}

		public CommunicationComponent(string assemblyName)
		{
			this.assemblyName = assemblyName;
		}

		public CommunicationComponent()
		{
		}

	}

	///<summary>
	/// The CALTANOR Conduits listed in the configuration section.
	///</summary>
	public class CommunicationComponentCollection : System.Collections.Generic.List<CommunicationComponent>
	{
	}

	/// <summary>
	/// This class is used to store the configuration properties of a component. 
	/// </summary>
	public class CaltanorProperties
	{

		#region Class Members

		/// <summary>
		/// Holds the settings read from XML. Lookups go to the table named Property, using its Name
		/// and Value columns.
		/// </summary>
		private System.Data.DataSet dsProperties;

		/// <summary>
		/// Only these names are cached; any other name is looked up in the table on every read. For
		/// example, the first read of Timeout searches the table and fills slot 0, and later reads
		/// return that string until SetXml or a write replaces it.
		/// </summary>
		private static string[] cacheKeys = { "Timeout",
											  "Retries",
											  "Addressing",
											  "Station",
											  "OptimumPayload",
											  "Maximum",
											  "CustomPayload" };

		private string[] cacheValues = new string[CaltanorProperties.cacheKeys.Length];
		private bool[] cacheValuesGood = new bool[CaltanorProperties.cacheKeys.Length];

		#endregion

		#region Constructor

		public CaltanorProperties()
		{
			dsProperties = new System.Data.DataSet();
		}

		#endregion

		#region Class Methods

		/// <summary>
		/// Replaces all settings. The cache flags are cleared first so no value from the previous
		/// XML is served. Unreadable XML returns false instead of throwing and leaves an empty data
		/// set.
		/// </summary>
		public bool SetXml(string s)
		{
			lock (this)
			{
				try
				{
					cacheValuesGood = new bool[CaltanorProperties.cacheKeys.Length];
					dsProperties = new System.Data.DataSet();
					System.IO.StringReader strReader = new System.IO.StringReader(s);
					dsProperties.ReadXml(strReader);
				}
				catch (Exception)
				{
					return false;
				}
				return true;
			}

		}

		public string GetXml()
		{
			string retVal;
			lock (this)
			{
				retVal = dsProperties.GetXml();
			}
			return retVal;
		}

		/// <summary>
		/// Gives an empty string both for a missing name and for an empty value. Every access takes
		/// the instance lock.
		/// </summary>
		public string this[string key]
		{
			get
			{
				string val;
				lock (this)
				{
					if (GetValue(key, out val))
					{
						return val;
					}
					else
					{
						return string.Empty;
					}
				}
			}
			set
			{
				lock (this)
				{
					this.SetValue(key, value);
				}
			}

		}

		private bool GetValue(string propertyName, out string propertyValue)
		{
			// No table means SetXml has not loaded usable XML, so every read yields an empty
			// string.
			if (dsProperties.Tables.Count == 0)
			{
				propertyValue = "";
				return false;
			}
			int index;
			// On a cache miss, index is the slot to fill if the name is cacheable, and -1
			// otherwise.
			if (GetFromCache(propertyName, out propertyValue, out index))
				return true;
			System.Data.DataView dv = new System.Data.DataView(dsProperties.Tables["Property"]);
			// Find searches the sort column, so Sort must be set to Name before the lookup.
			dv.Sort = "Name";
			int rowIndex = dv.Find(propertyName);
			if (rowIndex == -1)
			{
				propertyValue = "";
				return false;
			}
			else
			{
				propertyValue = dv[rowIndex]["Value"].ToString();
				if (index != -1)
				{
					cacheValues[index] = propertyValue;
					cacheValuesGood[index] = true;
				}
				return true;
			}
		}

		private bool SetValue(string propertyName, string propertyValue)
		{
			// Until SetXml has loaded a table, writes are dropped, the cache is left untouched,
			// and false is returned.
			if (dsProperties.Tables.Count == 0)
				return false;
			// The cache is updated before the table, so the next read of a cached name returns the
			// new value without a table lookup.
			PutInCache(propertyName, propertyValue);
			System.Data.DataView dv = new System.Data.DataView(dsProperties.Tables["Property"]);
			dv.Sort = "Name";
			int rowIndex = dv.Find(propertyName);
			if (rowIndex != -1)
			{
				dv[rowIndex]["Value"] = propertyValue;
			}
			else
			{
				// An unknown name is appended as a new row, so GetXml includes it from then on.
				System.Data.DataTable dt = dsProperties.Tables["Property"];
				System.Data.DataRow dr = dt.NewRow();
				dr["Name"] = propertyName;
				dr["Value"] = propertyValue;
				dt.Rows.Add(dr);
			}
			return true;
		}

		/// <summary>
        /// Stores value for caching read before change
        /// </summary>
		private void PutInCache(string propertyName, string propertyValue)
		{
			for (int i = 0; i < cacheKeys.Length; i++)
			{
				if (cacheKeys[i].Equals(propertyName))
				{
					cacheValues[i] = propertyValue;
					cacheValuesGood[i] = true;
				}
			}
		}

        /// <summary>
        /// Reads a cached value; when the key is cacheable but not yet cached, returns its cache index
        /// </summary>
		private bool GetFromCache(string propertyName, out string propertyValue, out int index)
		{
			index = -1;
			for (int i = 0; i < cacheKeys.Length; i++)
			{
				if (cacheKeys[i].Equals(propertyName))
				{
					if (cacheValuesGood[i])
					{
						propertyValue = cacheValues[i];
						return true;
					}
					else
						index = i;

				}
			}
			propertyValue = "";
			return false;
		}

        /// <summary>
        /// Write the schema to the console
        /// </summary>
		private void WriteSchemaWithStringWriter()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.IO.StringWriter stringWriter = new System.IO.StringWriter(sb);
			
			dsProperties.WriteXmlSchema(stringWriter);

			Console.WriteLine(stringWriter.ToString());
		}
        /// <summary>
        /// Write the data to the console
        /// </summary>
        private void WriteDataWithStringWriter()
		{
			if (dsProperties == null)
			{
				return;
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.IO.StringWriter stringWriter = new System.IO.StringWriter(sb);
			
			dsProperties.WriteXml(stringWriter, System.Data.XmlWriteMode.WriteSchema);

			Console.WriteLine(stringWriter.ToString());
		}
        #endregion
	}

}
