namespace MellaRex.LandmarkAuthenticateService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSBaseNode", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.Nodes")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MellaRex.LandmarkAuthenticateService.IOSShareEventNode))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSBaseNode : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanAppearBeforeStartNodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> NextSiblingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] ParentIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSBaseNode.NodeType TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double XPosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double YPosField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanAppearBeforeStartNode {
            get {
                return this.CanAppearBeforeStartNodeField;
            }
            set {
                if ((this.CanAppearBeforeStartNodeField.Equals(value) != true)) {
                    this.CanAppearBeforeStartNodeField = value;
                    this.RaisePropertyChanged("CanAppearBeforeStartNode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Height {
            get {
                return this.HeightField;
            }
            set {
                if ((this.HeightField.Equals(value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NextSibling {
            get {
                return this.NextSiblingField;
            }
            set {
                if ((this.NextSiblingField.Equals(value) != true)) {
                    this.NextSiblingField = value;
                    this.RaisePropertyChanged("NextSibling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] ParentIDs {
            get {
                return this.ParentIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentIDsField, value) != true)) {
                    this.ParentIDsField = value;
                    this.RaisePropertyChanged("ParentIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSBaseNode.NodeType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Width {
            get {
                return this.WidthField;
            }
            set {
                if ((this.WidthField.Equals(value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double XPos {
            get {
                return this.XPosField;
            }
            set {
                if ((this.XPosField.Equals(value) != true)) {
                    this.XPosField = value;
                    this.RaisePropertyChanged("XPos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double YPos {
            get {
                return this.YPosField;
            }
            set {
                if ((this.YPosField.Equals(value) != true)) {
                    this.YPosField = value;
                    this.RaisePropertyChanged("YPos");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="IOSBaseNode.NodeType", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.Nodes")]
        public enum NodeType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntStartScreen = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntLayout = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntFilter = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntCustomInsert = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntShare = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntPreview = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntSurveyDisclaimer = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntEdit = 8,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntAgeGate = 9,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntPhoto = 10,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntVideo = 11,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntGif = 12,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ntMorph = 13,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSShareEventNode", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.Nodes")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSShareEventNode : MellaRex.LandmarkAuthenticateService.IOSBaseNode {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSEmailSharingOption EmailOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSFacebookSharingOption FacebookOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSInstagramSharingOption InstagramOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSTextSharingOption TextOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSTwitterSharingOption TwitterOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSUniqueUrlSharingOption UniqueUrlOptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSEmailSharingOption EmailOption {
            get {
                return this.EmailOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailOptionField, value) != true)) {
                    this.EmailOptionField = value;
                    this.RaisePropertyChanged("EmailOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSFacebookSharingOption FacebookOption {
            get {
                return this.FacebookOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FacebookOptionField, value) != true)) {
                    this.FacebookOptionField = value;
                    this.RaisePropertyChanged("FacebookOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSInstagramSharingOption InstagramOption {
            get {
                return this.InstagramOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.InstagramOptionField, value) != true)) {
                    this.InstagramOptionField = value;
                    this.RaisePropertyChanged("InstagramOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSTextSharingOption TextOption {
            get {
                return this.TextOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TextOptionField, value) != true)) {
                    this.TextOptionField = value;
                    this.RaisePropertyChanged("TextOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSTwitterSharingOption TwitterOption {
            get {
                return this.TwitterOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TwitterOptionField, value) != true)) {
                    this.TwitterOptionField = value;
                    this.RaisePropertyChanged("TwitterOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSUniqueUrlSharingOption UniqueUrlOption {
            get {
                return this.UniqueUrlOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueUrlOptionField, value) != true)) {
                    this.UniqueUrlOptionField = value;
                    this.RaisePropertyChanged("UniqueUrlOption");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSEmailSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSEmailSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.EmailSendAsType EmailSendAsTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FooterSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeaderSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageTextSectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHtmlEditorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSSmtpSetting SmtpSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SmtpSettingEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fromAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fromDisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string subjectLineField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.EmailSendAsType EmailSendAsType {
            get {
                return this.EmailSendAsTypeField;
            }
            set {
                if ((this.EmailSendAsTypeField.Equals(value) != true)) {
                    this.EmailSendAsTypeField = value;
                    this.RaisePropertyChanged("EmailSendAsType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FooterSection {
            get {
                return this.FooterSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.FooterSectionField, value) != true)) {
                    this.FooterSectionField = value;
                    this.RaisePropertyChanged("FooterSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeaderSection {
            get {
                return this.HeaderSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderSectionField, value) != true)) {
                    this.HeaderSectionField = value;
                    this.RaisePropertyChanged("HeaderSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageTextSection {
            get {
                return this.ImageTextSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageTextSectionField, value) != true)) {
                    this.ImageTextSectionField = value;
                    this.RaisePropertyChanged("ImageTextSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHtmlEditor {
            get {
                return this.IsHtmlEditorField;
            }
            set {
                if ((this.IsHtmlEditorField.Equals(value) != true)) {
                    this.IsHtmlEditorField = value;
                    this.RaisePropertyChanged("IsHtmlEditor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSSmtpSetting SmtpSetting {
            get {
                return this.SmtpSettingField;
            }
            set {
                if ((object.ReferenceEquals(this.SmtpSettingField, value) != true)) {
                    this.SmtpSettingField = value;
                    this.RaisePropertyChanged("SmtpSetting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmtpSettingEnabled {
            get {
                return this.SmtpSettingEnabledField;
            }
            set {
                if ((this.SmtpSettingEnabledField.Equals(value) != true)) {
                    this.SmtpSettingEnabledField = value;
                    this.RaisePropertyChanged("SmtpSettingEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fromAddress {
            get {
                return this.fromAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.fromAddressField, value) != true)) {
                    this.fromAddressField = value;
                    this.RaisePropertyChanged("fromAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fromDisplayName {
            get {
                return this.fromDisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fromDisplayNameField, value) != true)) {
                    this.fromDisplayNameField = value;
                    this.RaisePropertyChanged("fromDisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string subjectLine {
            get {
                return this.subjectLineField;
            }
            set {
                if ((object.ReferenceEquals(this.subjectLineField, value) != true)) {
                    this.subjectLineField = value;
                    this.RaisePropertyChanged("subjectLine");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSFacebookSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSFacebookSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSInstagramSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSInstagramSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSTextSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSTextSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TextSendAsType TextSendAsTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioAccountNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioAccountSidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioAuthTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioMessagingServiceSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioPhoneNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TextSendAsType TextSendAsType {
            get {
                return this.TextSendAsTypeField;
            }
            set {
                if ((this.TextSendAsTypeField.Equals(value) != true)) {
                    this.TextSendAsTypeField = value;
                    this.RaisePropertyChanged("TextSendAsType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioAccountName {
            get {
                return this.TwilioAccountNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioAccountNameField, value) != true)) {
                    this.TwilioAccountNameField = value;
                    this.RaisePropertyChanged("TwilioAccountName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioAccountSid {
            get {
                return this.TwilioAccountSidField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioAccountSidField, value) != true)) {
                    this.TwilioAccountSidField = value;
                    this.RaisePropertyChanged("TwilioAccountSid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioAuthToken {
            get {
                return this.TwilioAuthTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioAuthTokenField, value) != true)) {
                    this.TwilioAuthTokenField = value;
                    this.RaisePropertyChanged("TwilioAuthToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioMessagingServiceSID {
            get {
                return this.TwilioMessagingServiceSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioMessagingServiceSIDField, value) != true)) {
                    this.TwilioMessagingServiceSIDField = value;
                    this.RaisePropertyChanged("TwilioMessagingServiceSID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioPhoneNumber {
            get {
                return this.TwilioPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioPhoneNumberField, value) != true)) {
                    this.TwilioPhoneNumberField = value;
                    this.RaisePropertyChanged("TwilioPhoneNumber");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSTwitterSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSTwitterSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TwitterSendAsType TwitterSendAsTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TwitterSendAsType TwitterSendAsType {
            get {
                return this.TwitterSendAsTypeField;
            }
            set {
                if ((this.TwitterSendAsTypeField.Equals(value) != true)) {
                    this.TwitterSendAsTypeField = value;
                    this.RaisePropertyChanged("TwitterSendAsType");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IOSUniqueUrlSharingOption", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption" +
        "")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IOSUniqueUrlSharingOption : MellaRex.LandmarkAuthenticateService.SharingOption {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackgroundImageFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DownloadImageEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSEmailShareButtonSettings EmailShareButtonSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FacebookCommentBoxEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FacebookEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FooterSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoogleAnalyticsTrackingCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeaderImageFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeaderSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InstagramEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSInstagramShareButtonSettings InstagramShareButtonSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SnapchatEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSSnapchatShareButtonSettings SnapchatShareButtonSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ThemeColorType ThemeColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TileBackgroundImageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TwitterEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSTwitterShareButtonSettings TwitterShareButtonSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WhatsAppEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.LandmarkAuthenticateService.IOSWhatsAppShareButtonSettings WhatsAppShareButtonSettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackgroundImageFile {
            get {
                return this.BackgroundImageFileField;
            }
            set {
                if ((object.ReferenceEquals(this.BackgroundImageFileField, value) != true)) {
                    this.BackgroundImageFileField = value;
                    this.RaisePropertyChanged("BackgroundImageFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DownloadImageEnabled {
            get {
                return this.DownloadImageEnabledField;
            }
            set {
                if ((this.DownloadImageEnabledField.Equals(value) != true)) {
                    this.DownloadImageEnabledField = value;
                    this.RaisePropertyChanged("DownloadImageEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailEnabled {
            get {
                return this.EmailEnabledField;
            }
            set {
                if ((this.EmailEnabledField.Equals(value) != true)) {
                    this.EmailEnabledField = value;
                    this.RaisePropertyChanged("EmailEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSEmailShareButtonSettings EmailShareButtonSettings {
            get {
                return this.EmailShareButtonSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailShareButtonSettingsField, value) != true)) {
                    this.EmailShareButtonSettingsField = value;
                    this.RaisePropertyChanged("EmailShareButtonSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FacebookCommentBoxEnabled {
            get {
                return this.FacebookCommentBoxEnabledField;
            }
            set {
                if ((this.FacebookCommentBoxEnabledField.Equals(value) != true)) {
                    this.FacebookCommentBoxEnabledField = value;
                    this.RaisePropertyChanged("FacebookCommentBoxEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FacebookEnabled {
            get {
                return this.FacebookEnabledField;
            }
            set {
                if ((this.FacebookEnabledField.Equals(value) != true)) {
                    this.FacebookEnabledField = value;
                    this.RaisePropertyChanged("FacebookEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FooterSection {
            get {
                return this.FooterSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.FooterSectionField, value) != true)) {
                    this.FooterSectionField = value;
                    this.RaisePropertyChanged("FooterSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoogleAnalyticsTrackingCode {
            get {
                return this.GoogleAnalyticsTrackingCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GoogleAnalyticsTrackingCodeField, value) != true)) {
                    this.GoogleAnalyticsTrackingCodeField = value;
                    this.RaisePropertyChanged("GoogleAnalyticsTrackingCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeaderImageFile {
            get {
                return this.HeaderImageFileField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderImageFileField, value) != true)) {
                    this.HeaderImageFileField = value;
                    this.RaisePropertyChanged("HeaderImageFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeaderSection {
            get {
                return this.HeaderSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderSectionField, value) != true)) {
                    this.HeaderSectionField = value;
                    this.RaisePropertyChanged("HeaderSection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InstagramEnabled {
            get {
                return this.InstagramEnabledField;
            }
            set {
                if ((this.InstagramEnabledField.Equals(value) != true)) {
                    this.InstagramEnabledField = value;
                    this.RaisePropertyChanged("InstagramEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSInstagramShareButtonSettings InstagramShareButtonSettings {
            get {
                return this.InstagramShareButtonSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.InstagramShareButtonSettingsField, value) != true)) {
                    this.InstagramShareButtonSettingsField = value;
                    this.RaisePropertyChanged("InstagramShareButtonSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageDescription {
            get {
                return this.PageDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PageDescriptionField, value) != true)) {
                    this.PageDescriptionField = value;
                    this.RaisePropertyChanged("PageDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageTitle {
            get {
                return this.PageTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.PageTitleField, value) != true)) {
                    this.PageTitleField = value;
                    this.RaisePropertyChanged("PageTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapchatEnabled {
            get {
                return this.SnapchatEnabledField;
            }
            set {
                if ((this.SnapchatEnabledField.Equals(value) != true)) {
                    this.SnapchatEnabledField = value;
                    this.RaisePropertyChanged("SnapchatEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSSnapchatShareButtonSettings SnapchatShareButtonSettings {
            get {
                return this.SnapchatShareButtonSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.SnapchatShareButtonSettingsField, value) != true)) {
                    this.SnapchatShareButtonSettingsField = value;
                    this.RaisePropertyChanged("SnapchatShareButtonSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ThemeColorType ThemeColor {
            get {
                return this.ThemeColorField;
            }
            set {
                if ((this.ThemeColorField.Equals(value) != true)) {
                    this.ThemeColorField = value;
                    this.RaisePropertyChanged("ThemeColor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TileBackgroundImage {
            get {
                return this.TileBackgroundImageField;
            }
            set {
                if ((this.TileBackgroundImageField.Equals(value) != true)) {
                    this.TileBackgroundImageField = value;
                    this.RaisePropertyChanged("TileBackgroundImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TwitterEnabled {
            get {
                return this.TwitterEnabledField;
            }
            set {
                if ((this.TwitterEnabledField.Equals(value) != true)) {
                    this.TwitterEnabledField = value;
                    this.RaisePropertyChanged("TwitterEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSTwitterShareButtonSettings TwitterShareButtonSettings {
            get {
                return this.TwitterShareButtonSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.TwitterShareButtonSettingsField, value) != true)) {
                    this.TwitterShareButtonSettingsField = value;
                    this.RaisePropertyChanged("TwitterShareButtonSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WhatsAppEnabled {
            get {
                return this.WhatsAppEnabledField;
            }
            set {
                if ((this.WhatsAppEnabledField.Equals(value) != true)) {
                    this.WhatsAppEnabledField = value;
                    this.RaisePropertyChanged("WhatsAppEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.LandmarkAuthenticateService.IOSWhatsAppShareButtonSettings WhatsAppShareButtonSettings {
            get {
                return this.WhatsAppShareButtonSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.WhatsAppShareButtonSettingsField, value) != true)) {
                    this.WhatsAppShareButtonSettingsField = value;
                    this.RaisePropertyChanged("WhatsAppShareButtonSettings");
                }
            }
        }
    }
}
