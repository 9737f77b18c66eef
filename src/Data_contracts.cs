using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[DebuggerStepThrough()]
[GeneratedCode("svcutil", "4.0.30319.33440")]
public class wlcHeader {

    [XmlElement(Order = 0)]
    public wlcHeaderWtwname wtwname { get; set; }

    [XmlElement("wtw_s", Order = 1)]
    public string[] wtw_s { get; set; }

    [XmlElement(Order = 2)]
    public DateTime prod_time { get; set; }

    [XmlElement(Order = 3)]
    public DateTime period_from { get; set; }

    [XmlIgnore]
    public bool period_fromSpecified { get; set; }

    [XmlElement(Order = 4)]
    public DateTime period_to { get; set; }

    [XmlIgnore]
    public bool period_toSpecified { get; set; }

    [XmlElement(Order = 5)]
    public DateTime next { get; set; }

    [XmlIgnore]
    public bool nextSpecified { get; set; }

    [XmlElement(Order = 6)]
    public string producer { get; set; }

    [XmlElement(Order = 7)]
    public wlcHeaderVerdat verdat { get; set; }

    [XmlIgnore]
    public bool verdatSpecified { get; set; }

    [XmlElement(DataType = "date", Order = 8)]
    public DateTime IENC_from { get; set; }

    [XmlIgnore]
    public bool IENC_fromSpecified { get; set; }

    [XmlElement(DataType = "date", Order = 9)]
    public DateTime IENC_to { get; set; }

    [XmlIgnore]
    public bool IENC_toSpecified { get; set; }

    [XmlElement(Order = 10)]
    public wlcHeaderReflev reflev { get; set; }

    [XmlIgnore]
    public bool reflevSpecified { get; set; }

    [XmlElement(Order = 11)]
    public wlcHeaderUnits units { get; set; }
}

[Serializable]
[DebuggerStepThrough()]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[DesignerCategory("code")]
public class wlcHeaderWtwname {

    [XmlAttribute]
    public decimal start { get; set; }

    [XmlAttribute]
    public decimal end { get; set; }

    [XmlText(DataType = "Name")]
    public string Value { get; set; }
}

[Serializable]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[GeneratedCode("svcutil", "4.0.30319.33440")]
public class wlcHeaderUnits {

    [XmlElement(Order = 0)]
    public wlcHeaderUnitsHunits hunits { get; set; }

    [XmlElement(Order = 1)]
    public wlcHeaderUnitsWlunits wlunits { get; set; }

    [XmlElement(Order = 2)]
    public wlcHeaderUnitsVelunits velunits { get; set; }

    [XmlIgnore]
    public bool velunitsSpecified { get; set; }
}

[Serializable]
[DesignerCategory("code")]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[DebuggerStepThrough()]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public class wlcWtw_section {

    [XmlElement(Order = 0)]
    public string wtw_s { get; set; }

    [XmlElement("ti_s", Order = 1)]
    public wlcWtw_sectionTi_s[] ti_s { get; set; }
}

[Serializable]
[DebuggerStepThrough()]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[DesignerCategory("code")]
public class wlcWtw_sectionTi_s {

    [XmlElement(Order = 0)]
    public DateTime ti { get; set; }

    [XmlElement(Order = 1)]
    public bool p { get; set; }

    [XmlElement(Order = 2)]
    public decimal a { get; set; }

    [XmlIgnore]
    public bool aSpecified { get; set; }

    [XmlElement(Order = 3)]
    public decimal f { get; set; }

    [XmlElement("t", Order = 4)]
    public wlcWtw_sectionTi_sT[] t { get; set; }
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public class wlcWtw_sectionTi_sT {

    [XmlAttribute]
    public decimal w { get; set; }

    [XmlAttribute]
    public decimal v { get; set; }

    [XmlIgnore]
    public bool vSpecified { get; set; }

    [XmlText]
    public decimal Value { get; set; }
}

[Serializable]
[DebuggerStepThrough()]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[DesignerCategory("code")]
public class wlcGauge {

    [XmlElement(Order = 0)]
    public string gauge_ID { get; set; }

    [XmlElement(Order = 1)]
    public DateTime ti { get; set; }

    [XmlElement(Order = 2)]
    public bool p { get; set; }

    [XmlElement(Order = 3)]
    public decimal a { get; set; }

    [XmlIgnore]
    public bool aSpecified { get; set; }

    [XmlElement(Order = 4)]
    public string condition { get; set; }

    [XmlElement(Order = 5)]
    public decimal zero_elevat { get; set; }

    [XmlElement(Order = 6)]
    public decimal reading { get; set; }

    [XmlElement(Order = 7)]
    public decimal velocity { get; set; }

    [XmlIgnore]
    public bool velocitySpecified { get; set; }
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public enum wlcHeaderVerdat {

    LNWL,
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public enum wlcHeaderReflev {

    RNW,
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public enum wlcHeaderUnitsHunits {

    km,
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public enum wlcHeaderUnitsWlunits {

    m,
}

[Serializable]
[GeneratedCode("svcutil", "4.0.30319.33440")]
[XmlType(AnonymousType = true, Namespace = "http://ienc.openecdis.org/")]
public enum wlcHeaderUnitsVelunits {

    [XmlEnum("m/s")]
    ms,
}
