namespace TPDUploader.WebReference
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlRequest
    {

        private string locationField;

        private string loopField;

        private string deviceNameField;

        private long versionField;

        private string languageField;

        private string countryField;

        private string keyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string loop
        {
            get
            {
                return this.loopField;
            }
            set
            {
                this.loopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string deviceName
        {
            get
            {
                return this.deviceNameField;
            }
            set
            {
                this.deviceNameField = value;
            }
        }

        /// <remarks/>
        public long version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class PlannedPickupRequest : XmlRequest
    {

        private XmlPlannedPickupStop stopField;

        /// <remarks/>
        public XmlPlannedPickupStop stop
        {
            get
            {
                return this.stopField;
            }
            set
            {
                this.stopField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlFinalPickupStop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlPlannedPickupStop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlPlannedDeliveryStop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlFinalDeliveryStop))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlStop
    {

        private long stopIdField;

        private bool stopIdFieldSpecified;

        private string slicOverrideField;

        private System.DateTime planDateField;

        private int planSequenceField;

        private XmlDensity densityField;

        private XmlAddress addressField;

        private string userRefOneField;

        private string userRefTwoField;

        private string userRefThreeField;

        /// <remarks/>
        public long stopId
        {
            get
            {
                return this.stopIdField;
            }
            set
            {
                this.stopIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopIdSpecified
        {
            get
            {
                return this.stopIdFieldSpecified;
            }
            set
            {
                this.stopIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string slicOverride
        {
            get
            {
                return this.slicOverrideField;
            }
            set
            {
                this.slicOverrideField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime planDate
        {
            get
            {
                return this.planDateField;
            }
            set
            {
                this.planDateField = value;
            }
        }

        /// <remarks/>
        public int planSequence
        {
            get
            {
                return this.planSequenceField;
            }
            set
            {
                this.planSequenceField = value;
            }
        }

        /// <remarks/>
        public XmlDensity density
        {
            get
            {
                return this.densityField;
            }
            set
            {
                this.densityField = value;
            }
        }

        /// <remarks/>
        public XmlAddress address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefOne
        {
            get
            {
                return this.userRefOneField;
            }
            set
            {
                this.userRefOneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefTwo
        {
            get
            {
                return this.userRefTwoField;
            }
            set
            {
                this.userRefTwoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefThree
        {
            get
            {
                return this.userRefThreeField;
            }
            set
            {
                this.userRefThreeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlPlannedPickupStop : XmlStop
    {

        private XmlPackage[] packagesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("packages")]
        public XmlPackage[] packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlFinalPackage))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlPackage
    {

        private string trackingNumberField;

        private string trackNumTypeField;

        private string shipperAccountField;

        private XmlMonetaryValue declaredValueField;

        private XmlMonetaryValue paymentDueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trackingNumber
        {
            get
            {
                return this.trackingNumberField;
            }
            set
            {
                this.trackingNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trackNumType
        {
            get
            {
                return this.trackNumTypeField;
            }
            set
            {
                this.trackNumTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string shipperAccount
        {
            get
            {
                return this.shipperAccountField;
            }
            set
            {
                this.shipperAccountField = value;
            }
        }

        /// <remarks/>
        public XmlMonetaryValue declaredValue
        {
            get
            {
                return this.declaredValueField;
            }
            set
            {
                this.declaredValueField = value;
            }
        }

        /// <remarks/>
        public XmlMonetaryValue paymentDue
        {
            get
            {
                return this.paymentDueField;
            }
            set
            {
                this.paymentDueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlMonetaryValue
    {

        private decimal amountField;

        private string currencyField;

        /// <remarks/>
        public decimal amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlBuildingScan
    {

        private string scanCodeField;

        private System.DateTime scanTimeField;

        private System.DateTime futureDateField;

        private bool futureDateFieldSpecified;

        private string trackingNumberField;

        private string trackNumTypeField;

        private XmlAddress oldAddressField;

        private XmlAddress newAddressField;

        private string remarksField;

        private string userRefOneField;

        private string userRefTwoField;

        private string userRefThreeField;

        private string dlLoopField;

        private string dlCarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string scanCode
        {
            get
            {
                return this.scanCodeField;
            }
            set
            {
                this.scanCodeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime scanTime
        {
            get
            {
                return this.scanTimeField;
            }
            set
            {
                this.scanTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime futureDate
        {
            get
            {
                return this.futureDateField;
            }
            set
            {
                this.futureDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool futureDateSpecified
        {
            get
            {
                return this.futureDateFieldSpecified;
            }
            set
            {
                this.futureDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trackingNumber
        {
            get
            {
                return this.trackingNumberField;
            }
            set
            {
                this.trackingNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trackNumType
        {
            get
            {
                return this.trackNumTypeField;
            }
            set
            {
                this.trackNumTypeField = value;
            }
        }

        /// <remarks/>
        public XmlAddress oldAddress
        {
            get
            {
                return this.oldAddressField;
            }
            set
            {
                this.oldAddressField = value;
            }
        }

        /// <remarks/>
        public XmlAddress newAddress
        {
            get
            {
                return this.newAddressField;
            }
            set
            {
                this.newAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefOne
        {
            get
            {
                return this.userRefOneField;
            }
            set
            {
                this.userRefOneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefTwo
        {
            get
            {
                return this.userRefTwoField;
            }
            set
            {
                this.userRefTwoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userRefThree
        {
            get
            {
                return this.userRefThreeField;
            }
            set
            {
                this.userRefThreeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dlLoop
        {
            get
            {
                return this.dlLoopField;
            }
            set
            {
                this.dlLoopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dlCar
        {
            get
            {
                return this.dlCarField;
            }
            set
            {
                this.dlCarField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlAddress
    {

        private string customerNameField;

        private string streetNumberField;

        private string streetNamePrefixField;

        private string streetNameField;

        private string streetTypeField;

        private string streetNameSuffixField;

        private string floorNumberField;

        private string suiteNumberField;

        private string stateField;

        private string municipalityField;

        private string barrioField;

        private string postalCodeField;

        private string countryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string customerName
        {
            get
            {
                return this.customerNameField;
            }
            set
            {
                this.customerNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string streetNumber
        {
            get
            {
                return this.streetNumberField;
            }
            set
            {
                this.streetNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string streetNamePrefix
        {
            get
            {
                return this.streetNamePrefixField;
            }
            set
            {
                this.streetNamePrefixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string streetName
        {
            get
            {
                return this.streetNameField;
            }
            set
            {
                this.streetNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string streetType
        {
            get
            {
                return this.streetTypeField;
            }
            set
            {
                this.streetTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string streetNameSuffix
        {
            get
            {
                return this.streetNameSuffixField;
            }
            set
            {
                this.streetNameSuffixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string floorNumber
        {
            get
            {
                return this.floorNumberField;
            }
            set
            {
                this.floorNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string suiteNumber
        {
            get
            {
                return this.suiteNumberField;
            }
            set
            {
                this.suiteNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string municipality
        {
            get
            {
                return this.municipalityField;
            }
            set
            {
                this.municipalityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string barrio
        {
            get
            {
                return this.barrioField;
            }
            set
            {
                this.barrioField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string postalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://wwwapps.ups.com/tpd/tpd.xsd")]
    public partial class XmlInvItem
    {

        private string trackNumField;

        private System.DateTime scanTimeField;

        private string scanCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trackNum
        {
            get
            {
                return this.trackNumField;
            }
            set
            {
                this.trackNumField = value;
            }
        }

        /// <remarks/>
        public System.DateTime scanTime
        {
            get
            {
                return this.scanTimeField;
            }
            set
            {
                this.scanTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string scanCode
        {
            get
            {
                return this.scanCodeField;
            }
            set
            {
                this.scanCodeField = value;
            }
        }
    }
}
