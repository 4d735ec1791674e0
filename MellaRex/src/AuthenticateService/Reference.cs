namespace MellaRex.AuthenticateService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizableButtonsModel", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    [System.SerializableAttribute()]
    public class CustomizableButtonsModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoneButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacebookButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstagramButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBackButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDoneButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEmailButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFacebookButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInstagramButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPrintButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSMSButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSelectButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTwitterButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUnselectButtonImageAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMSButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelectButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwitterButtonImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnselectButtonImageHashField;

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
        public string BackButtonImageHash {
            get {
                return this.BackButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.BackButtonImageHashField, value) != true)) {
                    this.BackButtonImageHashField = value;
                    this.RaisePropertyChanged("BackButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoneButtonImageHash {
            get {
                return this.DoneButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.DoneButtonImageHashField, value) != true)) {
                    this.DoneButtonImageHashField = value;
                    this.RaisePropertyChanged("DoneButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailButtonImageHash {
            get {
                return this.EmailButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailButtonImageHashField, value) != true)) {
                    this.EmailButtonImageHashField = value;
                    this.RaisePropertyChanged("EmailButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookButtonImageHash {
            get {
                return this.FacebookButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.FacebookButtonImageHashField, value) != true)) {
                    this.FacebookButtonImageHashField = value;
                    this.RaisePropertyChanged("FacebookButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstagramButtonImageHash {
            get {
                return this.InstagramButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.InstagramButtonImageHashField, value) != true)) {
                    this.InstagramButtonImageHashField = value;
                    this.RaisePropertyChanged("InstagramButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBackButtonImageAvailable {
            get {
                return this.IsBackButtonImageAvailableField;
            }
            set {
                if ((this.IsBackButtonImageAvailableField.Equals(value) != true)) {
                    this.IsBackButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsBackButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoneButtonImageAvailable {
            get {
                return this.IsDoneButtonImageAvailableField;
            }
            set {
                if ((this.IsDoneButtonImageAvailableField.Equals(value) != true)) {
                    this.IsDoneButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsDoneButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEmailButtonImageAvailable {
            get {
                return this.IsEmailButtonImageAvailableField;
            }
            set {
                if ((this.IsEmailButtonImageAvailableField.Equals(value) != true)) {
                    this.IsEmailButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsEmailButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFacebookButtonImageAvailable {
            get {
                return this.IsFacebookButtonImageAvailableField;
            }
            set {
                if ((this.IsFacebookButtonImageAvailableField.Equals(value) != true)) {
                    this.IsFacebookButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsFacebookButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInstagramButtonImageAvailable {
            get {
                return this.IsInstagramButtonImageAvailableField;
            }
            set {
                if ((this.IsInstagramButtonImageAvailableField.Equals(value) != true)) {
                    this.IsInstagramButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsInstagramButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPrintButtonImageAvailable {
            get {
                return this.IsPrintButtonImageAvailableField;
            }
            set {
                if ((this.IsPrintButtonImageAvailableField.Equals(value) != true)) {
                    this.IsPrintButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsPrintButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSMSButtonImageAvailable {
            get {
                return this.IsSMSButtonImageAvailableField;
            }
            set {
                if ((this.IsSMSButtonImageAvailableField.Equals(value) != true)) {
                    this.IsSMSButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsSMSButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSelectButtonImageAvailable {
            get {
                return this.IsSelectButtonImageAvailableField;
            }
            set {
                if ((this.IsSelectButtonImageAvailableField.Equals(value) != true)) {
                    this.IsSelectButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsSelectButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTwitterButtonImageAvailable {
            get {
                return this.IsTwitterButtonImageAvailableField;
            }
            set {
                if ((this.IsTwitterButtonImageAvailableField.Equals(value) != true)) {
                    this.IsTwitterButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsTwitterButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUnselectButtonImageAvailable {
            get {
                return this.IsUnselectButtonImageAvailableField;
            }
            set {
                if ((this.IsUnselectButtonImageAvailableField.Equals(value) != true)) {
                    this.IsUnselectButtonImageAvailableField = value;
                    this.RaisePropertyChanged("IsUnselectButtonImageAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrintButtonImageHash {
            get {
                return this.PrintButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.PrintButtonImageHashField, value) != true)) {
                    this.PrintButtonImageHashField = value;
                    this.RaisePropertyChanged("PrintButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSButtonImageHash {
            get {
                return this.SMSButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.SMSButtonImageHashField, value) != true)) {
                    this.SMSButtonImageHashField = value;
                    this.RaisePropertyChanged("SMSButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelectButtonImageHash {
            get {
                return this.SelectButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectButtonImageHashField, value) != true)) {
                    this.SelectButtonImageHashField = value;
                    this.RaisePropertyChanged("SelectButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwitterButtonImageHash {
            get {
                return this.TwitterButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.TwitterButtonImageHashField, value) != true)) {
                    this.TwitterButtonImageHashField = value;
                    this.RaisePropertyChanged("TwitterButtonImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnselectButtonImageHash {
            get {
                return this.UnselectButtonImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.UnselectButtonImageHashField, value) != true)) {
                    this.UnselectButtonImageHashField = value;
                    this.RaisePropertyChanged("UnselectButtonImageHash");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackgroundRemovalData", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    [System.SerializableAttribute()]
    public class BackgroundRemovalData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackgroundHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BackgroundIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultForLandscapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LandscapeForegroundAngleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LandscapeForegroundScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LandscapeForegroundXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LandscapeForegroundYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverlayAngleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverlayHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OverlayIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverlayScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverlayXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverlayYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PortraitForegroundAngleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PortraitForegroundScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PortraitForegroundXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PortraitForegroundYField;
        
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
        public string BackgroundHash {
            get {
                return this.BackgroundHashField;
            }
            set {
                if ((object.ReferenceEquals(this.BackgroundHashField, value) != true)) {
                    this.BackgroundHashField = value;
                    this.RaisePropertyChanged("BackgroundHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BackgroundID {
            get {
                return this.BackgroundIDField;
            }
            set {
                if ((this.BackgroundIDField.Equals(value) != true)) {
                    this.BackgroundIDField = value;
                    this.RaisePropertyChanged("BackgroundID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault {
            get {
                return this.IsDefaultField;
            }
            set {
                if ((this.IsDefaultField.Equals(value) != true)) {
                    this.IsDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefaultForLandscape {
            get {
                return this.IsDefaultForLandscapeField;
            }
            set {
                if ((this.IsDefaultForLandscapeField.Equals(value) != true)) {
                    this.IsDefaultForLandscapeField = value;
                    this.RaisePropertyChanged("IsDefaultForLandscape");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LandscapeForegroundAngle {
            get {
                return this.LandscapeForegroundAngleField;
            }
            set {
                if ((this.LandscapeForegroundAngleField.Equals(value) != true)) {
                    this.LandscapeForegroundAngleField = value;
                    this.RaisePropertyChanged("LandscapeForegroundAngle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LandscapeForegroundScale {
            get {
                return this.LandscapeForegroundScaleField;
            }
            set {
                if ((this.LandscapeForegroundScaleField.Equals(value) != true)) {
                    this.LandscapeForegroundScaleField = value;
                    this.RaisePropertyChanged("LandscapeForegroundScale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LandscapeForegroundX {
            get {
                return this.LandscapeForegroundXField;
            }
            set {
                if ((this.LandscapeForegroundXField.Equals(value) != true)) {
                    this.LandscapeForegroundXField = value;
                    this.RaisePropertyChanged("LandscapeForegroundX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LandscapeForegroundY {
            get {
                return this.LandscapeForegroundYField;
            }
            set {
                if ((this.LandscapeForegroundYField.Equals(value) != true)) {
                    this.LandscapeForegroundYField = value;
                    this.RaisePropertyChanged("LandscapeForegroundY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverlayAngle {
            get {
                return this.OverlayAngleField;
            }
            set {
                if ((this.OverlayAngleField.Equals(value) != true)) {
                    this.OverlayAngleField = value;
                    this.RaisePropertyChanged("OverlayAngle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverlayHash {
            get {
                return this.OverlayHashField;
            }
            set {
                if ((object.ReferenceEquals(this.OverlayHashField, value) != true)) {
                    this.OverlayHashField = value;
                    this.RaisePropertyChanged("OverlayHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OverlayId {
            get {
                return this.OverlayIdField;
            }
            set {
                if ((this.OverlayIdField.Equals(value) != true)) {
                    this.OverlayIdField = value;
                    this.RaisePropertyChanged("OverlayId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverlayScale {
            get {
                return this.OverlayScaleField;
            }
            set {
                if ((this.OverlayScaleField.Equals(value) != true)) {
                    this.OverlayScaleField = value;
                    this.RaisePropertyChanged("OverlayScale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverlayX {
            get {
                return this.OverlayXField;
            }
            set {
                if ((this.OverlayXField.Equals(value) != true)) {
                    this.OverlayXField = value;
                    this.RaisePropertyChanged("OverlayX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverlayY {
            get {
                return this.OverlayYField;
            }
            set {
                if ((this.OverlayYField.Equals(value) != true)) {
                    this.OverlayYField = value;
                    this.RaisePropertyChanged("OverlayY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PortraitForegroundAngle {
            get {
                return this.PortraitForegroundAngleField;
            }
            set {
                if ((this.PortraitForegroundAngleField.Equals(value) != true)) {
                    this.PortraitForegroundAngleField = value;
                    this.RaisePropertyChanged("PortraitForegroundAngle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PortraitForegroundScale {
            get {
                return this.PortraitForegroundScaleField;
            }
            set {
                if ((this.PortraitForegroundScaleField.Equals(value) != true)) {
                    this.PortraitForegroundScaleField = value;
                    this.RaisePropertyChanged("PortraitForegroundScale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PortraitForegroundX {
            get {
                return this.PortraitForegroundXField;
            }
            set {
                if ((this.PortraitForegroundXField.Equals(value) != true)) {
                    this.PortraitForegroundXField = value;
                    this.RaisePropertyChanged("PortraitForegroundX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PortraitForegroundY {
            get {
                return this.PortraitForegroundYField;
            }
            set {
                if ((this.PortraitForegroundYField.Equals(value) != true)) {
                    this.PortraitForegroundYField = value;
                    this.RaisePropertyChanged("PortraitForegroundY");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DigitalImage", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    [System.SerializableAttribute()]
    public class DigitalImage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ImageIdField;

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
        public string FolderName {
            get {
                return this.FolderNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderNameField, value) != true)) {
                    this.FolderNameField = value;
                    this.RaisePropertyChanged("FolderName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageHash {
            get {
                return this.ImageHashField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageHashField, value) != true)) {
                    this.ImageHashField = value;
                    this.RaisePropertyChanged("ImageHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                if ((this.ImageIdField.Equals(value) != true)) {
                    this.ImageIdField = value;
                    this.RaisePropertyChanged("ImageId");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DisclaimerQuestion", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    [System.SerializableAttribute()]
    public class DisclaimerQuestion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.AuthenticateService.DisclaimerMultipleChoiceOption[] MultipleChoiceOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PermissionIsRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.AuthenticateService.DisclaimerPermissionType PermissionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuestionContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid QuestionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MellaRex.AuthenticateService.DisclaimerQuestionType QuestionTypeField;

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
        public MellaRex.AuthenticateService.DisclaimerMultipleChoiceOption[] MultipleChoiceOptions {
            get {
                return this.MultipleChoiceOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MultipleChoiceOptionsField, value) != true)) {
                    this.MultipleChoiceOptionsField = value;
                    this.RaisePropertyChanged("MultipleChoiceOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PermissionIsRequired {
            get {
                return this.PermissionIsRequiredField;
            }
            set {
                if ((this.PermissionIsRequiredField.Equals(value) != true)) {
                    this.PermissionIsRequiredField = value;
                    this.RaisePropertyChanged("PermissionIsRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.AuthenticateService.DisclaimerPermissionType PermissionType {
            get {
                return this.PermissionTypeField;
            }
            set {
                if ((this.PermissionTypeField.Equals(value) != true)) {
                    this.PermissionTypeField = value;
                    this.RaisePropertyChanged("PermissionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionContent {
            get {
                return this.QuestionContentField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionContentField, value) != true)) {
                    this.QuestionContentField = value;
                    this.RaisePropertyChanged("QuestionContent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid QuestionId {
            get {
                return this.QuestionIdField;
            }
            set {
                if ((this.QuestionIdField.Equals(value) != true)) {
                    this.QuestionIdField = value;
                    this.RaisePropertyChanged("QuestionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MellaRex.AuthenticateService.DisclaimerQuestionType QuestionType {
            get {
                return this.QuestionTypeField;
            }
            set {
                if ((this.QuestionTypeField.Equals(value) != true)) {
                    this.QuestionTypeField = value;
                    this.RaisePropertyChanged("QuestionType");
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
    }
}
