namespace TPDUploader.WebReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Client of the upload service. Each call sends one request, document/literal and bare, to the
    /// address in the TPDServiceUrl setting.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TPDServiceSoapBinding", Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class TPDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public TPDService() {
            this.Url = MyAppSettings.Default.TPDServiceUrl;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("FinalDelivery", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FinalDeliveryResponse", Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
        public FinalDeliveryResponse FinalDelivery([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")] FinalDeliveryRequest FinalDeliveryRequest) {
            object[] results = this.Invoke("FinalDelivery", new object[] {
                        FinalDeliveryRequest});
            return ((FinalDeliveryResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("FinalPickup", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FinalPickupResponse", Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
        public FinalPickupResponse FinalPickup([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")] FinalPickupRequest FinalPickupRequest) {
            object[] results = this.Invoke("FinalPickup", new object[] {
                        FinalPickupRequest});
            return ((FinalPickupResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("BuildingScan", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BuildingScanResponse", Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
        public BuildingScanResponse BuildingScan([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")] BuildingScanRequest BuildingScanRequest) {
            object[] results = this.Invoke("BuildingScan", new object[] {
                        BuildingScanRequest});
            return ((BuildingScanResponse)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public enum XmlDensity {
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        RESIDENTIAL,
        
        /// <remarks/>
        COMMERCIAL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public enum XmlPaymentType {
        
        /// <remarks/>
        CASH,
        
        /// <remarks/>
        CHEQUE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlPayment {
        
        private XmlMonetaryValue valueField;
        
        private XmlPaymentType typeField;
        
        /// <remarks/>
        public XmlMonetaryValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public XmlPaymentType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlFinalPackage : XmlPackage {
        
        private string scanCodeField;
        
        private XmlPayment paymentField;
        
        private string delRemarkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string scanCode {
            get {
                return this.scanCodeField;
            }
            set {
                this.scanCodeField = value;
            }
        }
        
        /// <remarks/>
        public XmlPayment payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string delRemark {
            get {
                return this.delRemarkField;
            }
            set {
                this.delRemarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlFinalDeliveryStop : XmlStop {
        
        private System.DateTime stopTimeField;
        
        private string sigConfirmField;
        
        private XmlFinalPackage[] packagesField;
        
        /// <remarks/>
        public System.DateTime stopTime {
            get {
                return this.stopTimeField;
            }
            set {
                this.stopTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sigConfirm {
            get {
                return this.sigConfirmField;
            }
            set {
                this.sigConfirmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("packages")]
        public XmlFinalPackage[] packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlFinalPickupStop : XmlStop {
        
        private System.DateTime stopTimeField;
        
        private XmlFinalPackage[] packagesField;
        
        /// <remarks/>
        public System.DateTime stopTime {
            get {
                return this.stopTimeField;
            }
            set {
                this.stopTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("packages")]
        public XmlFinalPackage[] packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlPlannedDeliveryStop : XmlStop {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class FinalDeliveryRequest : XmlRequest {
        
        private XmlFinalDeliveryStop stopField;
        
        /// <remarks/>
        public XmlFinalDeliveryStop stop {
            get {
                return this.stopField;
            }
            set {
                this.stopField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class FinalPickupRequest : XmlRequest {
        
        private XmlFinalPickupStop stopField;
        
        /// <remarks/>
        public XmlFinalPickupStop stop {
            get {
                return this.stopField;
            }
            set {
                this.stopField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class BuildingScanRequest : XmlRequest {
        
        private XmlBuildingScan[] scansField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scans")]
        public XmlBuildingScan[] scans {
            get {
                return this.scansField;
            }
            set {
                this.scansField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class FinalDeliveryResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class FinalPickupResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class BuildingScanResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
}
