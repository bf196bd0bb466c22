using System.IO;
using System.Xml.Schema;
using System.Xml;


namespace caltanor.communication.foundation
{
	public class ValidateCaltanorPropertiesSchema
	{
        public ValidateCaltanorPropertiesSchema() 
        {
		}
		/// <summary>
		/// Accepts a PropertyList root holding zero or more Property elements, each with Name then
		/// Value as strings, in no namespace.
		/// </summary>
		string schema= "<xsd:schema "
			+ "\txmlns:xsd='http://www.w3.org/2001/XMLSchema'"
			+ "\txmlns=''"
			+ "\telementFormDefault='qualified'>"
			+ "\t<xsd:element name='PropertyList' type='PropertyListType' />"
			+ "\t<xsd:complexType name='PropertyListType'>"
			+ "\t\t<xsd:sequence minOccurs='0' maxOccurs='unbounded'>"
			+ "\t\t\t<xsd:element name='Property' type='PropertyType' />"
			+ "\t\t</xsd:sequence>"
			+ "\t</xsd:complexType>"
			+ "\t<xsd:complexType name='PropertyType'>"
			+ "\t\t<xsd:sequence>"
			+ "\t\t\t<xsd:element name='Name' type='xsd:string' />"
			+ "\t\t\t<xsd:element name='Value' type='xsd:string' />"
			+ "\t\t</xsd:sequence>"
			+ "\t</xsd:complexType></xsd:schema>";
		
		
		/// <summary>
		/// Shared by Validate and the callback, so one instance can validate only one string at a
		/// time.
		/// </summary>
		bool m_success;
		
		public bool Validate(string xmlString)
		{

			m_success=true;
			try
			{
				StringReader sr=new StringReader(schema);
				XmlTextReader sxr=new XmlTextReader(sr);
				XmlSchemaCollection sc=new XmlSchemaCollection();

				sc.Add("",sxr);

				StringReader s=new StringReader(xmlString);
				XmlTextReader xtr=new XmlTextReader(s);
				// The resolver fetches nothing, so external DTDs and entities are not fetched. (Mono's
				// validating reader finds no schema when the resolver is null.)
				xtr.XmlResolver=new NoFetchResolver();
				XmlValidatingReader vr=null;

				// Create the XML Validating reader using the XmlTextReader.
				vr = new XmlValidatingReader(xtr);
				vr.XmlResolver=new NoFetchResolver();
				// Add the schemas to the validating reader.
				vr.Schemas.Add(sc);

				// Add the event handler.
				vr.ValidationEventHandler+= new ValidationEventHandler(ValidationCallBack);
				// Read the stream.
				try
				{
					// Validation happens only while reading to the end. A schema violation reaches
					// the callback and malformed XML throws; either way the result is false.
					do{}while(vr.Read() );
				} 
				catch{
					m_success=false;
				}
			}
			catch{
				m_success=false;
			}


			return m_success;
		}

		private class NoFetchResolver : XmlResolver
		{
			public override System.Net.ICredentials Credentials
			{
				set { }
			}

			public override object GetEntity(System.Uri absoluteUri, string role, System.Type ofObjectToReturn)
			{
				return null;
			}
		}

		// Validation error handler.
		private void ValidationCallBack(object sender, ValidationEventArgs args)
		{
			m_success=false;
		}
	}
	
}
