using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

[MessageContract(WrapperName = "wlmInfo", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmInfoRequest {

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 0)]
    public wlm_info_type wtw_desription;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    public DateTime request_time;

    public wlmInfoRequest() {
    }

    public wlmInfoRequest(wlm_info_type wtw_desription, DateTime request_time) {
        this.wtw_desription = wtw_desription;
        this.request_time = request_time;
    }
}

[MessageContract(WrapperName = "wlmInfoResponse", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmInfoResponse {

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 0)]
    public wlm_status_code_type wlm_status_code;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    public wlm_info_type[] wlm_file_list;

    public wlmInfoResponse() {
    }

    public wlmInfoResponse(wlm_status_code_type wlm_status_code, wlm_info_type[] wlm_file_list) {
        this.wlm_status_code = wlm_status_code;
        this.wlm_file_list = wlm_file_list;
    }
}

[MessageContract(WrapperName = "wlmByPosition", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmByPositionRequest {

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 0)]
    public decimal latitude;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    public decimal longitude;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 2)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public decimal? matching_radius;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 3)]
    public DateTime request_time;

    public wlmByPositionRequest() {
    }

    public wlmByPositionRequest(decimal latitude, decimal longitude, decimal? matching_radius, DateTime request_time) {
        this.latitude = latitude;
        this.longitude = longitude;
        this.matching_radius = matching_radius;
        this.request_time = request_time;
    }
}

[MessageContract(WrapperName = "wlmByPositionResponse", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmByPositionResponse {

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 0)]
    public wlm_status_code_type wlm_status_code;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    [System.Xml.Serialization.XmlArrayItemAttribute("wlc", Namespace = "http://ienc.openecdis.org/", IsNullable = false)]
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
    public wlc[] wlm_file_list;

    public wlmByPositionResponse() {
    }

    public wlmByPositionResponse(wlm_status_code_type wlm_status_code, wlc[] wlm_file_list) {
        this.wlm_status_code = wlm_status_code;
        this.wlm_file_list = wlm_file_list;
    }
}

[MessageContract(WrapperName = "wlmBySection", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmBySectionRequest {

    [MessageBodyMember(Namespace = "http://ienc.openecdis.org/", Order = 0)]
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ienc.openecdis.org/")]
    public string wtw_s;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    public decimal section_start;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 2)]
    public decimal section_end;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 3)]
    public DateTime request_time;

    public wlmBySectionRequest() {
    }

    public wlmBySectionRequest(string wtw_s, decimal section_start, decimal section_end, DateTime request_time) {
        this.wtw_s = wtw_s;
        this.section_start = section_start;
        this.section_end = section_end;
        this.request_time = request_time;
    }
}

[MessageContract(WrapperName = "wlmBySectionResponse", WrapperNamespace = "http://via-donau.org/wlm-service/", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class wlmBySectionResponse {

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 0)]
    public wlm_status_code_type wlm_status_code;

    [MessageBodyMember(Namespace = "http://via-donau.org/wlm-service/", Order = 1)]
    [System.Xml.Serialization.XmlArrayItemAttribute("wlc", Namespace = "http://ienc.openecdis.org/", IsNullable = false)]
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
    public wlc[] wlm_file_list;

    public wlmBySectionResponse() {
    }

    public wlmBySectionResponse(wlm_status_code_type wlm_status_code, wlc[] wlm_file_list) {
        this.wlm_status_code = wlm_status_code;
        this.wlm_file_list = wlm_file_list;
    }
}

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public partial interface WlmServiceInterfaceChannel : WlmServiceInterface, IClientChannel {
}

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough()]
public partial class WlmServiceInterfaceClient : ClientBase<WlmServiceInterface>, WlmServiceInterface {

    public WlmServiceInterfaceClient() {
    }

    public WlmServiceInterfaceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
    }

    public WlmServiceInterfaceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
    }

    public WlmServiceInterfaceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
    }

    public WlmServiceInterfaceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
    }

    public wlmInfoResponse wlmInfo(wlmInfoRequest request) {
        return base.Channel.wlmInfo(request);
    }

    public System.Threading.Tasks.Task<wlmInfoResponse> wlmInfoAsync(wlmInfoRequest request) {
        return base.Channel.wlmInfoAsync(request);
    }

    public wlmByPositionResponse wlmByPosition(wlmByPositionRequest request) {
        return base.Channel.wlmByPosition(request);
    }

    public System.Threading.Tasks.Task<wlmByPositionResponse> wlmByPositionAsync(wlmByPositionRequest request) {
        return base.Channel.wlmByPositionAsync(request);
    }

    public wlmBySectionResponse wlmBySection(wlmBySectionRequest request) {
        return base.Channel.wlmBySection(request);
    }

    public System.Threading.Tasks.Task<wlmBySectionResponse> wlmBySectionAsync(wlmBySectionRequest request) {
        return base.Channel.wlmBySectionAsync(request);
    }
}
