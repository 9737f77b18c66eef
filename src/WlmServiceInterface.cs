using System.ServiceModel;
using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://via-donau.org/wlm-service/", ConfigurationName="WlmServiceInterface")]
public interface WlmServiceInterface {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmInfoIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    wlmInfoResponse wlmInfo(wlmInfoRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmInfoIn", ReplyAction="*")]
    System.Threading.Tasks.Task<wlmInfoResponse> wlmInfoAsync(wlmInfoRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmByPositionIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    wlmByPositionResponse wlmByPosition(wlmByPositionRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmByPositionIn", ReplyAction="*")]
    System.Threading.Tasks.Task<wlmByPositionResponse> wlmByPositionAsync(wlmByPositionRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmBySectionIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    wlmBySectionResponse wlmBySection(wlmBySectionRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://via-donau.org/wlm-service/:wlmBySectionIn", ReplyAction="*")]
    System.Threading.Tasks.Task<wlmBySectionResponse> wlmBySectionAsync(wlmBySectionRequest request);
}
