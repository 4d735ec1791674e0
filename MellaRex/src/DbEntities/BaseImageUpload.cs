/*
 * Abstract upload carrying an image list, a unique URL and tag flags for email and survey; the
 * favourite images are kept as one pipe-separated string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public abstract class BaseImageUpload : BaseUpload
    {
        #region Public Properties

        [Required]
        public string Images { get; set; }

		public string UniqueUrl { get; set; }

		public string FavoriteImages { get; set; }

		public bool TagEmail { get; set; }

		public bool TagSurvey { get; set; }
		#endregion

		#region Functions

		public IEnumerable<String> GetFavoritesList()
		{
			// A null or empty value yields an empty list; "a|b" gives two entries, and "a||b"
			// keeps an empty middle entry.
			if (String.IsNullOrEmpty(this.FavoriteImages))
				return new List<string>();
			else
				return this.FavoriteImages.Split('|');
		}

		#endregion
	}
}
