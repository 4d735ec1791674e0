/*
 * Records one counter upload on top of BaseUpload: three required int counts and a counter kind.
 * The kind is persisted as an int column named Type through TypeValue, while the NotMapped Type
 * property casts that same int to and from CounterType, so both views always agree and only
 * TypeValue reaches the store.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public class CounterUpload : BaseUpload
    {
        [Required]
        public int NormalCount { get; set; }

        [Required]
        public int PbuCount { get; set; }

        [Required]
        public int PpsCount { get; set; }

        /// <summary>
        /// Members take implicit values from zero in declaration order, so Twitter is 0 and
        /// FaceBook is 1; inserting or reordering entries changes what already stored Type ints
        /// mean.
        /// </summary>
        public enum CounterType : int
        {
            Twitter,
            FaceBook,
            Print,
            Email,
            FacebookLikes,
            FacebookCheckins,
            FacebookFanPages,
            Video,
            AnimatedGif,
            Instagram,
            Sms,
            SmugMugGallery,
            PhotosInWatchFolderCount,
            GifsInWatchFolderCount,
            VideosInWatchFolderCount,
            TwitterHashtagPrint,
            InstagramHashtagPrint,
            PrintFlipbook,
            TwilioMmsPrinting,
            FaceRecognitionCount
        }

        [Required]
        [Column("Type", TypeName = "int")]
        public int TypeValue {
            get;
            set;
        }
        [NotMapped]
        public CounterType Type {
            get {
                // Casting an int outside the declared members gives an unnamed CounterType value
                // rather than an exception.
                return (CounterType)TypeValue;
            }
            set {
                TypeValue = (int)value;
            }
        }
    }
}
