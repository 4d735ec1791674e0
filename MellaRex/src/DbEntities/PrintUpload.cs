/*
 * A print job for a BaseImageUpload: a required Int16 copy count (at most 32767), a force flag and
 * an optional printer name override.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class PrintUpload : BaseImageUpload
    {
        [Required]
        public Int16 NumberOfCopies { get; set; }

        public Boolean ForcePrint { get; set; }

        public String PrinterOverride { get; set; }
    }
}
