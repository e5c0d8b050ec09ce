namespace Dalsatia.Griffregister.Manager.SubmitService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class orderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="order", Namespace="http://griffregister.dalsatia.example/", Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.orderRequestBody Body;
        
        public orderRequest() {
        }
        
        public orderRequest(Dalsatia.Griffregister.Manager.SubmitService.orderRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://griffregister.dalsatia.example/")]
    public partial class orderRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public orderRequestBody() {
        }
        
        public orderRequestBody(string xml, string password) {
            this.xml = xml;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class orderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="orderResponse", Namespace="http://griffregister.dalsatia.example/", Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.orderResponseBody Body;
        
        public orderResponse() {
        }
        
        public orderResponse(Dalsatia.Griffregister.Manager.SubmitService.orderResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://griffregister.dalsatia.example/")]
    public partial class orderResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.Status orderResult;
        
        public orderResponseBody() {
        }
        
        public orderResponseBody(Dalsatia.Griffregister.Manager.SubmitService.Status orderResult) {
            this.orderResult = orderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class orderSupervisedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="orderSupervised", Namespace="http://griffregister.dalsatia.example/", Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequestBody Body;
        
        public orderSupervisedRequest() {
        }
        
        public orderSupervisedRequest(Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://griffregister.dalsatia.example/")]
    public partial class orderSupervisedRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public orderSupervisedRequestBody() {
        }
        
        public orderSupervisedRequestBody(string xml, string password) {
            this.xml = xml;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class orderSupervisedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="orderSupervisedResponse", Namespace="http://griffregister.dalsatia.example/", Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedResponseBody Body;
        
        public orderSupervisedResponse() {
        }
        
        public orderSupervisedResponse(Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://griffregister.dalsatia.example/")]
    public partial class orderSupervisedResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Dalsatia.Griffregister.Manager.SubmitService.Status orderSupervisedResult;
        
        public orderSupervisedResponseBody() {
        }
        
        public orderSupervisedResponseBody(Dalsatia.Griffregister.Manager.SubmitService.Status orderSupervisedResult) {
            this.orderSupervisedResult = orderSupervisedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SubmitServiceSoapClient : System.ServiceModel.ClientBase<Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap>, Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap {
        
        public SubmitServiceSoapClient() {
        }
        
        public SubmitServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SubmitServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SubmitServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SubmitServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dalsatia.Griffregister.Manager.SubmitService.orderResponse Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap.order(Dalsatia.Griffregister.Manager.SubmitService.orderRequest request) {
            return base.Channel.order(request);
        }
        
        public Dalsatia.Griffregister.Manager.SubmitService.Status order(string xml, string password) {
            Dalsatia.Griffregister.Manager.SubmitService.orderRequest inValue = new Dalsatia.Griffregister.Manager.SubmitService.orderRequest();
            inValue.Body = new Dalsatia.Griffregister.Manager.SubmitService.orderRequestBody();
            inValue.Body.xml = xml;
            inValue.Body.password = password;
            Dalsatia.Griffregister.Manager.SubmitService.orderResponse retVal = ((Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap)(this)).order(inValue);
            return retVal.Body.orderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedResponse Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap.orderSupervised(Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequest request) {
            return base.Channel.orderSupervised(request);
        }
        
        public Dalsatia.Griffregister.Manager.SubmitService.Status orderSupervised(string xml, string password) {
            Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequest inValue = new Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequest();
            inValue.Body = new Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedRequestBody();
            inValue.Body.xml = xml;
            inValue.Body.password = password;
            Dalsatia.Griffregister.Manager.SubmitService.orderSupervisedResponse retVal = ((Dalsatia.Griffregister.Manager.SubmitService.SubmitServiceSoap)(this)).orderSupervised(inValue);
            return retVal.Body.orderSupervisedResult;
        }
        
        public bool isOrderProcessed(Dalsatia.Griffregister.Manager.SubmitService.Status currentStatus) {
            return base.Channel.isOrderProcessed(currentStatus);
        }
        
        public bool isOrderAccepted(Dalsatia.Griffregister.Manager.SubmitService.Status currentStatus) {
            return base.Channel.isOrderAccepted(currentStatus);
        }
    }
}
