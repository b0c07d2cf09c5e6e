// Stand-in for the runtime of the Liquid XML data binding tool (namespace LiquidTechnologies.Runtime.Net35),
// which no package registry serves. It holds only the members that the generated classes of parts 005
// and 006 and the Core adapters call. Register stands in for the runtime's licence check: it cannot
// verify a licence key, so it refuses every key, and no generated object can be created behind it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace LiquidTechnologies.Runtime.Net35
{
	public class LtException : Exception
	{
		public LtException(string message) : base(message) { }
	}

	public class LtInvalidStateException : LtException
	{
		public LtInvalidStateException(string message) : base(message) { }
	}

	public class LtInvalidValueException : LtException
	{
		public LtInvalidValueException(string message) : base(message) { }
	}

	public enum SchemaType { XSD }

	public class XmlSerializationContext
	{
		public static readonly XmlSerializationContext Default = new XmlSerializationContext();
		public SchemaType SchemaType { get; set; }
		/// <summary>Prefix to namespace URI, declared on the root element in the order added.</summary>
		public OrderedDictionary<string, string> NamespaceAliases { get; } = new OrderedDictionary<string, string>();
	}

	public interface XmlObjectInterface
	{
		object Clone();
	}

	public interface INillable
	{
		bool IsNil { get; set; }
	}

	public static class Conversions
	{
		public enum ConversionType { None, Anonymous, @string, String, @long, @bool, XmlDateTime }

		public static string stringFromString(string value, WhitespaceUtils.WhitespaceRule rule)
		{
			return rule == WhitespaceUtils.WhitespaceRule.Collapse ? WhitespaceUtils.Collapse(value) : value;
		}
	}

	public static class WhitespaceUtils
	{
		public enum WhitespaceRule { Preserve, Replace, Collapse }

		public static string Preserve(string value)
		{
			return value;
		}

		public static string Collapse(string value)
		{
			return value == null ? null : string.Join(" ", value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
		}
	}

	public class PrimitiveRestrictions { }

	/// <summary>A date kept with the XML Schema type it is written as (date or gYearMonth).</summary>
	public class XmlDateTime : ICloneable
	{
		public enum DateType { DateTime, Date, gYearMonth }

		private DateTime _value;
		public DateType Type { get; private set; }

		public XmlDateTime(DateType type)
		{
			Type = type;
		}

		public XmlDateTime(int year, int month, int day)
		{
			_value = new DateTime(year, month, day);
			Type = DateType.Date;
		}

		public void SetDateTime(XmlDateTime value, DateType type)
		{
			_value = value._value;
			Type = type;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public override string ToString()
		{
			return _value.ToString(Type == DateType.gYearMonth ? "yyyy-MM" : Type == DateType.Date ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
		}

		internal static XmlDateTime Parse(string text, DateType type)
		{
			var parsed = DateTime.Parse(text.Length == 7 ? text + "-01" : text, CultureInfo.InvariantCulture);
			var result = new XmlDateTime(type);
			result._value = parsed;
			return result;
		}
	}

	public class XmlCollection<T> : List<T> where T : XmlObjectBase, new()
	{
		public XmlCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement) { }
	}

	public class XmlAbstractCollection<T> : List<T> where T : XmlObjectInterface
	{
		public XmlAbstractCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod) { }
	}

	public class XmlEnumCollection<T> : List<T>
	{
		public XmlEnumCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod) { }
	}

	public class XmlTypeCollection<T> : List<T>
	{
		public XmlTypeCollection(string elementName, string targetNamespace, Conversions.ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues) { }
	}

	/// <summary>Describes one element or attribute of a generated class, read by ToXml and FromXmlElement.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public abstract class ElementInfoAttribute : Attribute
	{
		public string Name;
		public string Namespace;
		public string IsValidProperty;
		public string IsNilProperty;
		public Conversions.ConversionType Conversion;
		public Type EnumClass;
		public string FromStringMethod;
		public string ToStringMethod;
		public Type ClassType;
		public string[] Facets;
		public bool IsAttribute;
	}

	public class ElementInfoSeqPrimMndAttribute : ElementInfoAttribute
	{
		public ElementInfoSeqPrimMndAttribute(string name, string ns, string unused, Conversions.ConversionType conversion, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, params string[] facets)
		{
			Name = name; Namespace = ns; Conversion = conversion; Facets = facets;
		}
	}

	public class ElementInfoSeqPrimOptAttribute : ElementInfoAttribute
	{
		public ElementInfoSeqPrimOptAttribute(string name, string ns, string isValidProperty, string isNilProperty, Conversions.ConversionType conversion, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, params string[] facets)
		{
			Name = name; Namespace = ns; IsValidProperty = isValidProperty; IsNilProperty = isNilProperty; Conversion = conversion; Facets = facets;
		}
	}

	public class ElementInfoSeqEnumMndAttribute : ElementInfoAttribute
	{
		public ElementInfoSeqEnumMndAttribute(string name, string ns, string unused, Type enumClass, string fromStringMethod, string toStringMethod)
		{
			Name = name; Namespace = ns; EnumClass = enumClass; FromStringMethod = fromStringMethod; ToStringMethod = toStringMethod;
		}
	}

	public class ElementInfoSeqClsMndAttribute : ElementInfoAttribute
	{
		public ElementInfoSeqClsMndAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type classType, bool isPseudoElement)
		{
			Name = name; Namespace = ns; ClassType = classType;
		}
	}

	public class ElementInfoSeqClsOptAttribute : ElementInfoAttribute
	{
		public ElementInfoSeqClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type classType)
		{
			Name = name; Namespace = ns; ClassType = classType;
		}
	}

	public class AttributeInfoPrimitiveAttribute : ElementInfoAttribute
	{
		public AttributeInfoPrimitiveAttribute(string name, string ns, Conversions.ConversionType conversion, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, string primitiveRestrictions, params string[] facets)
		{
			Name = name; Namespace = ns; Conversion = conversion; Facets = facets; IsAttribute = true;
		}
	}

	/// <summary>Marks a collection of attributes from other namespaces; it carries no value of its own.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeInfoAnyAttribute : Attribute
	{
		public AttributeInfoAnyAttribute(string name, string ns, string namespaces, string processContents, string unused) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class XmlObjectInfoAttribute : Attribute
	{
		public XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType groupType, XmlObjectBase.XmlElementType elementType, string name, string ns, bool a, bool b, Conversions.ConversionType conversion, string format, bool c) { }
	}

	public abstract class XmlObjectBase : XmlObjectInterface
	{
		public enum XmlElementType { Element, Local }
		public enum XmlElementGroupType { None, Sequence }

		private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
		protected string _elementName;

		protected abstract void Init();
		public abstract object Clone();
		public abstract XmlObjectBase GetBase();
		public abstract string Namespace { get; }
		protected abstract string TargetNamespace { get; }

		/// <summary>The licence check of the runtime. This stand-in can verify no key, so it refuses them all.</summary>
		public static void Register(string licensee, string schemaName, string licenseKey)
		{
			throw new LtException("The XML data binding runtime stand-in cannot verify the licence of " + licensee + " for " + schemaName + ", so it refuses it.");
		}

		public static XmlDocument LoadXmlDocument(string xmlIn, XmlSerializationContext context)
		{
			var doc = new XmlDocument();
			doc.LoadXml(xmlIn);
			return doc;
		}

		public static XmlDocument LoadXmlDocument(Stream stream, XmlSerializationContext context)
		{
			var doc = new XmlDocument();
			doc.Load(stream);
			return doc;
		}

		protected void SetElementName(XmlObjectBase child, string elementName)
		{
			child._elementName = elementName;
		}

		protected void Throw_IfPropertyIsNull(object value, string propertyName)
		{
			if (value == null)
			{
				throw new LtInvalidValueException("The property " + propertyName + " is mandatory and may not be null");
			}
		}

		/// <summary>
		/// Checks a value against the facets of the index-th element of the class: facet 2 is the
		/// maximum length, facet 3 the minimum value and facet 8 the total number of digits; "-1" or "" is unset.
		/// </summary>
		protected void CheckElementRestriction(int index, object value)
		{
			var facets = Members(GetType()).Where(m => !m.Info.IsAttribute).ElementAt(index).Info.Facets;
			if (facets == null || value == null)
			{
				return;
			}
			string text = Convert.ToString(value, CultureInfo.InvariantCulture);
			int maxLength = facets[2] == "" ? -1 : int.Parse(facets[2]);
			int totalDigits = facets[8] == "" ? -1 : int.Parse(facets[8]);
			if ((maxLength >= 0 && text.Length > maxLength)
				|| (facets[3] != "" && value is long && (long)value < long.Parse(facets[3]))
				|| (totalDigits >= 0 && text.TrimStart('-').Length > totalDigits))
			{
				throw new LtInvalidValueException("The value '" + text + "' breaks the restrictions of element " + index + " of " + _elementName);
			}
		}

		/// <summary>
		/// Writes the object as an XML document: a declaration line, then the root element with prefix AA
		/// for its namespace and the context's namespace aliases, attributes, then child elements in sequence.
		/// </summary>
		public string ToXml()
		{
			var sb = new StringBuilder("<?xml version=\"1.0\"?>\n");
			using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true, NewLineChars = "\n" }))
			{
				Write(writer, true);
			}
			return sb.ToString();
		}

		private void Write(XmlWriter writer, bool isRoot)
		{
			writer.WriteStartElement(Namespace == "" ? "" : "AA", _elementName, Namespace);
			if (isRoot)
			{
				if (Namespace != "")
				{
					writer.WriteAttributeString("xmlns", "AA", null, Namespace);
				}
				foreach (var alias in XmlSerializationContext.Default.NamespaceAliases)
				{
					writer.WriteAttributeString("xmlns", alias.Key, null, alias.Value);
				}
			}
			foreach (var member in Members(GetType()).OrderBy(m => !m.Info.IsAttribute))
			{
				var info = member.Info;
				if (info.IsValidProperty != null && !(bool)GetType().GetProperty(info.IsValidProperty).GetValue(this))
				{
					continue;
				}
				object value = member.Property.GetValue(this);
				if (info.IsAttribute)
				{
					writer.WriteAttributeString(info.Name, info.Namespace, (string)value);
				}
				else if (info.ClassType != null)
				{
					if (value is INillable && ((INillable)value).IsNil)
					{
						WriteNil(writer, info);
					}
					else if (value != null)
					{
						((XmlObjectBase)value).Write(writer, false);
					}
				}
				else if (info.IsNilProperty != null && (bool)GetType().GetProperty(info.IsNilProperty).GetValue(this))
				{
					WriteNil(writer, info);
				}
				else
				{
					writer.WriteElementString(info.Namespace == "" ? "" : "AA", info.Name, info.Namespace, ToText(info, value));
				}
			}
			writer.WriteEndElement();
		}

		private static void WriteNil(XmlWriter writer, ElementInfoAttribute info)
		{
			writer.WriteStartElement(info.Namespace == "" ? "" : "AA", info.Name, info.Namespace);
			writer.WriteAttributeString("nil", XsiNamespace, "true");
			writer.WriteEndElement();
		}

		private static string ToText(ElementInfoAttribute info, object value)
		{
			if (info.EnumClass != null)
			{
				return (string)info.EnumClass.GetMethod(info.ToStringMethod).Invoke(null, new[] { value });
			}
			if (value is bool)
			{
				return (bool)value ? "true" : "false";
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Fills the object from an element, attributes and child elements by their local names.</summary>
		public void FromXmlElement(XmlElement element, XmlSerializationContext context)
		{
			foreach (var member in Members(GetType()))
			{
				var info = member.Info;
				if (info.IsAttribute)
				{
					if (element.HasAttribute(info.Name))
					{
						member.Property.SetValue(this, element.GetAttribute(info.Name));
					}
					continue;
				}
				var child = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == info.Name);
				if (child == null)
				{
					continue;
				}
				object value;
				if (info.ClassType != null)
				{
					var obj = (XmlObjectBase)Activator.CreateInstance(info.ClassType, info.Name);
					obj.FromXmlElement(child, context);
					value = obj;
				}
				else if (info.EnumClass != null)
				{
					value = info.EnumClass.GetMethod(info.FromStringMethod).Invoke(null, new object[] { child.InnerText });
				}
				else if (member.Property.PropertyType == typeof(XmlDateTime))
				{
					value = XmlDateTime.Parse(child.InnerText.Trim(), XmlDateTime.DateType.Date);
				}
				else
				{
					value = Convert.ChangeType(child.InnerText, member.Property.PropertyType, CultureInfo.InvariantCulture);
				}
				member.Property.SetValue(this, value);
			}
		}

		private static IEnumerable<(PropertyInfo Property, ElementInfoAttribute Info)> Members(Type type)
		{
			return type.GetProperties()
				.Select(p => (Property: p, Info: p.GetCustomAttribute<ElementInfoAttribute>()))
				.Where(m => m.Info != null)
				.OrderBy(m => m.Property.MetadataToken);
		}
	}

	public abstract class XmlGeneratedClass : XmlObjectBase { }

	/// <summary>The attributes of an element that its schema lets come from other namespaces.</summary>
	public class AttributeCol : XmlObjectBase
	{
		private readonly string _namespace;

		public AttributeCol(string elementName, string ns, string targetNamespace)
		{
			_elementName = elementName;
			_namespace = targetNamespace;
		}

		protected override void Init() { }
		public override object Clone() { return MemberwiseClone(); }
		public override XmlObjectBase GetBase() { return this; }
		public override string Namespace { get { return _namespace; } }
		protected override string TargetNamespace { get { return _namespace; } }
	}

	/// <summary>Picks the generated class that loads an element.</summary>
	public static class ClassFactoryHelper
	{
		private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

		public static string GetElementType(XmlElement element)
		{
			string type = element.GetAttribute("type", XsiNamespace);
			return type.Contains(':') ? type.Substring(type.IndexOf(':') + 1) : type;
		}

		public static string GetElementTypeNamespaceUri(XmlElement element)
		{
			string type = element.GetAttribute("type", XsiNamespace);
			return element.GetNamespaceOfPrefix(type.Contains(':') ? type.Substring(0, type.IndexOf(':')) : "");
		}

		public static XmlObjectBase CreateObject(Dictionary<string, Dictionary<string, Type>> nsMap, string elementName, string elementNamespace, XmlSerializationContext context)
		{
			Dictionary<string, Type> types;
			Type type;
			if (!nsMap.TryGetValue(elementNamespace, out types) || !types.TryGetValue(elementName, out type))
			{
				return null;
			}
			return (XmlObjectBase)Activator.CreateInstance(type, elementName);
		}
	}
}
