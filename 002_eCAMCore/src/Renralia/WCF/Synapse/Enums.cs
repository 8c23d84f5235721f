namespace Renralia.WCF.Synapse {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DemoType", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse")]
    public enum DemoType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sigma = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MenuPick = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eCam = 3
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveType", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse")]
    public enum ActiveType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveOnly = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InactiveOnly = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationType", Namespace="http://schemas.datacontract.org/2004/07/Renralia.WCF.Synapse")]
    public enum LocationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organisation = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trust = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Zone = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hospital = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Section = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ward = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WardArea = 7,
    }
}
