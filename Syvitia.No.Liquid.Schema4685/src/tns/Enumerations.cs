/*
 * Converts three enumerations (report format version, month, reporting language) to and from the
 * exact text tokens they use as serialized values. Each enumeration has three helpers. The
 * ToString helper maps a member to its token. The FromString helper collapses whitespace in its
 * input and then matches it case-sensitively against the same tokens. The Names helper builds a
 * StringCollection of every token by passing each enum value through ToString. For declared
 * members, ToString and FromString are exact inverses, and both throw LtInvalidValueException on
 * anything else.
 */
namespace Syvitia.No.Liquid.Schema4685.tns {

	// enumerations
	//
	// format of the report

	public class Enumerations
	{
		public enum FormatVersjonAvRapport
		{
			RegnearkOdsV1,
			MaskinlesbartFormatXmlV1
		}
		public static string FormatVersjonAvRapportToString (FormatVersjonAvRapport enumValue)
		{
			switch (enumValue) {
			case FormatVersjonAvRapport.RegnearkOdsV1:
					return "regnearkOdsV1";
			case FormatVersjonAvRapport.MaskinlesbartFormatXmlV1:
					return "maskinlesbartFormatXmlV1";
			// Reached only when an integer outside the declared members is cast to the enum, e.g.
			// (FormatVersjonAvRapport)5; the message embeds that value's ToString.
			default:
				throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
					"Unknown enumeration value for tns.Enumerations.FormatVersjonAvRapport" + 
					" [" + enumValue.ToString() + "]");
			}
		}
		public static FormatVersjonAvRapport FormatVersjonAvRapportFromString (string enumValue)
		{
			// Whitespace is normalized before matching, but the match itself is case-sensitive, so
			// "RegnearkOdsV1" still falls through to the throw. The error message reports the
			// original, uncollapsed input.
			string enumValueCollapsed = LiquidTechnologies.Runtime.Net35.WhitespaceUtils.Collapse(enumValue);
			switch (enumValueCollapsed) {
				case "regnearkOdsV1": return FormatVersjonAvRapport.RegnearkOdsV1;
				case "maskinlesbartFormatXmlV1": return FormatVersjonAvRapport.MaskinlesbartFormatXmlV1;
			}
			throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
				"Unknown enumeration value for tns.Enumerations.FormatVersjonAvRapport" + 
				" [" + enumValue + "]");
		}
		public static System.Collections.Specialized.StringCollection FormatVersjonAvRapportNames()
		{
			System.Collections.Specialized.StringCollection retVal = 
				new System.Collections.Specialized.StringCollection();
			// Enum.GetValues returns values in ascending numeric order, which here equals
			// declaration order, so the collection reads "regnearkOdsV1",
			// "maskinlesbartFormatXmlV1".
			foreach (FormatVersjonAvRapport i in System.Enum.GetValues(typeof(FormatVersjonAvRapport)))
			{
				retVal.Add(FormatVersjonAvRapportToString(i));
			}
			return retVal;
		}

		// enumerations
		//
		// enumerations for hele måneder

		public enum Maaned
		{
			/// <summary>
			/// C# identifiers cannot start with a digit, so each month token carries an n prefix in
			/// the enum; the numeric part is the serialized text.
			/// </summary>
			n01,
			n02,
			n03,
			n04,
			n05,
			n06,
			n07,
			n08,
			n09,
			n10,
			n11,
			n12
		}
		/// <summary>
		/// Always yields the two-digit, zero-padded form, e.g. Maaned.n09 gives "09".
		/// </summary>
		public static string MaanedToString (Maaned enumValue)
		{
			switch (enumValue) {
			case Maaned.n01:
					return "01";
			case Maaned.n02:
					return "02";
			case Maaned.n03:
					return "03";
			case Maaned.n04:
					return "04";
			case Maaned.n05:
					return "05";
			case Maaned.n06:
					return "06";
			case Maaned.n07:
					return "07";
			case Maaned.n08:
					return "08";
			case Maaned.n09:
					return "09";
			case Maaned.n10:
					return "10";
			case Maaned.n11:
					return "11";
			case Maaned.n12:
					return "12";
			default:
				throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
					"Unknown enumeration value for tns.Enumerations.Maaned" + 
					" [" + enumValue.ToString() + "]");
			}
		}
		public static Maaned MaanedFromString (string enumValue)
		{
			string enumValueCollapsed = LiquidTechnologies.Runtime.Net35.WhitespaceUtils.Collapse(enumValue);
			// Only the two-digit forms match, so "9", "13" or "00" all reach the throw below.
			switch (enumValueCollapsed) {
				case "01": return Maaned.n01;
				case "02": return Maaned.n02;
				case "03": return Maaned.n03;
				case "04": return Maaned.n04;
				case "05": return Maaned.n05;
				case "06": return Maaned.n06;
				case "07": return Maaned.n07;
				case "08": return Maaned.n08;
				case "09": return Maaned.n09;
				case "10": return Maaned.n10;
				case "11": return Maaned.n11;
				case "12": return Maaned.n12;
			}
			throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
				"Unknown enumeration value for tns.Enumerations.Maaned" + 
				" [" + enumValue + "]");
		}
		public static System.Collections.Specialized.StringCollection MaanedNames()
		{
			System.Collections.Specialized.StringCollection retVal = 
				new System.Collections.Specialized.StringCollection();
			// Produces twelve tokens, "01" through "12", in month order.
			foreach (Maaned i in System.Enum.GetValues(typeof(Maaned)))
			{
				retVal.Add(MaanedToString(i));
			}
			return retVal;
		}

		// enumerations
		//
		// språk for rapportering

		public enum Spraak
		{
			Bokmaal,
			Nynorsk,
			Engelsk
		}
		public static string SpraakToString (Spraak enumValue)
		{
			// Tokens are all lowercase, matching what SpraakFromString accepts.
			switch (enumValue) {
			case Spraak.Bokmaal:
					return "bokmaal";
			case Spraak.Nynorsk:
					return "nynorsk";
			case Spraak.Engelsk:
					return "engelsk";
			default:
				throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
					"Unknown enumeration value for tns.Enumerations.Spraak" + 
					" [" + enumValue.ToString() + "]");
			}
		}
		public static Spraak SpraakFromString (string enumValue)
		{
			string enumValueCollapsed = LiquidTechnologies.Runtime.Net35.WhitespaceUtils.Collapse(enumValue);
			// Case-sensitive as in the other parsers, so "Engelsk" or "BOKMAAL" throws even though
			// it names a valid member.
			switch (enumValueCollapsed) {
				case "bokmaal": return Spraak.Bokmaal;
				case "nynorsk": return Spraak.Nynorsk;
				case "engelsk": return Spraak.Engelsk;
			}
			throw new LiquidTechnologies.Runtime.Net35.LtInvalidValueException(
				"Unknown enumeration value for tns.Enumerations.Spraak" + 
				" [" + enumValue + "]");
		}
		public static System.Collections.Specialized.StringCollection SpraakNames()
		{
			System.Collections.Specialized.StringCollection retVal = 
				new System.Collections.Specialized.StringCollection();
			// Yields "bokmaal", "nynorsk", "engelsk" in declaration order.
			foreach (Spraak i in System.Enum.GetValues(typeof(Spraak)))
			{
				retVal.Add(SpraakToString(i));
			}
			return retVal;
		}
	}
}
