namespace Eldanix.Format.Custom {
    using System.Xml.Serialization;

    public enum MvdApplicabilityEnum {
        [System.Xml.Serialization.XmlEnumAttribute("export")]
        Export = 1,
        [System.Xml.Serialization.XmlEnumAttribute("import")]
        Import = 2,
    }

    public enum MvdCategoryEnum {
        [System.Xml.Serialization.XmlEnumAttribute("definition")]
        Definition = 1,
        [System.Xml.Serialization.XmlEnumAttribute("agreement")]
        Agreement = 2,
        [System.Xml.Serialization.XmlEnumAttribute("diagram")]
        Diagram = 3,
        [System.Xml.Serialization.XmlEnumAttribute("instantiation")]
        Instantiation = 4,
        [System.Xml.Serialization.XmlEnumAttribute("example")]
        Example = 5,
    }

    public enum MvdRequirementEnum {
        [System.Xml.Serialization.XmlEnumAttribute("mandatory")]
        Mandatory = 1,
        [System.Xml.Serialization.XmlEnumAttribute("optional")]
        Optional = 2,
        [System.Xml.Serialization.XmlEnumAttribute("not relevant")]
        NotRelevant = 3,
        [System.Xml.Serialization.XmlEnumAttribute("excluded")]
        Excluded = 4,
    }

    public enum MvdSchemaEnum {
        IFC2x = 1,
        IFC2x2 = 2,
        IFC2x3 = 3,
        IFC4 = 4,
    }
}
