using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    /// <summary>
    /// Upload record that stores its sharing option and email type as plain int columns, with enum
    /// views on top.
    /// </summary>
    public class EventDataUpload : BaseUpload
    {
        [MaxLength]
        //<summary>The large photo server path</summary>
        public string ShareAdress { get; set; }

        //<summary>The original filenames</summary>
        public string Filenames { get; set; }

        //<summary>The url unique to the upload method (i.e. each picture has a unique twitter status URL)</summary>
        public string UniqueUrl { get; set; }

        //<summary>The batch id relating to a survey response</summary>
        public Guid SurveyBatchId { get; set; }

        /// <summary>
        /// Only this int is persisted, under the SharingOption column. The enum property below is
        /// not mapped and casts both ways with no range check.
        /// </summary>
        [Column("SharingOption", TypeName = "int")]
        public int SharingOptionValue { get; set; }

        [NotMapped]
        public AuthenticateService.SharingOption SharingOption
        {
            get
            {
                return (AuthenticateService.SharingOption)SharingOptionValue;
            }
            set
            {
                SharingOptionValue = (int)value;
            }
        }

        public DateTime ActionDtm { get; set; }

        public int NumberFollowers { get; set; }

        public string CustomUploadId { get; set; }

        /// <summary>
        /// Same pattern: EF stores only this int as EmailType, and the enum view just casts it.
        /// </summary>
        [Column("EmailType", TypeName = "int")]
        public int EmailTypeValue {
            get;
            set;
        }
        [NotMapped]
        public EmailType EmailType {
            get {
                return (EmailType)EmailTypeValue;
            }
            set {
                EmailTypeValue = (int)value;
            }
        }
    }
}
