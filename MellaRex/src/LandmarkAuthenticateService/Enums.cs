using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace MellaRex.LandmarkAuthenticateService
{
    /// <summary>
    /// Describes the source application type that has the authenticated session.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AppType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum AppType : int
    {

        [EnumMemberAttribute()]
        iPad = 0,

        [EnumMemberAttribute()]
        Win = 1,

        [EnumMemberAttribute()]
        PBU = 2,

        [EnumMemberAttribute()]
        PPS = 3,

        [EnumMemberAttribute()]
        WinHelper = 4,

        [EnumMemberAttribute()]
        iOS = 5,

        /// <summary>
        /// No App type defined (reserved for errors).
        /// </summary>
        [EnumMemberAttribute()]
        Unknown = 10,
    }


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DisclaimerPermissionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    public enum DisclaimerPermissionType : int
    {

        [EnumMemberAttribute()]
        RecordGuestResponse = 0,

        [EnumMemberAttribute()]
        DeleteDataAfter24H = 1,

        [EnumMemberAttribute()]
        DontSaveData = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DisclaimerQuestionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    public enum DisclaimerQuestionType : int
    {

        [EnumMemberAttribute()]
        Text = 0,

        [EnumMemberAttribute()]
        NameInput = 1,

        [EnumMemberAttribute()]
        EmailInput = 2,

        [EnumMemberAttribute()]
        Permission = 3,

        [EnumMemberAttribute()]
        GenericTextInput = 4,

        [EnumMemberAttribute()]
        MultipleChoice = 5,
    }

    /// <summary>
    /// Email option types.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EmailSendAsType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.S" +
        "haringOption")]
    public enum EmailSendAsType : int
    {

        [EnumMemberAttribute()]
        Inline = 0,

        [EnumMemberAttribute()]
        Attachment = 1,

        [EnumMemberAttribute()]
        UniqueURLLink = 2,
    }



    /// <summary>
    /// Email additional types used for template e-mails or customised e-mails (shoppin cart).
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EmailType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum EmailType : int
    {

        [EnumMemberAttribute()]
        None = 0,

        [EnumMemberAttribute()]
        iPadUser = 1,

        [EnumMemberAttribute()]
        emailRecipient = 2,

        [EnumMemberAttribute()]
        iPadUserOptOut = 3,
    }

    /// <summary>
    /// Types of the facebook upload
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "FacebookFanPageUploadType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum FacebookFanPageUploadType : int
    {

        [EnumMemberAttribute()]
        UploadAll = 0,

        [EnumMemberAttribute()]
        UploadAllSent = 1,

        [EnumMemberAttribute()]
        ReplacePersonal = 2,
    }

    /// <summary>
    /// Types of the facebook upload
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "FacebookUploadType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum FacebookUploadType : int
    {

        [EnumMemberAttribute()]
        Album = 0,

        [EnumMemberAttribute()]
        Wall = 1,

        [EnumMemberAttribute()]
        AlbumWall = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [FlagsAttribute()]
    [DataContractAttribute(Name = "GenerateUniqueUrlFor", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum GenerateUniqueUrlFor : byte
    {

        [EnumMemberAttribute()]
        None = 0,

        [EnumMemberAttribute()]
        Facebook = 1,

        [EnumMemberAttribute()]
        Email = 2,

        [EnumMemberAttribute()]
        Twitter = 4,

        [EnumMemberAttribute()]
        Sms = 8,
    }
}
