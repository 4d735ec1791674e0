/*
 * Stored image row with raw bytes in an unbounded column, a hash, a server id and an overlay flag.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class BackgroundCutImage
	{
		#region properties
		[Key]
		public int Id { get; set; }
		public int ServerId { get; set; }
		[MaxLength]
		public byte[] ImageData { get; set; }
		public string ImageHash { get; set; }
		public bool IsOverlay { get; set; }
		#endregion
	}
}
