/*
 * An entity that stores a video URL with its file name, file hash and access token, all four as
 * required strings.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class YoutubeVideoUrl
    {
        [Key]
        public int Id { get; set; }

        [Required]
        public string Url { get; set; }
        [Required]
        public string FileName { get; set; }
        [Required]
        public string FileHash { get; set; }
        [Required] 
        public string AccessToken { get; set; }
    }
}
