using LiquidTechnologies.Runtime.Net35;
using Syvitia.No.Liquid.Schema4685.melding4685Lib;

namespace Syvitia.No.Liquid.Schema4685.tns {
///<summary>
/// There are no comments for melding in the schema.
///</summary>
public class Melding : XmlCommonBase
{
	protected string m_DataFormatProvider;
	protected string m_DataFormatId;
	protected string m_DataFormatVersion;
	protected Bestilling_Nillable m_Bestilling;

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
		// The three format attributes are fixed at creation and cannot be changed afterwards; they
		// identify the message format to the receiver.
		m_DataFormatProvider = Conversions.stringFromString(@"Skatteetaten", WhitespaceUtils.WhitespaceRule.Collapse);
		m_DataFormatId = Conversions.stringFromString(@"4685", WhitespaceUtils.WhitespaceRule.Collapse);
		m_DataFormatVersion = Conversions.stringFromString(@"1706091129", WhitespaceUtils.WhitespaceRule.Collapse);
		m_Bestilling = null;
	}

	public override object Clone()
	{
		Melding ret = new Melding(this._elementName);
		ret.m_DataFormatProvider = this.m_DataFormatProvider;
		ret.m_DataFormatId = this.m_DataFormatId;
		ret.m_DataFormatVersion = this.m_DataFormatVersion;
		// Bestilling is optional, so a null child stays null in the copy; otherwise it is cloned,
		// not shared.
		ret.m_Bestilling = null;
		if ((m_Bestilling as XmlObjectInterface) != null)
		{
			ret.m_Bestilling = (Bestilling_Nillable)(m_Bestilling as XmlObjectInterface).Clone();
		}

		return ret;
	}

	protected override string TargetNamespace { get { return @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }

	/* We are not validating the Key nor KeyRefs */

	///<summary>
	/// There are no comments for DataFormatProvider in the schema.
	///</summary>
	[AttributeInfoPrimitive(@"dataFormatProvider", @"", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public string DataFormatProvider
	{
		///<summary>
		/// There are no comments for DataFormatProvider in the schema.
		///</summary>
		get
		{
			return m_DataFormatProvider;
		}

		set
		{
			// Setting the same value is allowed so that loading an element whose attribute matches
			// does not throw; any other value throws.
			if (m_DataFormatProvider != value)
			{
				throw new LtInvalidStateException("The Property dataFormatProvider is marked as read only and may only have the value '" + m_DataFormatProvider.ToString() + "'");
			}
		}
	}

	///<summary>
	/// There are no comments for DataFormatId in the schema.
	///</summary>
	[AttributeInfoPrimitive(@"dataFormatId", @"", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public string DataFormatId
	{
		///<summary>
		/// There are no comments for DataFormatId in the schema.
		///</summary>
		get
		{
			return m_DataFormatId;
		}

		set
		{
			if (m_DataFormatId != value)
			{
				throw new LtInvalidStateException("The Property dataFormatId is marked as read only and may only have the value '" + m_DataFormatId.ToString() + "'");
			}
		}
	}

	///<summary>
	/// There are no comments for DataFormatVersion in the schema.
	///</summary>
	[AttributeInfoPrimitive(@"dataFormatVersion", @"", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
	public string DataFormatVersion
	{
		///<summary>
		/// There are no comments for DataFormatVersion in the schema.
		///</summary>
		get
		{
			return m_DataFormatVersion;
		}

		set
		{
			if (m_DataFormatVersion != value)
			{
				throw new LtInvalidStateException("The Property dataFormatVersion is marked as read only and may only have the value '" + m_DataFormatVersion.ToString() + "'");
			}
		}
	}

	///<summary>
	/// There are no comments for Bestilling in the schema.
	///</summary>
	[ElementInfoSeqClsOpt(@"bestilling", @"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming", XmlObjectBase.XmlElementType.Element, typeof(Bestilling_Nillable))]
	public Bestilling_Nillable Bestilling
	{
		///<summary>
		/// There are no comments for Bestilling in the schema.
		///</summary>
		get
		{
			return m_Bestilling;
		}

		set
		{
			// Null removes the optional bestilling element from the output instead of throwing.
			if (value == null)
			{
				m_Bestilling = null;
				return;
			}
			else
			{
				// The element name is forced to bestilling so an object built with another name
				// still serialises under this tag.
				this.SetElementName(value, @"bestilling");
				m_Bestilling = value;
			}
		}
	}

	public override string Namespace { get { return "urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming"; } }
	public override XmlObjectBase GetBase()
	{
		return this;
	}
}

}
