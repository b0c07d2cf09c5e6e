using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ske:fastsetting:formueinntekt:forskudd:skattekorttilarbeidsgiver:v1")]
public enum Trekkode
{

    /// <remarks/>
    loennFraHovedarbeidsgiver,

    /// <remarks/>
    loennFraBiarbeidsgiver,

    /// <remarks/>
    loennFraNAV,

    /// <remarks/>
    pensjon,

    /// <remarks/>
    pensjonFraNAV,

    /// <remarks/>
    loennTilUtenrikstjenestemann,

    /// <remarks/>
    loennKunTrygdeavgiftTilUtenlandskBorger,

    /// <remarks/>
    loennKunTrygdeavgiftTilUtenlandskBorgerSomGrensegjenger,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ske:fastsetting:formueinntekt:forskudd:skattekorttilarbeidsgiver:v1")]
public enum Tabelltype
{

    /// <remarks/>
    trekktabellForPensjon,

    /// <remarks/>
    trekktabellForLoenn,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ske:fastsetting:formueinntekt:forskudd:skattekorttilarbeidsgiver:v1", IncludeInSchema = false)]
public enum ItemChoiceType
{

    /// <remarks/>
    organisasjonsnummer,

    /// <remarks/>
    personidentifikator,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ske:fastsetting:formueinntekt:forskudd:skattekorttilarbeidsgiver:v1")]
public enum Resultatstatus
{

    /// <remarks/>
    ikkeSkattekort,

    /// <remarks/>
    vurderArbeidstillatelse,

    /// <remarks/>
    ikkeTrekkplikt,

    /// <remarks/>
    skattekortopplysningerOK,

    /// <remarks/>
    ugyldigOrganisasjonsnummer,

    /// <remarks/>
    ugyldigFoedselsEllerDnummer,

    /// <remarks/>
    utgaattDnummerSkattekortForFoedselsnummerErLevert,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ske:fastsetting:formueinntekt:forskudd:skattekorttilarbeidsgiver:v1")]
public enum Tilleggsopplysning
{

    /// <remarks/>
    oppholdPaaSvalbard,

    /// <remarks/>
    kildeskattpensjonist,

    /// <remarks/>
    oppholdITiltakssone,
}
