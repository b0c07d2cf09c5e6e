using LiquidTechnologies.Runtime.Net35;
using Syvitia.No.Liquid.Schema4685.melding4685Lib;

namespace Syvitia.No.Liquid.Schema4685.tns {
using tns = Syvitia.No.Liquid.Schema4685.tns;


///<summary>
/// There are no comments for Bestilling_Nillable in the schema.
///</summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, @"bestilling", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", true, false, LiquidTechnologies.Runtime.Net35.Conversions.ConversionType.Anonymous, null, false)]
public class Bestilling_Nillable : XmlCommonBase, LiquidTechnologies.Runtime.Net35.INillable
{
	/// <summary>
	/// Fields hold the values of the bestilling sequence; the XML order follows the property order
	/// below.
	/// </summary>
	protected long m_OensketInntektsaar;
	protected tns.Enumerations.Maaned m_OensketPeriodeFra;
	protected tns.Enumerations.Maaned m_OensketPeriodeTil;
	protected tns.OensketInformasjon m_OensketInformasjon;
	protected tns.Enumerations.Spraak m_OensketSpraak;
	protected string m_OensketRapportType;
	protected bool _isNil;

	public Bestilling_Nillable()
	{
	    _elementName = "bestilling";
	    Init();
	}

	public Bestilling_Nillable(string elementName)
	{
	    _elementName = elementName;
	    Init();
	}

	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;
		_isNil = false;
		m_OensketInntektsaar = default(long);
		// Enumeration fields cannot be empty, so both period ends start at the first member and
		// must be set on purpose.
		m_OensketPeriodeFra = tns.Enumerations.Maaned.n01;
		m_OensketPeriodeTil = tns.Enumerations.Maaned.n01;
		// The child object always exists after Init, so it is written out even if none of its
		// flags is set.
		m_OensketInformasjon = new tns.OensketInformasjon("oensketInformasjon");
		m_OensketSpraak = tns.Enumerations.Spraak.Bokmaal;
		// The report type starts as an empty string, not null.
		m_OensketRapportType = @"";
	}

	/// <summary>
	/// Deep copy: the child object is cloned, not shared, so changing the copy leaves this instance
	/// untouched.
	/// </summary>
	public override object Clone()
	{
		Bestilling_Nillable ret = new Bestilling_Nillable(this._elementName);
		ret._isNil = this._isNil;
		ret.m_OensketInntektsaar = this.m_OensketInntektsaar;
		ret.m_OensketPeriodeFra = this.m_OensketPeriodeFra;
		ret.m_OensketPeriodeTil = this.m_OensketPeriodeTil;
		ret.m_OensketInformasjon = null;
		if ((m_OensketInformasjon as XmlObjectInterface) != null)
		{
			ret.m_OensketInformasjon = (tns.OensketInformasjon)(m_OensketInformasjon as XmlObjectInterface).Clone();
		}
		ret.m_OensketSpraak = this.m_OensketSpraak;
		ret.m_OensketRapportType = this.m_OensketRapportType;

		return ret;
	}

	protected override string TargetNamespace { get { return @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }

	/* We are not validating the Key nor KeyRefs */

	///<summary>
	/// There are no comments for OensketInntektsaar in the schema.
	///</summary>
	[ElementInfoSeqPrimMnd(@"oensketInntektsaar", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", null, Conversions.ConversionType.@long, null, WhitespaceUtils.WhitespaceRule.Collapse, @"", @"-1", @"-1", @"1000", @"", @"", @"", @"-1", @"4", @"-1")]
	public long OensketInntektsaar
	{
		///<summary>
		/// There are no comments for OensketInntektsaar in the schema.
		///</summary>
		get
		{
			return m_OensketInntektsaar;
		}

		set
		{
			// Index 0 refers to the first element restriction, the income year attribute above,
			// which carries a total digit limit of 4 and a value of 1000; a year outside that
			// range throws here.
			this.CheckElementRestriction(0, value);
			m_OensketInntektsaar = value;
		}
	}

	///<summary>
	/// There are no comments for OensketPeriodeFra in the schema.
	///</summary>
	[ElementInfoSeqEnumMnd(@"oensketPeriodeFra", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", null, typeof(tns.Enumerations), @"MaanedFromString", @"MaanedToString")]
	public tns.Enumerations.Maaned OensketPeriodeFra
	{
		///<summary>
		/// There are no comments for OensketPeriodeFra in the schema.
		///</summary>
		get
		{
			return m_OensketPeriodeFra;
		}

		set
		{
			m_OensketPeriodeFra = value;
		}
	}

	///<summary>
	/// There are no comments for OensketPeriodeTil in the schema.
	///</summary>
	[ElementInfoSeqEnumMnd(@"oensketPeriodeTil", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", null, typeof(tns.Enumerations), @"MaanedFromString", @"MaanedToString")]
	public tns.Enumerations.Maaned OensketPeriodeTil
	{
		///<summary>
		/// There are no comments for OensketPeriodeTil in the schema.
		///</summary>
		get
		{
			return m_OensketPeriodeTil;
		}

		set
		{
			m_OensketPeriodeTil = value;
		}
	}

	///<summary>
	/// There are no comments for OensketInformasjon in the schema.
	///</summary>
	[ElementInfoSeqClsMnd(@"oensketInformasjon", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", XmlObjectBase.XmlElementType.Element, typeof(tns.OensketInformasjon), false)]
	public tns.OensketInformasjon OensketInformasjon
	{
		///<summary>
		/// There are no comments for OensketInformasjon in the schema.
		///</summary>
		get
		{
			return m_OensketInformasjon;
		}

		set
		{
			// The child is mandatory, so null is refused here rather than producing a message
			// without the element.
			this.Throw_IfPropertyIsNull(value, "oensketInformasjon");
			// The child's element name is forced to oensketInformasjon whatever name it was built
			// with, so it serialises under the right tag.
			if (value != null) { this.SetElementName(value, @"oensketInformasjon"); }
			m_OensketInformasjon = value;
		}
	}

	///<summary>
	/// There are no comments for OensketSpraak in the schema.
	///</summary>
	[ElementInfoSeqEnumMnd(@"oensketSpraak", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", null, typeof(tns.Enumerations), @"SpraakFromString", @"SpraakToString")]
	public tns.Enumerations.Spraak OensketSpraak
	{
		///<summary>
		/// There are no comments for OensketSpraak in the schema.
		///</summary>
		get
		{
			return m_OensketSpraak;
		}

		set
		{
			m_OensketSpraak = value;
		}
	}

	///<summary>
	/// There are no comments for OensketRapportType in the schema.
	///</summary>
	[ElementInfoSeqPrimMnd(@"oensketRapportType", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", null, Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.Preserve, @"", @"-1", @"4000", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public string OensketRapportType
	{
		///<summary>
		/// There are no comments for OensketRapportType in the schema.
		///</summary>
		get
		{
			return m_OensketRapportType;
		}

		set
		{
			// Preserve keeps whitespace as given; restriction 5 then enforces the 4000-character
			// limit from the attribute above.
			value = WhitespaceUtils.Preserve(value);
			CheckElementRestriction(5, value);
			m_OensketRapportType = value;
		}
	}

	/// <summary>
	/// When true, the element is written as nil and its child values are not sent.
	/// </summary>
	public bool IsNil
	{
		get { return _isNil; }
		set { _isNil = value; }
	}

	public override string Namespace { get { return "urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }
	public override XmlObjectBase GetBase()
	{
		return this;
	}
}

}
