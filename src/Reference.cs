using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://via-donau.org/wlm-service/")]
public partial class wlm_info_type {
    
    private string wtw_sField;
    
    private string wtwnameField;
    
    private decimal section_startField;
    
    private decimal section_endField;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ienc.openecdis.org/", Order=0)]
    public string wtw_s {
        get {
            return this.wtw_sField;
        }
        set {
            this.wtw_sField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string wtwname {
        get {
            return this.wtwnameField;
        }
        set {
            this.wtwnameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public decimal section_start {
        get {
            return this.section_startField;
        }
        set {
            this.section_startField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public decimal section_end {
        get {
            return this.section_endField;
        }
        set {
            this.section_endField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://via-donau.org/wlm-service/")]
public enum wlm_status_code_type {
    
    OK,
    
    NO_DATA,
}

public partial class wlmInfoRequest {
    
    public wlmInfoRequest(System.DateTime request_time) {
        this.request_time = request_time;
    }
}

public partial class wlmInfoResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://via-donau.org/wlm-service/", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("wlm_info_list")]
    public wlm_info_type[] wlm_info_list;
    
    public wlmInfoResponse(wlm_info_type[] wlm_info_list) {
        this.wlm_info_list = wlm_info_list;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ienc.openecdis.org/")]
public partial class wlc {
    
    private wlcHeader headerField;
    
    private wlcWtw_section[] wtw_sectionField;
    
    private wlcGauge[] gaugeField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public wlcHeader header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("wtw_section", Order=1)]
    public wlcWtw_section[] wtw_section {
        get {
            return this.wtw_sectionField;
        }
        set {
            this.wtw_sectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("gauge", Order=2)]
    public wlcGauge[] gauge {
        get {
            return this.gaugeField;
        }
        set {
            this.gaugeField = value;
        }
    }
}
