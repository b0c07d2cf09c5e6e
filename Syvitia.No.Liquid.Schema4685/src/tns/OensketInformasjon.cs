/*
 * Holds three optional boolean elements: arbeidsforhold, inntekt and opplysningerPerPerson. Each
 * is tracked by a value field plus a valid flag and a nil flag. The value setter stores the value
 * and marks it present and not nil, and the getter throws while the element is absent. The IsValid
 * and IsNil setters move the element between absent, present and nil. The runtime finds these
 * flags through the property names given in each element's attribute, and Clone copies all nine
 * fields.
 */
using LiquidTechnologies.Runtime.Net35;
using Syvitia.No.Liquid.Schema4685.melding4685Lib;

namespace Syvitia.No.Liquid.Schema4685.tns {
using tns = Syvitia.No.Liquid.Schema4685.tns;


///<summary>
/// There are no comments for OensketInformasjon in the schema.
///</summary>
public class OensketInformasjon : XmlCommonBase
{
	/// <summary>
	/// For each element there are three states. Valid false means absent. Valid true with nil false
	/// means a value. Valid and nil both true means an explicit nil. The value field carries no
	/// meaning while valid is false.
	/// </summary>
	protected bool m_IsValidArbeidsforhold;
	protected bool m_Arbeidsforhold;
	protected bool m_IsNilArbeidsforhold;
	protected bool m_IsValidInntekt;
	protected bool m_Inntekt;
	protected bool m_IsNilInntekt;
	protected bool m_IsValidOpplysningerPerPerson;
	protected bool m_OpplysningerPerPerson;
	protected bool m_IsNilOpplysningerPerPerson;

	public OensketInformasjon()
	{
	    _elementName = "OensketInformasjon";
	    Init();
	}

	public OensketInformasjon(string elementName)
	{
	    _elementName = elementName;
	    Init();
	}

	protected override void Init()
	{
		// Touching this static field makes sure Registration's setup has run before the object is
		// used.
		Registration.iRegistrationIndicator = 0;
		m_Arbeidsforhold = false;
		m_IsValidArbeidsforhold = false;
		m_IsNilArbeidsforhold = false;
		m_Inntekt = false;
		m_IsValidInntekt = false;
		m_IsNilInntekt = false;
		m_OpplysningerPerPerson = false;
		m_IsValidOpplysningerPerPerson = false;
		m_IsNilOpplysningerPerPerson = false;
	}

	/// <summary>
	/// Every field is a bool, so plain assignments make a complete copy. The new object starts from
	/// Init and is then overwritten field by field.
	/// </summary>
	public override object Clone()
	{
		OensketInformasjon ret = new OensketInformasjon(this._elementName);
		ret.m_Arbeidsforhold = this.m_Arbeidsforhold;
		ret.m_IsValidArbeidsforhold = this.m_IsValidArbeidsforhold;
		ret.m_IsNilArbeidsforhold = this.m_IsNilArbeidsforhold;
		ret.m_Inntekt = this.m_Inntekt;
		ret.m_IsValidInntekt = this.m_IsValidInntekt;
		ret.m_IsNilInntekt = this.m_IsNilInntekt;
		ret.m_OpplysningerPerPerson = this.m_OpplysningerPerPerson;
		ret.m_IsValidOpplysningerPerPerson = this.m_IsValidOpplysningerPerPerson;
		ret.m_IsNilOpplysningerPerPerson = this.m_IsNilOpplysningerPerPerson;

		return ret;
	}

