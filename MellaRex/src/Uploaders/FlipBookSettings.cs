/*
 * Plain data types that describe a flip-book print layout. The settings hold the page grid size,
 * the orientation, the page dimensions and an ordered list of pages. Each page holds frames placed
 * by row and column.
 */
using System.Collections.Generic;

namespace MellaRex.Uploaders
{
    public class FlipBookSettings
    {
        public int RowsPerPage { get; set; }
        public int ColumnsPerPage { get; set; }
        public bool IsLandscape { get; set; }

        public float PageWidthInches { get; set; }
        public float PageHeightInches { get; set; }

        public List<FlipBookPage> Pages = new List<FlipBookPage>();

        /// <summary>
        /// Starts at the first page, and one copy remains by default.
        /// </summary>
        public int CurrentPageIndex = 0;

        public bool EnableCuttingGuides = false;
        public int RemainingCopies = 1;
    }

    public class FlipBookPage
    {
        public List<FlipBookFrame> Frames = new List<FlipBookFrame>();
    }

    public class FlipBookFrame
    {
        public int ColumnNumber { get; set; }
        public int RowNumber { get; set; }
        public string ImageFilename { get; set; }

        public int FrameNumber { get; set; }

        public bool Rotate { get; set; }

        public bool IsCover { get; set; }
    }
}
