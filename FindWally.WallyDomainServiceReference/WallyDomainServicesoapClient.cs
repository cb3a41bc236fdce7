namespace FindWally.WallyDomainServiceReference {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WallyDomainServiceReference.WallyDomainServicesoap")]
    public interface WallyDomainServicesoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WallyDomainServicesoap/GetFindWally", ReplyAction="http://tempuri.org/WallyDomainServicesoap/GetFindWallyResponse"), System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/WallyDomainServicesoap/GetFindWallyDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
        System.IAsyncResult BeginGetFindWally(System.AsyncCallback callback, object asyncState);
        
        FindWally.WallyDomainServiceReference.QueryResultOfWallys EndGetFindWally(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WallyDomainServicesoap/SaveWallyLocation", ReplyAction="http://tempuri.org/WallyDomainServicesoap/SaveWallyLocationResponse"), System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/WallyDomainServicesoap/SaveWallyLocationDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
        System.IAsyncResult BeginSaveWallyLocation(string key, string name, double lat, double lon, System.AsyncCallback callback, object asyncState);
        
        void EndSaveWallyLocation(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WallyDomainServicesoapClient : System.ServiceModel.ClientBase<WallyDomainServicesoap>, WallyDomainServicesoap {
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate onBeginGetFindWallyDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate onEndGetFindWallyDelegate;
        
        private System.Threading.SendOrPostCallback onGetFindWallyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate onBeginSaveWallyLocationDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate onEndSaveWallyLocationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveWallyLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public WallyDomainServicesoapClient() {
        }
        
        public WallyDomainServicesoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WallyDomainServicesoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WallyDomainServicesoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WallyDomainServicesoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an Ht" +
                            "tpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetFindWallyCompletedEventArgs> GetFindWallyCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWallyLocationCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WallyDomainServicesoap.BeginGetFindWally(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFindWally(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindWally.WallyDomainServiceReference.QueryResultOfWallys WallyDomainServicesoap.EndGetFindWally(System.IAsyncResult result) {
            return base.Channel.EndGetFindWally(result);
        }
        
        private System.IAsyncResult OnBeginGetFindWally(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((WallyDomainServicesoap)(this)).BeginGetFindWally(callback, asyncState);
        }
        
        private object[] OnEndGetFindWally(System.IAsyncResult result) {
            FindWally.WallyDomainServiceReference.QueryResultOfWallys retVal = ((WallyDomainServicesoap)(this)).EndGetFindWally(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFindWallyCompleted(object state) {
            if ((this.GetFindWallyCompleted != null)) {
                System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFindWallyCompleted(this, new GetFindWallyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFindWallyAsync() {
            this.GetFindWallyAsync(null);
        }
        
        public void GetFindWallyAsync(object userState) {
            if ((this.onBeginGetFindWallyDelegate == null)) {
                this.onBeginGetFindWallyDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate(this.OnBeginGetFindWally);
            }
            if ((this.onEndGetFindWallyDelegate == null)) {
                this.onEndGetFindWallyDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate(this.OnEndGetFindWally);
            }
            if ((this.onGetFindWallyCompletedDelegate == null)) {
                this.onGetFindWallyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFindWallyCompleted);
            }
            base.InvokeAsync(this.onBeginGetFindWallyDelegate, null, this.onEndGetFindWallyDelegate, this.onGetFindWallyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WallyDomainServicesoap.BeginSaveWallyLocation(string key, string name, double lat, double lon, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWallyLocation(key, name, lat, lon, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WallyDomainServicesoap.EndSaveWallyLocation(System.IAsyncResult result) {
            base.Channel.EndSaveWallyLocation(result);
        }
        
        private System.IAsyncResult OnBeginSaveWallyLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string key = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            double lat = ((double)(inValues[2]));
            double lon = ((double)(inValues[3]));
            return ((WallyDomainServicesoap)(this)).BeginSaveWallyLocation(key, name, lat, lon, callback, asyncState);
        }
        
        private object[] OnEndSaveWallyLocation(System.IAsyncResult result) {
            ((WallyDomainServicesoap)(this)).EndSaveWallyLocation(result);
            return null;
        }
        
        private void OnSaveWallyLocationCompleted(object state) {
            if ((this.SaveWallyLocationCompleted != null)) {
                System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveWallyLocationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveWallyLocationAsync(string key, string name, double lat, double lon) {
            this.SaveWallyLocationAsync(key, name, lat, lon, null);
        }
        
        public void SaveWallyLocationAsync(string key, string name, double lat, double lon, object userState) {
            if ((this.onBeginSaveWallyLocationDelegate == null)) {
                this.onBeginSaveWallyLocationDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate(this.OnBeginSaveWallyLocation);
            }
            if ((this.onEndSaveWallyLocationDelegate == null)) {
                this.onEndSaveWallyLocationDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate(this.OnEndSaveWallyLocation);
            }
            if ((this.onSaveWallyLocationCompletedDelegate == null)) {
                this.onSaveWallyLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWallyLocationCompleted);
            }
            base.InvokeAsync(this.onBeginSaveWallyLocationDelegate, new object[] {
                        key,
                        name,
                        lat,
                        lon}, this.onEndSaveWallyLocationDelegate, this.onSaveWallyLocationCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WallyDomainServicesoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<WallyDomainServicesoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override WallyDomainServicesoap CreateChannel() {
            return new WallyDomainServicesoapClientChannel(this);
        }
        
        private class WallyDomainServicesoapClientChannel : System.ServiceModel.ClientBase<WallyDomainServicesoap>.ChannelBase<WallyDomainServicesoap>, WallyDomainServicesoap {
            
            public WallyDomainServicesoapClientChannel(System.ServiceModel.ClientBase<WallyDomainServicesoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetFindWally(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetFindWally", _args, callback, asyncState);
                return _result;
            }
            
            public FindWally.WallyDomainServiceReference.QueryResultOfWallys EndGetFindWally(System.IAsyncResult result) {
                object[] _args = new object[0];
                FindWally.WallyDomainServiceReference.QueryResultOfWallys _result = ((FindWally.WallyDomainServiceReference.QueryResultOfWallys)(base.EndInvoke("GetFindWally", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveWallyLocation(string key, string name, double lat, double lon, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = key;
                _args[1] = name;
                _args[2] = lat;
                _args[3] = lon;
                System.IAsyncResult _result = base.BeginInvoke("SaveWallyLocation", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSaveWallyLocation(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SaveWallyLocation", _args, result);
            }
        }
    }
}
