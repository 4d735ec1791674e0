/*
 * Background-cut template that pairs a background image with an overlay image. It keeps separate
 * foreground placement values (scale, centre X and Y, rotation) for portrait and landscape, plus
 * flags marking it as the default for either orientation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class BackgroundCutTemplate
	{
		#region properties
		[Key]
		public int Id { get; set; }
		public String BackgroundId { get; set; }
		public String Name { get; set; }
		public BackgroundCutImage BackgroundImage { get; set; }
		public BackgroundCutImage OverlayImage { get; set; }
		public double PortraitForegroundScale { get; set; }
		public double PortraitForegroundCenterX { get; set; }
		public double PortraitForegroundCenterY { get; set; }
		public double PortraitForegroundRotation { get; set; }
		public double LandscapeForegroundScale { get; set; }
		public double LandscapeForegroundCenterX { get; set; }
		public double LandscapeForegroundCenterY { get; set; }
		public double LandscapeForegroundRotation { get; set; }
		public bool IsDefault { get; set; }
		public bool IsDefaultForLandscape { get; set; }
		#endregion
	}
}
