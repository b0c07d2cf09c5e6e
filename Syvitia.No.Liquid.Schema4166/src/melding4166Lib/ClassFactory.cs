/*
 * Maps XML elements onto a small tree of schema-bound classes and builds that tree from a string,
 * a file, a stream or an element. Each FromXml* overload loads an XmlDocument and passes its root
 * element to FromXmlElement. FromXmlElement picks a type name and namespace, asks
 * ClassFactoryHelper.CreateObject to instantiate a class from the static _nsMap registry, and then
 * lets that object read the element. Melding sits at the top and owns an InformasjonOmInnsender
 * and an InnsendtInformasjon, which in turn own Innsender_Nillable and Innsending. Each class's
 * Init writes Registration.iRegistrationIndicator, so the one-time registration and
 * default-context setup run before that object is initialised.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using LiquidTechnologies.Runtime.Net35;

namespace  Syvitia.No.Liquid.Schema4166.melding4166Lib
{
  public static class ClassFactory
  {
		/// <summary>
		/// Delegates with the shared XmlSerializationContext.Default; every one-argument overload
		/// below follows the same pattern.
		/// </summary>
		public static XmlObjectBase FromXml( string xmlIn )
		{
			return FromXml( xmlIn, XmlSerializationContext.Default );
		}
		
		public static XmlObjectBase FromXml( string xmlIn, XmlSerializationContext context )
		{
			// Only DocumentElement is passed on, so the object tree is built from the root element
			// down.
			XmlDocument doc = XmlObjectBase.LoadXmlDocument( xmlIn, context );

			return FromXmlElement( doc.DocumentElement, context );
		}

		public static XmlObjectBase FromXmlFile( string FileName )
		{
			return FromXmlFile( FileName, XmlSerializationContext.Default );
		}
		
		public static XmlObjectBase FromXmlFile( string FileName, XmlSerializationContext context )
		{
			// FileShare.Read lets other readers open the file at the same time. The using block
			// closes the stream when FromXmlStream returns or throws, so the whole document has to
			// be read inside that call.
			using( Stream stream = new FileStream( FileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
				return FromXmlStream( stream, context );
		}

		public static XmlObjectBase FromXmlStream( Stream stream )
		{
			return FromXmlStream( stream, XmlSerializationContext.Default );
		}
		
		public static XmlObjectBase FromXmlStream( Stream stream, XmlSerializationContext context )
		{
			XmlDocument doc = XmlObjectBase.LoadXmlDocument( stream, context );

			return FromXmlElement( doc.DocumentElement, context );
		}

		public static XmlObjectBase FromXmlElement( XmlElement xmlParent )
		{
			return FromXmlElement( xmlParent, XmlSerializationContext.Default );
		}
		
		/// <summary>
		/// Central entry point that every other overload reaches. It resolves a class for the
		/// element, creates it and has it load itself, and it throws rather than returning null
		/// when no class matches.
		/// </summary>
		public static XmlObjectBase FromXmlElement( XmlElement xmlParent, XmlSerializationContext context )
		{
			XmlObjectBase theObject = null;
			string elementName,elementNamespace;
			
			// When the helper returns an empty type name, the element's own local name and
			// namespace choose the class. Otherwise the helper's type name and namespace URI are
			// used, and the element's tag no longer matters.
			if( ClassFactoryHelper.GetElementType( xmlParent ) == "" )
			{
				elementName = xmlParent.LocalName;
				elementNamespace = xmlParent.NamespaceURI;				
			}
			else
			{
				elementName = ClassFactoryHelper.GetElementType( xmlParent );
				elementNamespace = ClassFactoryHelper.GetElementTypeNamespaceUri( xmlParent );
			}
			// The lookup goes through _nsMap by namespace and name. For example, a root <melding>
			// with no namespace gives ("melding", ""), which the registry maps to typeof(Melding).
			theObject = ClassFactoryHelper.CreateObject( _nsMap, elementName, elementNamespace , context );
			
			// A null result means no registered class was found, and the exception names both the
			// element and the namespace so the mismatch can be traced in the input.
			if( theObject == null )
				throw new LtException( string.Format( 
					"Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", 
					elementName, elementNamespace ) );
			
			theObject.FromXmlElement( xmlParent, context );		
			
			return theObject;
		}
		
		#region Component Registration
		/// <summary>
		/// Registry keyed first by namespace URI, then by element or type name. Only the empty
		/// namespace is filled, with five entries, so a new class must be added here or
		/// FromXmlElement cannot create it.
		/// </summary>
		static Dictionary<string,Dictionary<string,Type>> _nsMap;
		
		/// <summary>
		/// As a static constructor it completes the registry before any FromXml* call reads it.
		/// Dictionary.Add throws on a duplicate key, so each name can be registered only once per
		/// namespace.
		/// </summary>
		static ClassFactory()
		{
			_nsMap = new Dictionary<string, Dictionary<string, Type>>();
			Dictionary<string, Type> nsDict;
			
			nsDict = new Dictionary<string, Type>();
			nsDict.Add( "InformasjonOmInnsender", typeof(InformasjonOmInnsender) );
			nsDict.Add( "innsender_Nillable", typeof(Innsender_Nillable) );
			nsDict.Add( "Innsending", typeof(Innsending) );
			nsDict.Add( "InnsendtInformasjon", typeof(InnsendtInformasjon) );
			nsDict.Add( "melding", typeof(Melding) );
			_nsMap.Add( "", nsDict);
		}
		#endregion
	}

	public class Enumerations
	{
	}

	/// <summary>
	/// Holds one-time setup in a static field initializer. That initializer is guaranteed to have
	/// run before the field is first accessed, which is why every Init writes
	/// iRegistrationIndicator.
	/// </summary>
	class Registration
	{
		public static int iRegistrationIndicator = RegisterLicense();
		
		static int RegisterLicense()
		{
					// Registers the runtime for this schema file.
					XmlObjectBase.Register( "Jane Example (1 * Developer Bundle)", "melding-4166.xsd", "LICENSE-KEY-PLACEHOLDER" );

					// Configures the shared default context with XSD rules and prefix aliases.
					// These settings affect every caller that relies on
					// XmlSerializationContext.Default.
					XmlSerializationContext.Default.SchemaType = SchemaType.XSD ;
					XmlSerializationContext.Default.NamespaceAliases.Add( "xs", "http://www.w3.org/2001/XMLSchema-instance" );
					XmlSerializationContext.Default.NamespaceAliases.Add( "xsi", "http://www.w3.org/2001/XMLSchema-instance" );
					XmlSerializationContext.Default.NamespaceAliases.Add( "seres", "http://seres.no/xsd/forvaltningsdata" );
			return 1;
		}
	}

	/// <summary>
	/// This and the three classes after it are thin generic wrappers that pass every constructor
	/// argument unchanged to the runtime collection bases.
	/// </summary>
	public class XmlObjectCollection<T> : XmlCollection<T> where T : XmlObjectBase, new()
	{          
	  public XmlObjectCollection( string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement )
	    : base ( elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement )
	  { }       
	}
	public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T : XmlObjectInterface
	{          
	  public XmlAbstractObjectCollection( string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod)
	    : base ( elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod )
	  { }       
	}
	
	public class XmlEnumTypeCollection<T> : XmlEnumCollection<T>
	{
		public XmlEnumTypeCollection( string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod )
		  :base (  elementName, targetNamespace,  minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod )
		{   
		}
	}

	public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
	{
		public XmlSimpleTypeCollection( string elementName, string targetNamespace,Conversions.ConversionType dataType, int minOccurs, int maxOccurs, 
											string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues )
		  :base ( elementName, targetNamespace, dataType, minOccurs, maxOccurs ,
								formatOverride, wsRule, primValues ) 
		{   
		}
	}
	
	/// <summary>
	/// Shared base for the generated element classes. It is abstract with a protected constructor,
	/// so only subclasses create instances.
	/// </summary>
	public abstract class XmlCommonBase: XmlGeneratedClass
	{
		protected XmlCommonBase() {}
	}
	
	/// <summary>
	/// Element with one optional child, innsender, declared local and in the empty namespace.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Local, "InformasjonOmInnsender", "", true, false, Conversions.ConversionType.None, null, false)]
	public class InformasjonOmInnsender: XmlCommonBase
	{
		public InformasjonOmInnsender()
		{
			_elementName = "InformasjonOmInnsender";
			Init();
		}
		
		/// <summary>
		/// Lets a parent assign the tag the instance appears under, as Melding.Init does with
		/// "InformasjonOmInnsender".
		/// </summary>
		public InformasjonOmInnsender(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			// Writing the field forces Registration's initializer to have run before the object is
			// used.
			Registration.iRegistrationIndicator = 0;
			// The optional child starts out absent, whereas mandatory children in the other
			// classes are created in Init.
			m_Innsender = null;
		}
		
		/// <summary>
		/// Deep copy: the child is cloned rather than shared, so changing the copy's child leaves
		/// the original's child as it was.
		/// </summary>
		public override object Clone()
		{
			InformasjonOmInnsender obj = new InformasjonOmInnsender( _elementName );
			
			obj.m_Innsender = null;
			if( this.m_Innsender != null )
				obj.m_Innsender = (Innsender_Nillable)((XmlObjectBase)m_Innsender).Clone();
			return obj;
		}
		
		protected override string TargetNamespace { get { return ""; } }
		
		#region Element variable 'Innsender'
		protected Innsender_Nillable m_Innsender;

		[ElementInfoSeqClsOpt("innsender", "", XmlElementType.Local, typeof(Innsender_Nillable))]
		public Innsender_Nillable Innsender
		{
			get{ return m_Innsender; }
			// Null removes the optional child. Any other value first gets the tag "innsender"
			// through SetElementName, so an object built under another name takes this position's
			// tag.
			set{ if( value == null )m_Innsender = null; 
					else
					{
						SetElementName( value, "innsender" );
						m_Innsender = value; 
					}
				}
		}
		#endregion
		public override string Namespace { get { return "";} }
		public override XmlObjectBase GetBase(){ return this; } 
	}
	
	/// <summary>
	/// Nillable element holding one string. IsNil is stored separately from the value, so a nil
	/// element still keeps NorskIdentifikator, which is "" by default.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Local, "innsender", "", true, false, Conversions.ConversionType.None, null, false)]
	public class Innsender_Nillable: XmlCommonBase, INillable
	{
		public Innsender_Nillable()
		{
			_elementName = "innsender";
			Init();
		}
		
		public Innsender_Nillable(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			_isNil = false;
			m_NorskIdentifikator = "";
		}
		
		public override object Clone()
		{
			Innsender_Nillable obj = new Innsender_Nillable( _elementName );
			
			// Strings are immutable, so copying the reference is enough for an independent clone.
			obj._isNil = _isNil;
			obj.m_NorskIdentifikator = m_NorskIdentifikator;
			return obj;
		}
		
		protected override string TargetNamespace { get { return ""; } }
		
		#region Simple Type Element 'NorskIdentifikator'
		protected string m_NorskIdentifikator;

		[ElementInfoSeqPrimMnd("norskIdentifikator", "", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "","-1", "-1", "","","","", "-1", "-1", "-1")]
		public string NorskIdentifikator
		{
			get{ return m_NorskIdentifikator; }
			// Whitespace is kept exactly as given. The restriction check for element index 0 runs
			// before the assignment, so the field changes only after the check returns.
			set{ value = WhitespaceUtils.Preserve( value );
					CheckElementRestriction( 0, value );
					m_NorskIdentifikator = value; }
		}
		#endregion
		#region Nillable Interface
		/// <summary>
		/// Plain flag with no link to the string value; setting it does not clear
		/// NorskIdentifikator.
		/// </summary>
		protected bool _isNil;

		public bool IsNil
		{
			get{ return _isNil; }
			set{ _isNil = value; }
		}
		
		#endregion
		public override string Namespace { get { return "";} }
		public override XmlObjectBase GetBase(){ return this; } 
	}
	
	/// <summary>
	/// Holds two mandatory simple elements: a string id and a year-month date.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Local, "Innsending", "", true, false, Conversions.ConversionType.None, null, false)]
	public class Innsending: XmlCommonBase
	{
		public Innsending()
		{
			_elementName = "Innsending";
			Init();
		}
		
		public Innsending(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_MeldingsId = "";
			// The date object is created with type gYearMonth and kept for the object's lifetime,
			// because the setter copies into it instead of replacing it.
			m_Kalendermaaned = new XmlDateTime( XmlDateTime.DateType.gYearMonth );
		}
		
		public override object Clone()
		{
			Innsending obj = new Innsending( _elementName );
			
			obj.m_MeldingsId = m_MeldingsId;
			// XmlDateTime is mutable, as SetDateTime shows, so it is cloned rather than shared
			// with the copy.
			obj.m_Kalendermaaned = (XmlDateTime)m_Kalendermaaned.Clone();
			return obj;
		}
		
		protected override string TargetNamespace { get { return ""; } }
		
		#region Simple Type Element 'MeldingsId'
		protected string m_MeldingsId;

		[ElementInfoSeqPrimMnd("meldingsId", "", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "","-1", "-1", "","","","", "-1", "-1", "-1")]
		public string MeldingsId
		{
			get{ return m_MeldingsId; }
			set{ value = WhitespaceUtils.Preserve( value );
					CheckElementRestriction( 0, value );
					m_MeldingsId = value; }
		}
		#endregion
		#region Simple Type Element 'Kalendermaaned'
		protected XmlDateTime m_Kalendermaaned;

		[ElementInfoSeqPrimMnd("kalendermaaned", "", null, Conversions.ConversionType.XmlDateTime, null, WhitespaceUtils.WhitespaceRule.Collapse, "","-1", "-1", "","","","", "-1", "-1", "-1")]
		public XmlDateTime Kalendermaaned
		{
			get{ return m_Kalendermaaned; }
			// Index 1 selects the second element's restrictions. The value is copied into the
			// existing field with SetDateTime under the field's own gYearMonth type, so the
			// caller's object is never stored here.
			set{ CheckElementRestriction( 1, value );
					m_Kalendermaaned.SetDateTime( value, m_Kalendermaaned.Type ); }
		}
		#endregion
		public override string Namespace { get { return "";} }
		public override XmlObjectBase GetBase(){ return this; } 
	}
	
	/// <summary>
	/// Wraps a mandatory innsending child, which Init creates so that a new instance already has
	/// it.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Local, "InnsendtInformasjon", "", true, false, Conversions.ConversionType.None, null, false)]
	public class InnsendtInformasjon: XmlCommonBase
	{
		public InnsendtInformasjon()
		{
			_elementName = "InnsendtInformasjon";
			Init();
		}
		
		public InnsendtInformasjon(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// Mandatory child created under the tag "innsending", matching the name the setter
			// assigns.
			m_Innsending = new Innsending("innsending");
		}
		
		public override object Clone()
		{
			InnsendtInformasjon obj = new InnsendtInformasjon( _elementName );
			
			obj.m_Innsending = null;
			if( this.m_Innsending != null )
				obj.m_Innsending = (Innsending)((XmlObjectBase)m_Innsending).Clone();
			return obj;
		}
		
		protected override string TargetNamespace { get { return ""; } }
		
		#region Element variable 'Innsending'
		protected Innsending m_Innsending;

		[ElementInfoSeqClsMnd("innsending", "", XmlElementType.Local, typeof(Innsending),true)]
		public Innsending Innsending
		{
			get{ return m_Innsending; }
			// Null goes to Throw_IfPropertyIsNull first. The null test after it means
			// SetElementName only ever receives an actual object.
			set{ Throw_IfPropertyIsNull( value, "innsending" );  if( value != null)SetElementName( value, "innsending" );  
					m_Innsending = value; }
		}
		#endregion
		public override string Namespace { get { return "";} }
		public override XmlObjectBase GetBase(){ return this; } 
	}
	
	/// <summary>
	/// Top element of the tree, with three fixed attributes, two mandatory children and a
	/// collection for any extra attributes.
	/// </summary>
	public class Melding: XmlCommonBase
	{
		public Melding()
		{
			_elementName = "melding";
			Init();
		}
		
		public Melding(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The fixed attribute values are set once here with whitespace collapsed, and the
			// setters below accept only these exact strings.
			m_DataFormatProvider = Conversions.stringFromString( "SERES", WhitespaceUtils.WhitespaceRule.Collapse );
			m_DataFormatId = Conversions.stringFromString( "4166", WhitespaceUtils.WhitespaceRule.Collapse );
			m_DataFormatVersion = Conversions.stringFromString( "35895", WhitespaceUtils.WhitespaceRule.Collapse );
			// Both mandatory children are created under their schema tags, so a new Melding
			// already has them.
			m_InformasjonOmInnsender = new InformasjonOmInnsender("InformasjonOmInnsender");
			m_InnsendtInformasjon = new InnsendtInformasjon("InnsendtInformasjon");
			// Open collection for attributes from any namespace, as the "##any" arguments specify.
			_anyAttributes = new AttributeCol( "##any", "##any", "" );
		}
		
		/// <summary>
		/// The fixed attribute strings are shared between original and copy, while the children and
		/// the attribute collection are cloned, so the copy is independent.
		/// </summary>
		public override object Clone()
		{
			Melding obj = new Melding( _elementName );
			
			obj.m_DataFormatProvider = m_DataFormatProvider;
			obj.m_DataFormatId = m_DataFormatId;
			obj.m_DataFormatVersion = m_DataFormatVersion;
			obj.m_InformasjonOmInnsender = null;
			if( this.m_InformasjonOmInnsender != null )
				obj.m_InformasjonOmInnsender = (InformasjonOmInnsender)((XmlObjectBase)m_InformasjonOmInnsender).Clone();
			obj.m_InnsendtInformasjon = null;
			if( this.m_InnsendtInformasjon != null )
				obj.m_InnsendtInformasjon = (InnsendtInformasjon)((XmlObjectBase)m_InnsendtInformasjon).Clone();
			obj._anyAttributes = (AttributeCol)((XmlObjectBase)_anyAttributes).Clone();
			return obj;
		}
		
		protected override string TargetNamespace { get { return ""; } }
		
		#region Attribute 'DataFormatProvider'
		protected string m_DataFormatProvider;

		[AttributeInfoPrimitive("dataFormatProvider", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,null,"", "-1", "-1", "","","","", "-1", "-1", "-1")]
		public string DataFormatProvider
		{
			get{ return m_DataFormatProvider; }
			// In effect read-only: assigning the same string does nothing, and any other value,
			// including null, throws LtInvalidStateException that names the only allowed value.
			set{ if( m_DataFormatProvider != value)
						throw new LtInvalidStateException("The Property dataFormatProvider is marked as read only and may only " +
						"have the value '" + m_DataFormatProvider.ToString() + "'" ); }
		}
		#endregion
		#region Attribute 'DataFormatId'
		protected string m_DataFormatId;

		[AttributeInfoPrimitive("dataFormatId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,null,"", "-1", "-1", "","","","", "-1", "-1", "-1")]
		public string DataFormatId
		{
			get{ return m_DataFormatId; }
			// Follows the same fixed-value rule as DataFormatProvider.
			set{ if( m_DataFormatId != value)
						throw new LtInvalidStateException("The Property dataFormatId is marked as read only and may only " +
						"have the value '" + m_DataFormatId.ToString() + "'" ); }
		}
		#endregion
		#region Attribute 'DataFormatVersion'
		protected string m_DataFormatVersion;

		[AttributeInfoPrimitive("dataFormatVersion", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,null,"", "-1", "-1", "","","","", "-1", "-1", "-1")]
		public string DataFormatVersion
		{
			get{ return m_DataFormatVersion; }
			// Follows the same fixed-value rule as DataFormatProvider.
			set{ if( m_DataFormatVersion != value)
						throw new LtInvalidStateException("The Property dataFormatVersion is marked as read only and may only " +
						"have the value '" + m_DataFormatVersion.ToString() + "'" ); }
		}
		#endregion
		#region Element variable 'InformasjonOmInnsender'
		protected InformasjonOmInnsender m_InformasjonOmInnsender;

		[ElementInfoSeqClsMnd("InformasjonOmInnsender", "", XmlElementType.Local, typeof(InformasjonOmInnsender),false)]
		public InformasjonOmInnsender InformasjonOmInnsender
		{
			get{ return m_InformasjonOmInnsender; }
			// Uses the same pattern as InnsendtInformasjon.Innsending: null goes to
			// Throw_IfPropertyIsNull, and SetElementName is called only for a non-null child.
			set{ Throw_IfPropertyIsNull( value, "InformasjonOmInnsender" );  if( value != null)SetElementName( value, "InformasjonOmInnsender" );  
					m_InformasjonOmInnsender = value; }
		}
		#endregion
		#region Element variable 'InnsendtInformasjon'
		protected InnsendtInformasjon m_InnsendtInformasjon;

		[ElementInfoSeqClsMnd("InnsendtInformasjon", "", XmlElementType.Local, typeof(InnsendtInformasjon),true)]
		public InnsendtInformasjon InnsendtInformasjon
		{
			get{ return m_InnsendtInformasjon; }
			// Uses the same null-check-then-rename pattern as the property above.
			set{ Throw_IfPropertyIsNull( value, "InnsendtInformasjon" );  if( value != null)SetElementName( value, "InnsendtInformasjon" );  
					m_InnsendtInformasjon = value; }
		}
		#endregion
		#region 'AnyAttribute' member
		protected AttributeCol _anyAttributes;
		[AttributeInfoAny( "Any", "", "##any", "", null)] 
		public AttributeCol AnyAttributes
		{
			// Get-only, so callers work on the collection created in Init; only Clone gives a copy
			// its own collection.
			get{ return _anyAttributes; }                  
		}      
		#endregion
		public override string Namespace { get { return "";} }
		public override XmlObjectBase GetBase(){ return this; } 
	}
}
