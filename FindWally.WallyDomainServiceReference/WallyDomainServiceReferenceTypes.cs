namespace FindWally.WallyDomainServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResultOfWallys", Namespace="DomainServices")]
    public partial class QueryResultOfWallys : object {
        
        private WallyMapWebSite.POCOModel.Wallys[] RootResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WallyMapWebSite.POCOModel.Wallys[] RootResults {
            get {
                return this.RootResultsField;
            }
            set {
                this.RootResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DomainServiceFault", Namespace="DomainServices")]
    public partial class DomainServiceFault : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetFindWallyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFindWallyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public FindWally.WallyDomainServiceReference.QueryResultOfWallys Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((FindWally.WallyDomainServiceReference.QueryResultOfWallys)(this.results[0]));
            }
        }
    }
}
