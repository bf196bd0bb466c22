using System;
using System.IO;
using System.Xml;
using caltanor.communication.foundation;
using Xunit;

public class ConfigurationSectionTests
{
	private static CaltanorCommunicationComponentsConfiguration Read(string strSection)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(strSection);
		// The handler reads only the section node, so the parent and context may be null.
		return (CaltanorCommunicationComponentsConfiguration)new CaltanorConfigurationHandler().Create(null, null, doc.DocumentElement);
	}

	[Fact]
	public void ReadsBothFlagsAndTheComponents()
	{
		CaltanorCommunicationComponentsConfiguration config = Read("<CaltanorConfiguration loadComponents='false' loadPlugins='true'><Components><Component assemblyName='A'/><Component assemblyName='B'/></Components></CaltanorConfiguration>");
		Assert.False(config.LoadComponents);
		Assert.True(config.LoadPlugins);
		Assert.Equal(new[] { "A", "B" }, config.Components.ConvertAll(c => c.AssemblyName).ToArray());
	}

	[Fact]
	public void AFlagThatDoesNotParseIsTrue()
	{
		// A value that is not a boolean counts as true, for either flag.
		Assert.True(Read("<CaltanorConfiguration loadComponents='false' loadPlugins='yes'/>").LoadPlugins);
		Assert.True(Read("<CaltanorConfiguration loadComponents='yes' loadPlugins='false'/>").LoadComponents);
	}

	[Fact]
	public void AComponentWithoutAssemblyNameIsSkipped()
	{
		// A component without assemblyName is dropped, not kept with an empty name.
		CaltanorCommunicationComponentsConfiguration config = Read("<CaltanorConfiguration><Components><Component/><Component assemblyName='B'/></Components></CaltanorConfiguration>");
		Assert.Single(config.Components);
		Assert.Equal("B", config.Components[0].AssemblyName);
	}

	[Fact]
	public void AMissingSectionGivesNoComponentsAndBothFlagsFalse()
	{
		string strConfig = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
		File.WriteAllText(strConfig, "<configuration/>");
		// The configuration file is fixed per AppDomain, so a file without the section needs its
		// own domain.
		AppDomainSetup setup = new AppDomainSetup();
		setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
		setup.ConfigurationFile = strConfig;
		AppDomain domain = AppDomain.CreateDomain("NoSection", null, setup);
		try
		{
			domain.DoCallBack(ReadConfigInDomain);
			// The result crosses back as a string set with SetData. Without a section both flags
			// are false, unlike the true given for an unparseable value.
			Assert.Equal("0 False False", domain.GetData("result"));
		}
		finally
		{
			AppDomain.Unload(domain);
			File.Delete(strConfig);
		}
	}

	private static void ReadConfigInDomain()
	{
		CaltanorCommunicationComponentsConfiguration config = CaltanorCommunicationComponentsConfiguration.GetConfig;
		AppDomain.CurrentDomain.SetData("result", config.Components.Count + " " + config.LoadComponents + " " + config.LoadPlugins);
	}

	[Fact]
	public void DiscoveryOfATypeThatIsNotAnInterfaceIsEmpty()
	{
		// A type that is not an interface gives an empty list on both routes.
		Assert.Empty(CaltanorDiscovery.GetAvailableComponentTypes(typeof(string)));
		Assert.Empty(CaltanorDiscovery.GetAvailableComponentTypesForISDK_COM(typeof(string)));
	}
}

public class CaltanorPropertiesTests
{
	private const string XML = "<PropertyList><Property><Name>Timeout</Name><Value>100</Value></Property><Property><Name>Port</Name><Value>COM1</Value></Property></PropertyList>";

	[Fact]
	public void AValueIsReadBack()
	{
		CaltanorProperties properties = new CaltanorProperties();
		Assert.True(properties.SetXml(XML));
		Assert.Equal("COM1", properties["Port"]);
		Assert.Equal("100", properties["Timeout"]);
		// A missing name gives the empty string, not null.
		Assert.Equal("", properties["Missing"]);
	}

	[Fact]
	public void ACachedNameGivesTheValueWrittenLast()
	{
		CaltanorProperties properties = new CaltanorProperties();
		properties.SetXml(XML);
		Assert.Equal("100", properties["Timeout"]);
		// A write goes both to the cached value and into the XML.
		properties["Timeout"] = "250";
		Assert.Equal("250", properties["Timeout"]);
		Assert.Contains("<Value>250</Value>", properties.GetXml());
		// Setting the XML again drops the written value, and the name reads from the new XML.
		properties.SetXml(XML);
		Assert.Equal("100", properties["Timeout"]);
	}

	[Fact]
	public void AnUnknownNameIsAppended()
	{
		CaltanorProperties properties = new CaltanorProperties();
		properties.SetXml(XML);
		// An unknown name is appended as a new property, and the result still passes the schema.
		properties["Station"] = "7";
		Assert.Equal("7", properties["Station"]);
		Assert.Contains("<Name>Station</Name>", properties.GetXml());
		Assert.True(new ValidateCaltanorPropertiesSchema().Validate(properties.GetXml()));
	}

	[Fact]
	public void UnreadableXmlIsRefusedAndWritesBeforeSetXmlAreDropped()
	{
		CaltanorProperties properties = new CaltanorProperties();
		properties["Timeout"] = "5";
		// Before any successful SetXml a write is dropped, and a failed SetXml leaves it that way.
		Assert.Equal("", properties["Timeout"]);
		Assert.False(properties.SetXml("<PropertyList><Property>"));
		properties["Timeout"] = "5";
		Assert.Equal("", properties["Timeout"]);
	}
}

public class ValidateCaltanorPropertiesSchemaTests
{
	[Fact]
	public void AGoodListIsValid()
	{
		Assert.True(new ValidateCaltanorPropertiesSchema().Validate("<PropertyList><Property><Name>A</Name><Value>1</Value></Property></PropertyList>"));
	}

	[Fact]
	public void AWrongElementOrMalformedXmlIsNot()
	{
		ValidateCaltanorPropertiesSchema validator = new ValidateCaltanorPropertiesSchema();
		// Name must come before Value, and an unknown element fails.
		Assert.False(validator.Validate("<PropertyList><Property><Value>1</Value><Name>A</Name></Property></PropertyList>"));
		Assert.False(validator.Validate("<PropertyList><Setting/></PropertyList>"));
		// Malformed XML answers false and does not throw.
		Assert.False(validator.Validate("<PropertyList><Property>"));
	}
}

public class EventArgsTests
{
	[Fact]
	public void ADisconnectReasonHasItsText()
	{
		foreach (LineDisconnectMode mode in Enum.GetValues(typeof(LineDisconnectMode)))
		{
			// Every disconnect mode must have a text. The message names the mode that lacks one.
			Assert.False(string.IsNullOrEmpty(new DisconnectedEventArgs(mode).ToString()), mode.ToString());
		}
		Assert.Equal("The remote station is busy.", new DisconnectedEventArgs(LineDisconnectMode.Busy).ToString());
		Assert.Equal("The line is unavailable.", new DisconnectedEventArgs().ToString());
	}

	[Fact]
	public void TheDiagnosticText()
	{
		// The order is level, the two numbers, then the message, joined by " - ".
		Assert.Equal("Off - 5 - 2 - busy", new DiagnosticEventArgs("busy", 5, 2, DiagLevel.Off).ToString());
		// The three-argument form prefixes the message with its source and a colon.
		Assert.Equal("Port: timeout", new DiagnosticEventArgs("Port", 2, "timeout").Message);
	}
}
