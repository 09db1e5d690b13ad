/*
 * Defines the XML shape of the library file: a root element holding repeated regEx elements, each
 * with five text fields, plus two version attributes.
 */
using System.Xml.Serialization;

[XmlTypeAttribute(Namespace="http://www.regexeditor.example/RegExLibraryV1.xsd")]
[XmlRootAttribute("regExLibrary", Namespace="http://www.regexeditor.example/RegExLibraryV1.xsd", IsNullable=false)]
public class RegExLibrary {
    [XmlElementAttribute("regEx")]
    public RegEx[] regEx;

    /// <summary>
    /// Because DefaultValue matches the initializer, the serializer leaves this attribute out while
    /// it still holds "1".
    /// </summary>
    [XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("1")]
    public string majVersion = "1";

    [XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("0")]
    public string minVersion = "0";
}

[XmlTypeAttribute(Namespace="http://www.regexeditor.example/RegExLibraryV1.xsd")]
public class RegEx {
    public string name;
    public string expression;
    public string description;
    public string exampleMatches;
    public string exampleNonMatches;
}
