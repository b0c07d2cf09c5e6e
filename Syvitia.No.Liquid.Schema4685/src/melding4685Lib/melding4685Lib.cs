/*
 * Turns XML text, files, streams or elements into the matching generated object. It looks up the
 * element's name and namespace in a static table, then lets that object read its own content from
 * the element. Every string, file and stream overload ends in FromXmlElement, and the one-argument
 * forms pass XmlSerializationContext.Default. Registration runs its setup once through a static
 * field initializer, and the generated classes touch that field in Init. The generic collection
 * classes and XmlCommonBase only forward to their runtime base classes.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using LiquidTechnologies.Runtime.Net35;

namespace Syvitia.No.Liquid.Schema4685.melding4685Lib
{
public static class ClassFactory
{
	/// <summary>
	/// Maps a namespace URI to a table from local names to the classes built for them. It is filled
	/// once by the static constructor and only read afterwards.
	/// </summary>
	private static Dictionary<string, Dictionary<string, Type>>	_nsMap = null;
	static ClassFactory()
	{
		_nsMap	= new Dictionary<string, Dictionary<string, Type>>();

		// Create maps for namespaces
		Dictionary<string, Type> NSMap_urn_eff_acp_fo_a06a07avstemming_a06bestillingavstemming	= new Dictionary<string, Type>();
		NSMap_urn_eff_acp_fo_a06a07avstemming_a06bestillingavstemming.Add("bestilling_Nillable", typeof(tns.Bestilling_Nillable));
		NSMap_urn_eff_acp_fo_a06a07avstemming_a06bestillingavstemming.Add("melding", typeof(tns.Melding));
		NSMap_urn_eff_acp_fo_a06a07avstemming_a06bestillingavstemming.Add("OensketInformasjon", typeof(tns.OensketInformasjon));
	
		// The key must equal the namespace the generated classes declare; otherwise no lookup
		// succeeds and FromXmlElement throws.
		_nsMap.Add(@"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", NSMap_urn_eff_acp_fo_a06a07avstemming_a06bestillingavstemming);
	}

	/// <summary>
	/// Converts the XML in string into object form.
	/// </summary>
	public static XmlObjectBase FromXml(string xmlIn)
	{
		return FromXml(xmlIn, XmlSerializationContext.Default);
	}
	
	public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context)
	{
		return FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).DocumentElement, context);
	}

	/// <summary>
	/// Converts the XML file into object form.
	/// </summary>
	public static XmlObjectBase FromXmlFile(string FileName)
	{
		return FromXmlFile(FileName, XmlSerializationContext.Default);
	}
	
	public static XmlObjectBase FromXmlFile(string FileName, XmlSerializationContext context)
	{
		// The document is fully loaded inside the using block, so the file is closed before the
		// object is returned. FileShare.Read lets other readers open the file at the same time.
		using (Stream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
		{
			return FromXmlStream(fs, context);
		}
	}

	/// <summary>
	/// Converts the XML stream into object form.
	/// </summary>
	public static XmlObjectBase FromXmlStream(Stream stream)
	{
		return FromXmlStream(stream, XmlSerializationContext.Default);
	}
	
	public static XmlObjectBase FromXmlStream(Stream stream, XmlSerializationContext context)
	{
		return FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).DocumentElement, context);
	}

	/// <summary>
	/// Converts the XML element into object form.
	/// </summary>
	public static XmlObjectBase FromXmlElement(XmlElement xmlParent)
	{
		return FromXmlElement(xmlParent, XmlSerializationContext.Default);
	}
	
	public static XmlObjectBase FromXmlElement(XmlElement xmlParent, XmlSerializationContext context)
	{
		string sElementType;
		string sElementTypeNsUri;
		
		// An empty type name from the helper means the element is looked up by its own local name
		// and namespace. For example, a root melding element in the map's namespace resolves under
		// key "melding".
		if (ClassFactoryHelper.GetElementType(xmlParent) == "")
		{
			sElementType = xmlParent.LocalName;
			sElementTypeNsUri = xmlParent.NamespaceURI;
		}
		else
		{
			sElementType = ClassFactoryHelper.GetElementType(xmlParent);
			sElementTypeNsUri = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
		}
		
		// A null result means no class is registered for that name and namespace, and this is
		// reported as an LtException.
		XmlObjectBase ret = ClassFactoryHelper.CreateObject(_nsMap, sElementType, sElementTypeNsUri, context);
		if (ret == null)
		{
			throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", sElementType, sElementTypeNsUri));
		}
		// The new object then fills its own fields from the element and its children.
		ret.FromXmlElement(xmlParent, context);
		
		return ret;
	}	
}

public class Enumerations
{
	public Enumerations() {}
}

class Registration
{
	/// <summary>
	/// Runs once, when the type is first initialized, and returns 1 so that it can serve as the
	/// initializer of iRegistrationIndicator.
	/// </summary>
	private static int RegisterLicense()
	{
XmlObjectBase.Register("Example Licensee (1 * Developer Bundle)", "melding-4685.xsd", "LICENSE-KEY-PLACEHOLDER");
// The schema type and the xs and skatt prefixes are set on the context returned by Default, which
// the one-argument overloads pass along.
XmlSerializationContext ctx_0 = XmlSerializationContext.Default;
ctx_0.SchemaType = SchemaType.XSD;
ctx_0.NamespaceAliases.Add("xs", @"http://www.w3.org/2001/XMLSchema-instance");
ctx_0.NamespaceAliases.Add("skatt", @"http://www.skatteetaten.no/xsd");
return 0x00000001;
	}
	/// <summary>
	/// Generated classes assign 0 here in Init. Any access to this static field makes the runtime
	/// run its initializer, and so RegisterLicense, first.
	/// </summary>
	public static int iRegistrationIndicator = RegisterLicense();
}

public class XmlObjectCollection<T> : XmlCollection<T> where T:XmlObjectBase, new()
{
	public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement)
		: base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
	{
	}
}

public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T: XmlObjectInterface
{
	public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod)
		: base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
	{
	}
}

public class XmlEnumTypeCollection<T> : XmlEnumCollection<T>
{
	public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod) : base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
	{
	}
}

public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
{
	public XmlSimpleTypeCollection(string elementName, string targetNamespace, Conversions.ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues) : base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
	{
	}
}

/// <summary>
/// Common base of the generated element classes in the tns namespace.
/// </summary>
public abstract class XmlCommonBase : XmlGeneratedClass
{
	protected XmlCommonBase()
	{
	}
}

} // End of namespace
