/*
 * View model holding the current helper version and a message for older versions, annotated for
 * form display and length validation.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CommonLibraries {
    public class HelperVersionModel {

        [DataMember]
        [DisplayName("Current Helper Version:")]
        [DataType(DataType.Text)]
        [StringLength(20)]
        public string CurrentHelperVersion { get; set; }

        [DataMember]
        [DisplayName("Message to display for older versions:")]
        [DataType(DataType.MultilineText)]
        [StringLength(500)]
        public string OldHelperMessage { get; set; }
    }
}
