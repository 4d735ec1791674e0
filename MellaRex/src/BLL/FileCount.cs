using System.Collections.Generic;
using MellaRex.DbEntities;

namespace MellaRex.BLL
{
    /// <summary>
    /// The number of files of a share, as the service counts them: normal files, and those of PBU
    /// and PPS licences (the booth keeps no licensed files, so these stay 0 unless a caller sets them).
    /// </summary>
    public class FileCount
    {
        public int NormalCount { get; set; }
        public int PbuCount { get; set; }
        public int PpsCount { get; set; }

        public static FileCount FromFilenames(Event e, List<string> filenames)
        {
            return new FileCount { NormalCount = filenames.Count };
        }
    }
}
