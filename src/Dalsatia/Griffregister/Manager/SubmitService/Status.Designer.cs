namespace Dalsatia.Griffregister.Manager.SubmitService {
    using System.Runtime.Serialization;
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Status", Namespace="http://griffregister.example/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum Status : int {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Generated = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Parsed = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Initializing = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FormatError = 5,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EMailError = 6,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FOPError = 7,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 8,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsufficientBestellerDataError = 9,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NoGUIDError = 10,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ZeroLaschenError = 11,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PasswordWrongError = 12,
    }
}
