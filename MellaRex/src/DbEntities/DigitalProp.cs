/*
 * Two entity classes: a prop row ties an event prop identifier and a folder name to one image row,
 * which keeps its raw bytes in an unbounded column next to a hash string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class DigitalProp
    {
        [Key]
        public int Id { get; set; }
        public string EventPropId { get; set; }
        public DigitalPropImage Image { get; set; }
        public string FolderName { get; set; }
    }

    public class DigitalPropImage
    {
        [Key]
        public int Id { get; set; }
        public int ServerId { get; set; }
        [MaxLength]
        public byte[] ImageData { get; set; }
        public String ImageHash { get; set; }
    }
}
