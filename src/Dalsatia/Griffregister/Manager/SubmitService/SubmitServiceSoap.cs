namespace Dalsatia.Griffregister.Manager.SubmitService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://griffregister.example/", ConfigurationName="SubmitService.SubmitServiceSoap")]
    public interface SubmitServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://griffregister.example/order", ReplyAction="*")]
        orderResponse order(orderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://griffregister.example/orderSupervised", ReplyAction="*")]
        orderSupervisedResponse orderSupervised(orderSupervisedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://griffregister.example/isOrderProcessed", ReplyAction="*")]
        bool isOrderProcessed(Status currentStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://griffregister.example/isOrderAccepted", ReplyAction="*")]
        bool isOrderAccepted(Status currentStatus);
    }
}