	protected override string TargetNamespace { get { return @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }

	/* We are not validating the Key nor KeyRefs */

	///<summary>
	/// There are no comments for Arbeidsforhold in the schema.
	///</summary>
	[ElementInfoSeqPrimOpt(@"arbeidsforhold", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", @"IsValidArbeidsforhold", @"IsNilArbeidsforhold", Conversions.ConversionType.@bool, null, WhitespaceUtils.WhitespaceRule.Collapse, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public bool Arbeidsforhold
	{
		///<summary>
		/// There are no comments for Arbeidsforhold in the schema.
		///</summary>
		get
		{
			// Reading an element that was never set, or was cleared, throws instead of returning
			// the default false.
			if (!m_IsValidArbeidsforhold)
			{
				throw new LtInvalidStateException("The Property arbeidsforhold is not valid. Set arbeidsforholdValid = true");
			}
			return m_Arbeidsforhold;
		}

		set
		{
			// Index 0 is this element's position in the class. The fields are written only after
			// this check, so if it throws, all three stay as they were.
			this.CheckElementRestriction(0, value);
			m_IsValidArbeidsforhold = true;
			m_Arbeidsforhold = value;
			// Assigning a value also clears an earlier nil.
			m_IsNilArbeidsforhold = false;
		}
	}

	public bool IsValidArbeidsforhold
	{
		get
		{
			return m_IsValidArbeidsforhold;
		}

		set
		{
			// Only an actual change does anything: it resets the value to false and clears nil.
			// After Arbeidsforhold = true then IsValidArbeidsforhold = false, the getter throws.
			// Setting the flag back to true then yields false, not true.
			if (value != m_IsValidArbeidsforhold)
			{
				m_Arbeidsforhold = false;
				m_IsValidArbeidsforhold = value;
				m_IsNilArbeidsforhold = false;
			}
		}
	}

	public bool IsNilArbeidsforhold
	{
		get
		{
			return m_IsNilArbeidsforhold;
		}

		set
		{
			// Nil and valid move together. True marks the element present as nil, while false
			// makes it absent rather than leaving a plain value. The stored value is not touched.
			m_IsNilArbeidsforhold = value;
			m_IsValidArbeidsforhold = value;
		}
	}

	///<summary>
	/// There are no comments for Inntekt in the schema.
	///</summary>
	[ElementInfoSeqPrimOpt(@"inntekt", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", @"IsValidInntekt", @"IsNilInntekt", Conversions.ConversionType.@bool, null, WhitespaceUtils.WhitespaceRule.Collapse, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public bool Inntekt
	{
		///<summary>
		/// There are no comments for Inntekt in the schema.
		///</summary>
		get
		{
			if (!m_IsValidInntekt)
			{
				throw new LtInvalidStateException("The Property inntekt is not valid. Set inntektValid = true");
			}
			return m_Inntekt;
		}

		set
		{
			// Same pattern as arbeidsforhold, with index 1 for the second element.
			this.CheckElementRestriction(1, value);
			m_IsValidInntekt = true;
			m_Inntekt = value;
			m_IsNilInntekt = false;
		}
	}

	public bool IsValidInntekt
	{
		get
		{
			return m_IsValidInntekt;
		}

		set
		{
			if (value != m_IsValidInntekt)
			{
				m_Inntekt = false;
				m_IsValidInntekt = value;
				m_IsNilInntekt = false;
			}
		}
	}

	public bool IsNilInntekt
	{
		get
		{
			return m_IsNilInntekt;
		}

		set
		{
			// As with arbeidsforhold, clearing nil also clears valid, so the element becomes
			// absent.
			m_IsNilInntekt = value;
			m_IsValidInntekt = value;
		}
	}

	///<summary>
	/// There are no comments for OpplysningerPerPerson in the schema.
	///</summary>
	[ElementInfoSeqPrimOpt(@"opplysningerPerPerson", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", @"IsValidOpplysningerPerPerson", @"IsNilOpplysningerPerPerson", Conversions.ConversionType.@bool, null, WhitespaceUtils.WhitespaceRule.Collapse, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public bool OpplysningerPerPerson
	{
		///<summary>
		/// There are no comments for OpplysningerPerPerson in the schema.
		///</summary>
		get
		{
			if (!m_IsValidOpplysningerPerPerson)
			{
				throw new LtInvalidStateException("The Property opplysningerPerPerson is not valid. Set opplysningerPerPersonValid = true");
			}
			return m_OpplysningerPerPerson;
		}

		set
		{
			// Index 2, the third element of the sequence.
			this.CheckElementRestriction(2, value);
			m_IsValidOpplysningerPerPerson = true;
			m_OpplysningerPerPerson = value;
			m_IsNilOpplysningerPerPerson = false;
		}
	}

	public bool IsValidOpplysningerPerPerson
	{
		get
		{
			return m_IsValidOpplysningerPerPerson;
		}

		set
		{
			if (value != m_IsValidOpplysningerPerPerson)
			{
				m_OpplysningerPerPerson = false;
				m_IsValidOpplysningerPerPerson = value;
				m_IsNilOpplysningerPerPerson = false;
			}
		}
	}

	public bool IsNilOpplysningerPerPerson
	{
		get
		{
			return m_IsNilOpplysningerPerPerson;
		}

		set
		{
			m_IsNilOpplysningerPerPerson = value;
			m_IsValidOpplysningerPerPerson = value;
		}
	}

	/// <summary>
	/// Namespace and TargetNamespace return the same URI that ClassFactory uses as its map key.
	/// </summary>
	public override string Namespace { get { return "urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }
	public override XmlObjectBase GetBase()
	{
		return this;
	}
}

}
