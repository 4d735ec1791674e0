/*
 * Prints a flipbook from a queued upload of a video or animated GIF. ProcessInternal validates the
 * item and resolves its source file. GetFrameImages then extracts frames into a cached thumbnail
 * folder, placing the cover image first and the final image last when the event asks for them.
 * GetFlipBookSettings lays those frames out as grid cells across pages. A PrintDocument is set up
 * with a printer (an installed override, otherwise a round-robin pick) and a matching paper size,
 * and PrintPage draws one page per callback, advancing the page index and copy count kept in the
 * shared FlipBookSettings. Afterwards the frames can be saved as a GIF or MP4, and print counters
 * are recorded.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MellaRex.BLL;
using MellaRex.DatabaseSimpleQueueService;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using ImageProcessing;
using LogAPI;
using VideoProcessing;
using System.Security.Cryptography;

namespace MellaRex.Uploaders
{
    public sealed class FlipBookPrintProcessor : DatabaseQueueImageProcessor<FlipBookPrintUpload>
    {
        /// <summary>
        /// Same logger handed to the base class; used for the flipbook print log and for error
        /// entries.
        /// </summary>
        private readonly Logger Logger;

        /// <summary>
        /// Page-type codes compared with Event.FlipbookPageType in GetFlipBookSettings; any other
        /// value gets neither layout, so no pages are created.
        /// </summary>
        private const int Flipbook11x8page = 1;
        private const int Flipbook6x4Page = 2;
        /// <summary>
        /// File-name prefixes for the extra images; GetFlipBookSettings marks any frame whose file
        /// name starts with either one as a cover, which PrintPage draws filling the whole cell
        /// with no frame number.
        /// </summary>
        private const string FinalImageName = "FinalImage";
        private const string CoverImageName = "CoverImage";
        private const string ImageExtension = ".jpg";

        public FlipBookPrintProcessor(Logger logger) : base(logger, Logger.ErrorType.FlipbookPrint)
        {
            this.Logger = logger;
        }

        /// <summary>
        /// Backed by the registry through RegistryHelper, so each get reads the stored list afresh.
        /// </summary>
        public static List<string> SelectedFlipbookPrinters
        {
            get
            {
                return RegistryHelper.GetFlipbookPrinterNames();
            }
            set
            {
                RegistryHelper.SaveFlipbookPrinterNames(value);
            }
        }

        /// <summary>
        /// Static, so all processor instances share one round-robin position over the stored
        /// printers.
        /// </summary>
        private static int _currentPrinterIndex;

        /// <summary>
        /// Each read returns the next stored printer and advances the index, wrapping to 0 once it
        /// passes the end, which also covers a list that shrank since the last read. With [A, B],
        /// successive reads give A, B, A. With no stored printers it falls back to the first
        /// available printer, or null if there is none.
        /// </summary>
        private static string CurrentPrinter
        {
            get
            {
                List<string> storedFlipbookPrinterNames = SelectedFlipbookPrinters;

                if (storedFlipbookPrinterNames.Count > 0)
                {
                    if (_currentPrinterIndex >= storedFlipbookPrinterNames.Count)
                        _currentPrinterIndex = 0;

                    var result = storedFlipbookPrinterNames[_currentPrinterIndex];
                    _currentPrinterIndex++;
                    return result;
                }
                else
                {
                    return PrintProcessor.GetAvailablePrinters().FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Horizontal placement inside the bounding box, used only by GetResizeRect.
        /// </summary>
        enum ImageAlignment
        {
            Center,
            Left,
            Right
        }

        /// <summary>
        /// Returns the largest rectangle with the image's aspect ratio that fits the bounding box,
        /// centred on the axis with spare room. Example: bounding 1920x1080 (ratio 1.778), image
        /// 4:3 (ratio 1.333); the image ratio is smaller, so height stays 1080, width becomes 1440
        /// and x = 240, giving (240, 0, 1440, 1080). Callers pass the frame size as the bound and
        /// the target aspect ratio as the image, so the result is a centred crop window in frame
        /// pixels.
        /// </summary>
        public static RectangleF GetSizeToFit(double boundingWidth, double boundingHeight, double imageWidth, double imageHeight)
        {
            float boundRatio = (float)boundingWidth / (float)boundingHeight;
            float imageRatio = (float)imageWidth / (float)imageHeight;

            float y = 0;
            float x = 0;
            float width = (float)boundingWidth;
            float height = (float)boundingHeight;

            if (imageRatio > boundRatio)
            {
                height = width / imageRatio;
                y = ((float)boundingHeight - height) / 2;
            }
            else
            {
                width = height * imageRatio;
                x = ((float)boundingWidth - width) / 2;
            }

            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Returns the frame file paths in print order: the cover (if any), then the frames, then
        /// the final image (if any). It also reports the source frame rate and pixel size. Frames
        /// are written once into a folder keyed by a hash of the inputs, and later calls with
        /// identical inputs reuse those files.
        /// </summary>
        private List<string> GetFrameImages(string imageName, Event e, out double framerate, out Size videoSize)
        {
            List<string> frameImages = new List<string>();
            string filePath = FileUtils.GetFullPath(e.EventId, imageName);
            string directoryPath = Path.GetDirectoryName(filePath);
            string nameOnly = Path.GetFileName(filePath);

            // Default folder key; if reading or hashing the file fails, the empty catch leaves the
            // key as the event id alone.
            string hash = e.EventId.ToString();
            try
            {
                using (MD5 md5 = MD5.Create())
                {
                    string hashValue;
                    using (FileStream fs = System.IO.File.OpenRead(filePath))
                    {
                        hashValue = BitConverter.ToString(md5.ComputeHash(fs));
                    }

                    // Combines the file's content hash with every event and setting value that
                    // changes the frames, so changing any of them gives a new folder and new
                    // frames, while identical inputs map to the same folder.
                    string nameToHash = string.Format("{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/{8}/{9}/{10}",
                        e.EventId,
                        hashValue,
                        ApplicationSettings.FlipbookSetFramesAspectRatio,
                        ApplicationSettings.FlipbookFramesAspectRatioWidth,
                        ApplicationSettings.FlipbookFramesAspectRatioHeight,
                        e.IsCoverImageUpload,
                        e.IsFinalImageUpload,
                        e.NoOfFramesPerSecond,
                        e.TotalNoOfFrames,
                        e.FlipBookCoverImageHash,
                        e.FlipBookFinalImageHash);
                    // Lower-case hex without dashes, so the key is safe to use in a folder name.
                    hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(nameToHash))).Replace("-","").ToLower();
                }
            }
            catch { }
            
            string thumbDir = Path.Combine(directoryPath, "thumbs");
            thumbDir = Path.Combine(thumbDir, string.Format("Flipbook_{0}_{1}", nameOnly, hash));

            if (!Directory.Exists(thumbDir))
            {
                Directory.CreateDirectory(thumbDir);
            }

            // The animated GIF path decodes frames with GDI+; everything else is treated as video
            // and split by the ffmpeg wrapper.
            if (ImageUtils.IsAnimGifFile(imageName))
            {
                Bitmap gfInfo = new Bitmap(filePath);
                int frameCount = gfInfo.GetFrameCount(FrameDimension.Time);
                // The property value is read as consecutive 4-byte integers, one per frame, each a
                // delay in hundredths of a second (see the /100.00 below).
                byte[] times = gfInfo.GetPropertyItem(0x5100).Value;
                int startFrame = 1;
                int endFrame = frameCount;
                // A file name such as clip{3-10}.gif selects frames 3 to 10, counted from 1 with
                // both ends included; the loop then runs over zero-based indexes 2 to 9.
                Regex regex = new Regex(".*\\{(\\d+)\\-(\\d+)\\}.*.gif$", RegexOptions.IgnoreCase);
                Match match = regex.Match(imageName);
                if (match.Success)
                {
                    startFrame = Int32.Parse(match.Groups[1].Value);
                    endFrame = Int32.Parse(match.Groups[2].Value);
                }
                // An out-of-range or reversed range falls back to the whole GIF. Because start
                // must be strictly less than end, a one-frame range such as {4-4} also falls back.
                if (startFrame < 1 || endFrame > frameCount || startFrame >= endFrame)
                {
                    startFrame = 1;
                    endFrame = frameCount;
                }

                double totalTimeSeconds = 0;
                for (int frame = startFrame - 1; frame < endFrame; frame++)
                {
                    // Start time of this frame, stamped into its file name before this frame's
                    // delay is added.
                    double priorTimeSeconds = totalTimeSeconds;
                    gfInfo.SelectActiveFrame(FrameDimension.Time, frame);
                    // libgdiplus (Mono) holds the active frame's delay alone in the property.
                    int frameDelay = times.Length > 4 * frame ? BitConverter.ToInt32(times, 4 * frame) : BitConverter.ToInt32(gfInfo.GetPropertyItem(0x5100).Value, 0);
                    totalTimeSeconds += frameDelay / 100.00;

                    // img aliases the GIF bitmap unless a test stamp is overlaid, in which case it
                    // is a separate image.
                    Image img = gfInfo;

                    if (e.IsTest)
                    {
                        byte[] stamp = EventHelper.LandscapeTestStap();
                        img = ImageUtils.AddOverlay(stamp, gfInfo);
                    }
                    
                    // Example: zero-based frame 4 starting at 0.4 s gives 0005_0.400.jpg.
                    // Invariant formatting keeps a dot as the decimal separator in any locale.
                    string newFilename = Path.Combine(thumbDir, string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:0000}_{1:0.000}", frame + 1, priorTimeSeconds) + ImageExtension);
                    frameImages.Add(newFilename);
                    // Files already present are reused as they are, but they are still listed, so
                    // a cached run returns the same sequence.
                    if (!File.Exists(newFilename))
                    {
                        if (ApplicationSettings.FlipbookSetFramesAspectRatio)
                        {
                            // The bound is the frame and the "image" is the configured aspect
                            // ratio; only that ratio affects the result, so the 100000 scale does
                            // not change the crop window.
                            RectangleF rect = GetSizeToFit(gfInfo.Width, gfInfo.Height, ApplicationSettings.FlipbookFramesAspectRatioWidth * 100000, ApplicationSettings.FlipbookFramesAspectRatioHeight * 100000);
                            Bitmap resized = new Bitmap((int)Math.Round(rect.Width), (int)Math.Round(rect.Height));
                            Graphics graph = Graphics.FromImage(resized);
                            // Copies the crop window 1:1 from its top-left corner into a bitmap of
                            // exactly the window's size.
                            graph.DrawImage(img, new Rectangle(0, 0, resized.Width, resized.Height), rect.Left, rect.Top, resized.Width, resized.Height, System.Drawing.GraphicsUnit.Pixel);
                            resized.Save(newFilename, ImageFormat.Jpeg);
                            resized.Dispose();
                            graph.Dispose();
                        }
                        else
                        {
                            img.Save(newFilename, ImageFormat.Jpeg);
                        }                        
                    }
                    // Disposes only an overlay copy; the GIF bitmap is still needed for later
                    // frames and is disposed after the loop.
                    if (img != gfInfo) img.Dispose();
                }
                // Frames divided by their total display time; example: 20 frames at 5 hundredths
                // each = 1.0 s, giving 20 fps.
                framerate = (endFrame - startFrame + 1) / totalTimeSeconds;
                // Reports the full GIF size, not the cropped size.
                videoSize = new Size(gfInfo.Width, gfInfo.Height);
                gfInfo.Dispose();
            }
            else
            {
                // Our video
                FFMPEGCLS videoStripper = new FFMPEGCLS();
                // The %4d token is passed to ffmpeg as the output pattern and is also replaced
                // textually below to build the expected four-digit names such as 0001.jpg.
                string thumbName = Path.Combine(thumbDir, "%4d.jpg");
                string extraQualifiers = string.Empty;

                int totalFrameCount, validFrameCount, reservedFrameCount = 0;
                VideoFileInformation videoInfo = videoStripper.GetVideoFileInfo(filePath);

                // One slot is held back for each of the cover and final images, so totalFrameCount
                // includes them but validFrameCount does not.
                if (e.IsCoverImageUpload && !e.IsFinalImageUpload)
                    reservedFrameCount = 1;
                else if (!e.IsCoverImageUpload && e.IsFinalImageUpload)
                    reservedFrameCount = 1;
                else if (e.IsCoverImageUpload && e.IsFinalImageUpload)
                    reservedFrameCount = 2;

                // Example: 10 fps on a 7.6 s video truncates to 7 s, so 70 frames plus 2 reserved
                // gives 72 total and 70 valid. Without a rate, TotalNoOfFrames is taken as the
                // total including the reserved slots.
                if (e.NoOfFramesPerSecond.HasValue)
                    totalFrameCount = (e.NoOfFramesPerSecond.Value * (int)videoInfo.Duration.TotalSeconds) + reservedFrameCount;
                else
                    totalFrameCount = e.TotalNoOfFrames.Value;
                validFrameCount = totalFrameCount - reservedFrameCount;

                // Time between extracted frames; example 7.6 s / 70 ≈ 0.1086 s, which is stamped
                // into each file name.
                double validFrameDuration = (double)(videoInfo.Duration.TotalSeconds) / validFrameCount;

                bool framesExistAlready = true;
                // Checks validFrameCount + 1 names (i from 0 through validFrameCount). The first
                // missing file stops the check and forces a full extraction, and the names
                // gathered so far are cleared below.
                for (int i = 0; i <= validFrameCount; i++)
                {
                    double frameTime = i * validFrameDuration;
                    string newName = thumbName.Replace("%4d", string.Format("{0:0000}_{1:0.000}", i + 1, frameTime));
                    if (!File.Exists(newName))
                    {
                        framesExistAlready = false;
                        break;
                    }
                    frameImages.Add(newName);
                }

                // Valid frames per second of the source; example 70 / 7.6 ≈ 9.21. The video export
                // later doubles it.
                framerate = validFrameCount / videoInfo.Duration.TotalSeconds;
                videoSize = new Size(videoInfo.Width, videoInfo.Height);

                if (!framesExistAlready)
                {
                    // Asks ffmpeg for output at exactly that rate over the full duration, so it
                    // writes about validFrameCount frames. -y lets it overwrite leftover files
                    // from an earlier run.
                    extraQualifiers = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "-r {0:0.0000} -t {1:0.0000} -y -qscale:v 2 ", framerate, videoInfo.Duration.TotalSeconds);

                    if (ApplicationSettings.FlipbookSetFramesAspectRatio)
                    {
                        RectangleF resizeRect = GetSizeToFit(videoInfo.Width, videoInfo.Height, ApplicationSettings.FlipbookFramesAspectRatioWidth * 100000, ApplicationSettings.FlipbookFramesAspectRatioHeight * 100000);
                        // Crops to the configured aspect ratio as width:height:x:y; example: a
                        // 1920x1080 video at 1:1 gives crop=1080:1080:420:0. Frames that already
                        // have the ratio then pass the per-frame crop below unchanged.
                        extraQualifiers += string.Format(" -vf \"crop={0:0}:{1:0}:{2:0}:{3:0}\" ", Math.Round(resizeRect.Width), Math.Round(resizeRect.Height), Math.Round(resizeRect.Left), Math.Round(resizeRect.Top));
                    }

                    videoStripper.GetThumbnail(filePath, thumbName, extraQualifiers);

                    framesExistAlready = true;                 
                    frameImages.Clear();
                    string priorImageFile = null;
                    // Converts each raw ffmpeg frame into its timestamped name, applying overlays
                    // and the aspect crop, and deletes the raw file.
                    for (int i = 0; i <= validFrameCount; i++)
                    {
                        string stripFileName = thumbName.Replace("%4d", string.Format("{0:0000}", i + 1));

                        // If ffmpeg wrote fewer frames than expected, the previous finished frame
                        // is copied in its place so the frame count stays fixed; a missing first
                        // frame has nothing to copy and aborts the job.
                        if (!File.Exists(stripFileName))
                        {
                            if (!string.IsNullOrEmpty(priorImageFile))
                            {
                                File.Copy(priorImageFile, stripFileName);
                            }
                            else
                            {
                                throw new Exception("Video frame does not exist: " + stripFileName);
                            }
                        }

                        double frameTime = i * validFrameDuration;
                        string newFileName = thumbName.Replace("%4d", string.Format("{0:0000}_{1:0.000}", i + 1, frameTime));

                        Image sourceImg = Image.FromFile(stripFileName);
                        Image img = sourceImg;
                        // The custom overlay applies only when flipbook and custom overlay are
                        // both enabled and the overlay bytes are non-empty; the test stamp is
                        // layered on top of it.
                        if (e.IsFlipBookEnabled && e.IsCustomvideoOverlay && e.CustomVideoOverlay.Length > 0)
                        {
                            img = ImageUtils.AddOverlay(e.CustomVideoOverlay, sourceImg);
                        }
                        if (e.IsTest)
                        {
                            byte[] stamp = EventHelper.LandscapeTestStap();
                            img = ImageUtils.AddOverlay(stamp, img);
                        }

                        // Removes an existing target so this run's output replaces it.
                        if (File.Exists(newFileName)) File.Delete(newFileName);

                        if (ApplicationSettings.FlipbookSetFramesAspectRatio)
                        {
                            RectangleF rect = GetSizeToFit(sourceImg.Width, sourceImg.Height, ApplicationSettings.FlipbookFramesAspectRatioWidth * 100000, ApplicationSettings.FlipbookFramesAspectRatioHeight * 100000);
                            Bitmap resized = new Bitmap((int)Math.Round(rect.Width), (int)Math.Round(rect.Height));

                            Graphics graph = Graphics.FromImage(resized);
                            graph.DrawImage(img, new Rectangle(0, 0, resized.Width, resized.Height), rect.Left, rect.Top, resized.Width, resized.Height, System.Drawing.GraphicsUnit.Pixel);
                            resized.Save(newFileName, ImageFormat.Jpeg);
                            resized.Dispose();
                            graph.Dispose();
                        }
                        else
                        {
                            img.Save(newFileName, ImageFormat.Jpeg);
                        }
                        // Both images are disposed before the raw file is deleted, since GDI+
                        // keeps a file opened by Image.FromFile locked until disposal.
                        sourceImg.Dispose();
                        if (img != sourceImg) img.Dispose();

                        if (File.Exists(stripFileName)) File.Delete(stripFileName);
                    
                        frameImages.Add(newFileName);
                        priorImageFile = newFileName;
                    }
                }
            }

            // The final image is written from the event's bytes only when not already cached and
            // bytes exist. It is appended, so it follows every frame.
            if (e.IsFinalImageUpload)
            {
                string finalFileName = Path.Combine(thumbDir, FinalImageName + ".jpg");
                if (!File.Exists(finalFileName))
                {
                    byte[] finalImage = e.FlipBookFinalImage;
                    if (finalImage != null)
                        File.WriteAllBytes(finalFileName, finalImage);
                }
                frameImages.Add(finalFileName);
            }

            if (e.IsCoverImageUpload)
            {
                string coverFileName = Path.Combine(thumbDir, CoverImageName + ".jpg");
                if (!File.Exists(coverFileName))
                {
                    byte[] coverImage = e.FlipBookCoverImage;
                    if (coverImage != null)
                        File.WriteAllBytes(coverFileName, coverImage);
                }
                // The cover goes to index 0 so it precedes the frames; ProcessInternal relies on
                // these two positions when it strips them for the video export.
                frameImages.Insert(0, coverFileName);
            }

            return frameImages;
        }

        /// <summary>
        /// Builds the page layout: page size, grid and the cell assigned to each file. Frames are
        /// spread across pages so that, once sheets are stacked and cut, each cell position forms
        /// one stack of consecutive frames.
        /// </summary>
        public FlipBookSettings GetFlipBookSettings(int PageType, List<string> fileNames)
        {
            FlipBookSettings fs = new FlipBookSettings();
            // 3 columns x 4 rows = 12 cells per sheet.
            if (PageType == Flipbook11x8page)
            {
                fs.ColumnsPerPage = 3;
                fs.RowsPerPage = 4;
                fs.IsLandscape = true;
                fs.PageWidthInches = 8.5f;
                fs.PageHeightInches = 11;

                // Example: 30 files need ceil(30 / 12) = 3 pages.
                int pageCount = (int)Math.Ceiling(fileNames.Count / 12.0);

                for (int p = 0; p < pageCount; p++)
                {
                    FlipBookPage fp = new FlipBookPage();
                    fs.Pages.Add(fp);
                }

                // For each cell position, consecutive frames go to page 1, page 2 and so on. With
                // 3 pages, frames 1 to 3 fill cell (row 1, col 1) on pages 1 to 3, and frames 4 to
                // 6 fill (row 1, col 2). frameIdx keeps counting past the last file, so the
                // trailing cells stay empty.
                int frameIdx = 0;
                for (int r = 1; r <= fs.RowsPerPage; r++)
                {
                    for (int c = 1; c <= fs.ColumnsPerPage; c++)
                    {
                        foreach (FlipBookPage fp in fs.Pages)
                        {
                            if (frameIdx < fileNames.Count)
                            {
                                string imageFn = fileNames[frameIdx];

                                string imgFnOnly = Path.GetFileName(imageFn);
                                bool isCover = imgFnOnly.StartsWith(CoverImageName) || imgFnOnly.StartsWith(FinalImageName);

                                FlipBookFrame frame = new FlipBookFrame
                                {
                                    FrameNumber = frameIdx + 1,
                                    ColumnNumber = c,
                                    RowNumber = r,
                                    ImageFilename = imageFn,
                                    IsCover = isCover
                                };
                                fp.Frames.Add(frame);
                            }
                            frameIdx++;
                        }

                    }
                }
            }
            else if (PageType == Flipbook6x4Page)
            {
                // 2 x 2 = 4 cells per sheet.
                fs.ColumnsPerPage = 2;
                fs.RowsPerPage = 2;
                fs.IsLandscape = true;
                fs.PageWidthInches = 4;
                fs.PageHeightInches = 6;

                int pageCount = (int)Math.Ceiling(fileNames.Count / 4.0);

                for (int p = 0; p < pageCount; p++)
                {
                    FlipBookPage fp = new FlipBookPage();
                    fs.Pages.Add(fp);
                }

                int frameIdx = 0;
                // Columns are filled right to left, and within a column page by page, rows top to
                // bottom. With 8 files on 2 pages: page 1 col 2 gets 1 and 2, page 2 col 2 gets 3
                // and 4, page 1 col 1 gets 5 and 6, and page 2 col 1 gets 7 and 8.
                for (int c = fs.ColumnsPerPage; c >= 1; c--)
                {
                    foreach (FlipBookPage fp in fs.Pages)
                    {
                        for (int r = 1; r <= fs.RowsPerPage; r++)
                        {
                            if (frameIdx < fileNames.Count)
                            {
                                string imageFn = fileNames[frameIdx];
                                string imgFnOnly = Path.GetFileName(imageFn);
                                bool isCover = imgFnOnly.StartsWith(CoverImageName) || imgFnOnly.StartsWith(FinalImageName);

                                // Left-column frames are marked Rotate, so PrintPage turns them
                                // 180 degrees and moves their number strip to the other side of
                                // the cell.
                                FlipBookFrame frame = new FlipBookFrame
                                {
                                    FrameNumber = frameIdx + 1,
                                    ColumnNumber = c,
                                    RowNumber = r,
                                    ImageFilename = imageFn,
                                    Rotate = (c == 1),
                                    IsCover = isCover
                                };
                                fp.Frames.Add(frame);
                            }
                            frameIdx++;
                        }
                    }
                }
                // Reversed so the last-built page prints first.
                fs.Pages.Reverse();
            }
            // Read by PrintPage, which then draws grid lines around every cell.
            fs.EnableCuttingGuides = ApplicationSettings.EnableFlipbookCuttingGuides;
            return fs;
        }

        /// <summary>
        /// Writes a timestamped line to the separate "FlipbookPrinting" log.
        /// </summary>
        private void LogPrintFlipbook(string message, string filename)
        {
            this.Logger.WriteLog("FlipbookPrinting", string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] -->  {1} / {2}", DateTime.Now, message, filename), null, false, false);
        }

        /// <summary>
        /// Prints one queued flipbook job, optionally exports the frames as a video, and records
        /// counters; throws to cancel or fail the job.
        /// </summary>
        protected override void ProcessInternal(FlipBookPrintUpload item)
        {
            // A flipbook-disabled event cancels the upload instead of failing it.
            if (!item.Event.IsFlipBookEnabled)
            {
                throw new UploadCancelledException();
            }

            // Images is pipe-separated; only the first entry is printed, while the full string is
            // passed to GetFileCounts.
            string imageName = item.Images.Split('|')[0];

            // Only videos and animated GIFs can become flipbooks; anything else cancels.
            if (!ImageUtils.IsVideoFile(imageName) && !ImageUtils.IsAnimGifFile(imageName))
            {
                throw new UploadCancelledException();
            }

            string filename;
            // Frame files resolve to their source video or GIF. filename is used only for the
            // existence check; GetFrameImages and the export work from imageName.
            if (ImageUtils.IsVideoFrameFile(imageName))
            {
                string originalImagename = ImageUtils.GetOriginalVideoFrameFile(imageName);
                filename = FileUtils.GetFullPath(item.EventId, originalImagename);
            }
            else if (ImageUtils.IsGifFrameFile(imageName))
            {
                string originalImagename = ImageUtils.GetOriginalGifFrameFile(imageName);
                filename = FileUtils.GetFullPath(item.EventId, originalImagename);
            }
            else
            {
                filename = FileUtils.GetFullPath(item.EventId, imageName);
            }

            if (!File.Exists(filename))
            {
                throw new ImageDoesNotExistsException();
            }

            LogPrintFlipbook("Printing flipbook", imageName);


            double framerate; 
            Size videoSize; 
            // Order of the list: cover, frames, final; the export below depends on this order.
            List<string> frameImages = GetFrameImages(imageName, item.Event, out framerate, out videoSize);

            FlipBookSettings flipBookSettings = GetFlipBookSettings(item.Event.FlipbookPageType, frameImages);

            LogPrintFlipbook("Extracted flipbook frames flipbook", imageName);

            PrintDocument printDoc = new PrintDocument();
            string printerName = "";

            // An override is used only if it names an installed printer; otherwise the round-robin
            // pick is taken, and only then does CurrentPrinter advance.
            if(!string.IsNullOrEmpty(item.PrinterOverride))
            {
                List<string> installedPrinters = PrintProcessor.GetAvailablePrinters();
                if(installedPrinters.Contains(item.PrinterOverride))
                {
                    printerName = item.PrinterOverride;
                }
            }

            if (string.IsNullOrEmpty(printerName))
            {
                printerName = CurrentPrinter;
            }
            
            var printerSettings = printDoc.PrinterSettings;
            printerSettings.PrinterName = printerName;

            // Saved settings for that printer replace the document's settings. A load failure is
            // only logged, and the settings with just the printer name set are kept.
            try
            {
                PrinterSettings savedPrinterSettings = PrinterSettingsHelper.LoadFlipbookPrinterSettings(printerName);
                if (savedPrinterSettings != null)
                {
                    string savedPaperSize = savedPrinterSettings.DefaultPageSettings.PaperSize.ToString();
                    printerSettings = savedPrinterSettings;

                    printDoc.PrinterSettings = savedPrinterSettings;
                }
            }
            catch(Exception ex)
            {
                this.Logger.WriteLog(ex, Logger.ErrorType.FlipbookPrint);
            }

            // One copy per job at the driver; repeat sets are produced by RemainingCopies in
            // PrintPage.
            printDoc.PrinterSettings.Copies = 1;
            printDoc.DefaultPageSettings.Landscape = flipBookSettings.IsLandscape;

            // Zero margins on both the document and the printer defaults; PrintPage applies the
            // configured flipbook margins itself.
            printDoc.DefaultPageSettings.Margins = new Margins(
                0,
                0,
                0,
                0);          
            printDoc.PrinterSettings.DefaultPageSettings.Margins = new Margins(
                0,
                0,
                0,
                0);
            // StandardPrintController prints without the status dialog of the default controller.
            printDoc.PrintController = new StandardPrintController();

            PageSettings pageSettings = new PageSettings();
            PaperSize paperSize = printDoc.PrinterSettings.DefaultPageSettings.PaperSize;

            // PaperSize uses hundredths of an inch, so 8.5 x 11 becomes 850 x 1100. Either
            // orientation matches, the first match wins, and with no match the current paper
            // stays.
            double documentWidth = flipBookSettings.PageWidthInches, documentHeight = flipBookSettings.PageHeightInches;
            int requiredWidth = (int)(documentWidth * 100.0);
            int requiredHeight = (int)(documentHeight * 100.0);

            foreach (PaperSize ps in printDoc.PrinterSettings.PaperSizes)
            {
                if ((ps.Width == requiredWidth && ps.Height == requiredHeight) || (ps.Width == requiredHeight && ps.Height == requiredWidth))
                {
                    printDoc.DefaultPageSettings.PaperSize = ps;
                    break;
                }
            }

            // Counts whole flipbook sets; PrintPage decrements it after each set's last page.
            flipBookSettings.RemainingCopies = item.NumberOfPrints;
            // The handler captures flipBookSettings, so the page index and remaining copies
            // persist across page callbacks.
            printDoc.PrintPage += new PrintPageEventHandler((object o, PrintPageEventArgs e) =>
                PrintPage(e, flipBookSettings, imageName)
            );
            if (printDoc.PrinterSettings.IsValid)
            {
                printDoc.Print();
            }
            else
            {
                throw new Exception("Printer settings are not valid.");
            }

            // Optionally exports the frames as playable output next to the source or in a custom
            // folder.
            if (ApplicationSettings.SaveFlipbookFramesVideo)
            {
                string flipbookFilename = imageName + (ApplicationSettings.SaveFlipbookFramesVideoAsGif ? "_flipbook.gif" : "_flipbook.mp4");
                string flipbookFilepath;

                // The custom folder is used only if it exists; otherwise the output sits beside
                // the source file.
                if (ApplicationSettings.SaveFlipbookFramesVideoToDifferentFolder && Directory.Exists(ApplicationSettings.SaveFlipbookFramesVideoCustomFolder))
                {
                    flipbookFilepath = Path.Combine(ApplicationSettings.SaveFlipbookFramesVideoCustomFolder, flipbookFilename);
                }
                else
                {
                    string imageFilePath = FileUtils.GetFullPath(item.EventId, imageName);
                    flipbookFilepath = Path.Combine(Path.GetDirectoryName(imageFilePath), flipbookFilename);
                }


                // An existing export is never overwritten, so it is made once per source file
                // name.
                if (!File.Exists(flipbookFilepath))
                {

                    // Strips the cover at index 0 and the final image at the end, so the animation
                    // holds only frames.
                    if (item.Event.IsCoverImageUpload)
                    {
                        frameImages.RemoveAt(0);
                    }
                    if (item.Event.IsFinalImageUpload)
                    {
                        frameImages.RemoveAt(frameImages.Count - 1);
                    }
                    if (ApplicationSettings.SaveFlipbookFramesVideoAsGif)
                    {
                        string tempGifDestination = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".gif");

                        // Plays at double the source rate (example 9.21 becomes 18.42 fps). It is
                        // written to a temp file and then moved, so the target never holds a
                        // partial GIF.
                        GifUtils.CreateGif(frameImages, framerate * 2.0, tempGifDestination);

                        File.Move(tempGifDestination, flipbookFilepath);
                    }
                    else
                    {
                        // Create mp4  
                        FFMPEGCLS videoCombiner = new FFMPEGCLS();
                        // Same doubling as the GIF path.
                        framerate *= 2.0;

                        string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                        Directory.CreateDirectory(tempFolder);
                        string outputFramesNames = Path.Combine(tempFolder, "%4d.jpg");

                        // Copies the frames into an unbroken sequence 0001.jpg, 0002.jpg and so
                        // on, so the %4d input pattern finds every frame starting at 1.
                        for (int i = 0; i < frameImages.Count; i++)
                        {
                            string newName = Path.Combine(tempFolder, string.Format("{0:0000}.jpg", i + 1));
                            File.Copy(frameImages[i], newName);
                        }

                        // Bitrate is sized from the source dimensions at 30 fps. The extra options
                        // set 30 fps output, while the last argument carries the doubled frame
                        // rate.
                        int bitrate = VideoUtils.CalculateVideoBitrate(videoSize.Width, videoSize.Height, 30);

                        string extraQualifiers = string.Format(" -f mp4 -vcodec libx264 -profile:v baseline -b {0:0}k -r {1} -preset medium -threads 1 ", bitrate, 30);

                        string tempFlipbookPath = Path.Combine(tempFolder, "flipbook.mp4");
                        videoCombiner.exec(outputFramesNames, tempFlipbookPath, extraQualifiers, " -r " + framerate.ToString("0.000") + " ");

                        File.Move(tempFlipbookPath, flipbookFilepath);
                        try
                        {
                            // Failure to remove the temp folder is ignored; the video has already
                            // been moved out.
                            Directory.Delete(tempFolder, true);
                        }
                        catch { }
                    }

                    LogPrintFlipbook("Created flipbook video", imageName);
                }
            }

            FileCount countPhoto;
            FileCount countVideo;
            FileCount countAnimGif;
            // Counts come from the full Images string; the video and GIF counts are scaled by the
            // number of prints before being recorded.
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);

            countVideo.NormalCount *= item.NumberOfPrints;
            countVideo.PbuCount *= item.NumberOfPrints;
            countVideo.PpsCount *= item.NumberOfPrints;
            countAnimGif.NormalCount *= item.NumberOfPrints;
            countAnimGif.PbuCount *= item.NumberOfPrints;
            countAnimGif.PpsCount *= item.NumberOfPrints;
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.PrintFlipbook, item.AppType, new[] { countVideo, countAnimGif });
            // When the event collects user data, the share entry records how many prints were
            // made.
            if (item.Event.CollectUserData)
            {
                QueueBO.Instance.AddEventData(item, item.NumberOfPrints.ToString(), AuthenticateService.SharingOption.FlipbookPrint);
            }
        }

        /// <summary>
        /// Draws one page of the current set; the shared FlipBookSettings supplies which page and
        /// how many sets remain, and sets HasMorePages.
        /// </summary>
        private void PrintPage(PrintPageEventArgs e, FlipBookSettings flipBookSettings, string imageName)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // Logs at page index 0, which recurs at the start of each copy set.
            if (ApplicationSettings.LogPrinterJobs && flipBookSettings.CurrentPageIndex == 0)
            {
                StringBuilder logMessage = new StringBuilder();
                logMessage.AppendLine("Paper Size: " + e.PageSettings.PaperSize?.ToString());
                logMessage.AppendLine("Total Pages: " + flipBookSettings.Pages.Count.ToString());
                logMessage.AppendLine("Visible Bounds: " + e.Graphics.VisibleClipBounds.ToString());
                this.Logger.WriteLog(logMessage.ToString(), Logger.ErrorType.FlipbookPrint);
            }

            float pageWidth = flipBookSettings.PageWidthInches;
            float pageHeight = flipBookSettings.PageHeightInches;
            if (flipBookSettings.IsLandscape)
            {
                pageWidth = flipBookSettings.PageHeightInches;
                pageHeight = flipBookSettings.PageWidthInches;
            }

            // Drawing area in pixels; on Mono it is derived from the page bounds.
            RectangleF visibleBounds = VisibleBounds(e);
            float visibleClipWidth = visibleBounds.Width;
            float visibleClipHeight = visibleBounds.Height;
            float visibleClipX = visibleBounds.X;
            float visibleClipY = visibleBounds.Y;

            // When the printable area's orientation disagrees with the requested one, drawing is
            // rotated -90 degrees and shifted down by the clip bottom, and the layout uses swapped
            // width and height. Example: landscape requested but the clip is 800x1100, so the
            // layout uses 1100 wide by 800 high.
            if ((flipBookSettings.IsLandscape && visibleClipWidth < visibleClipHeight) || (!flipBookSettings.IsLandscape && visibleClipWidth > visibleClipHeight))
            {
                visibleClipWidth = visibleBounds.Height;
                visibleClipHeight = visibleBounds.Width;
                visibleClipX = visibleBounds.Y;
                visibleClipY = visibleBounds.X;

                float clipBottom = visibleBounds.Bottom;
                e.Graphics.RotateTransform(-90);
                e.Graphics.TranslateTransform(0, clipBottom, System.Drawing.Drawing2D.MatrixOrder.Append);
            }

            Graphics g = e.Graphics;

            // The configured printer margins are in the page's pixel units and shrink the usable
            // area from each side.
            visibleClipX = visibleClipX + ApplicationSettings.FlipbookPrinterLeftMargin;
            visibleClipY = visibleClipY + ApplicationSettings.FlipbookPrinterTopMargin;
            visibleClipHeight = visibleClipHeight - ApplicationSettings.FlipbookPrinterTopMargin - ApplicationSettings.FlipbookPrinterBottomMargin;
            visibleClipWidth = visibleClipWidth - ApplicationSettings.FlipbookPrinterLeftMargin - ApplicationSettings.FlipbookPrinterRightMargin;

            // Clamped to 1 pixel so cell sizes stay positive even if the margins exceed the page.
            if (visibleClipWidth <= 0) visibleClipWidth = 1;
            if (visibleClipHeight <= 0) visibleClipHeight = 1;

            RectangleF rect = new RectangleF(
                visibleClipX,
                visibleClipY,
                visibleClipWidth,
                visibleClipHeight
            );

            // Example: a 3300x2550 area with 3 columns and 4 rows gives 1100 x 637.5 pixel cells.
            float cellWidth = rect.Width / flipBookSettings.ColumnsPerPage;
            float cellHeight = rect.Height / flipBookSettings.RowsPerPage;

            FlipBookPage fp = flipBookSettings.Pages[flipBookSettings.CurrentPageIndex];
            Font numFont = new Font("Arial", 8);
            foreach (FlipBookFrame frame in fp.Frames)
            {
                try
                {
                    string indexStr = string.Format("{0:0}", frame.FrameNumber);
                    SizeF textSize = g.MeasureString(indexStr, numFont);
                    using (Bitmap img = new Bitmap(frame.ImageFilename))
                    {
                        float x = rect.X + (frame.ColumnNumber - 1) * cellWidth;
                        float y = rect.Y + (frame.RowNumber - 1) * cellHeight;

                        // Half an inch of pixels beside each image is kept for the frame number.
                        float textMargin = 0.5f * g.DpiX;
                        float horizMargin = ApplicationSettings.FlipbookPrinterFrameMargin;
                        float vertMargin = ApplicationSettings.FlipbookPrinterFrameMargin;

              
                        // Caps the frame margin at half the space left, so the image area cannot
                        // go negative.
                        horizMargin = Math.Min(horizMargin, (cellWidth - textMargin) / 2);
                        vertMargin = Math.Min(vertMargin, cellHeight / 2);

                        // Right-aligned, so the image sits against the cell edge away from the
                        // number strip.
                        RectangleF imageRect = GetResizeRect(cellWidth - textMargin - horizMargin * 2, cellHeight - vertMargin * 2, img.Width, img.Height, ImageAlignment.Right);
                        imageRect = new RectangleF(imageRect.X + horizMargin, imageRect.Y + vertMargin, imageRect.Width, imageRect.Height);

                        float imageX = x + textMargin + imageRect.X;
                        float imageY = y + imageRect.Y;
                        float indexTextX = x + (textMargin - textSize.Width) / 2;
                        float indexTextY = y + ((cellHeight - textSize.Height) / 2);

                        // Rotated frames are turned 180 degrees, the image starts at the cell's
                        // left edge and the number moves to a strip on the right.
                        if (frame.Rotate)
                        {
                            img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            imageX = x + 0;
                            imageY = y + imageRect.Y;
                            indexTextX = x + cellWidth - textMargin + (textMargin - textSize.Width) / 2;
                            indexTextY = y + ((cellHeight - textSize.Height) / 2);
                        }

                        // Cover and final images fill the whole cell with no number, cropping the
                        // image's centre to the cell ratio. Example: cell ratio 1.725 and a
                        // 1000x1000 image give a height of about 580, so the crop is (0, 210,
                        // 1000, 580).
                        if(frame.IsCover)
                        {
                            
                            float imgWidth = img.Width;
                            float imgHeight = img.Height;
                            float cellRatio = cellWidth / cellHeight;
                            float imgRatio = img.Width / (float)img.Height;
                            if (cellRatio > imgRatio)
                            {
                                imgHeight = imgWidth / cellRatio;
                            }
                            else
                            {
                                imgWidth = imgHeight * cellRatio;
                            }

                            RectangleF coverRect = new RectangleF(x, y, cellWidth, cellHeight);
                            RectangleF imageRectCrop = new RectangleF((img.Width - imgWidth) / 2, (img.Height - imgHeight) / 2, imgWidth, imgHeight);

                            g.DrawImage(img, coverRect, imageRectCrop, GraphicsUnit.Pixel);
                        }
                        else 
                        {
                            g.DrawString(indexStr, numFont, Brushes.Black, indexTextX, indexTextY);
                            g.DrawImage(img, imageX, imageY, imageRect.Width, imageRect.Height);
                        }
                    }
                }
                catch { }
            }
            numFont.Dispose();

            // Draws columns + 1 vertical and rows + 1 horizontal lines, so the outer border is
            // included.
            if (flipBookSettings.EnableCuttingGuides)
            {
                for (int i = 0; i <= flipBookSettings.ColumnsPerPage; i++)
                {
                    g.DrawLine(Pens.Black, rect.X + i * cellWidth, rect.Y, rect.X + i * cellWidth, rect.Y + rect.Height);
                }
                for (int i = 0; i <= flipBookSettings.RowsPerPage; i++)
                {
                    g.DrawLine(Pens.Black, rect.X, rect.Y + i * cellHeight, rect.X + rect.Width, rect.Y + i * cellHeight);
                }
            }

            // After a set's last page the index restarts for the next copy; example: 3 pages and 2
            // copies give 6 callbacks.
            flipBookSettings.CurrentPageIndex++;
            if (flipBookSettings.CurrentPageIndex < flipBookSettings.Pages.Count)
            {
                e.HasMorePages = true;
            }
            else
            {
                flipBookSettings.RemainingCopies--;
                if (flipBookSettings.RemainingCopies > 0)
                {
                    flipBookSettings.CurrentPageIndex = 0;
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }

            // Logs the already advanced index, so it reads 0 when a new copy set is about to
            // start.
            LogPrintFlipbook(string.Format("Print page {0}/{1}", flipBookSettings.CurrentPageIndex, flipBookSettings.Pages.Count), imageName);
        }

        /// <summary>
        /// The page's visible bounds in the graphics' pixels. Mono's printer graphics report them
        /// empty: there they are the page's, in its orientation.
        /// </summary>
        private static RectangleF VisibleBounds(PrintPageEventArgs e)
        {
            // PageBounds are in hundredths of an inch, so multiplying by DPI / 100 gives pixels.
            // The width and height are swapped when the bounds' orientation disagrees with
            // PageSettings.Landscape. Example: landscape with bounds 850x1100 at 600 DPI gives
            // 6600 x 5100.
            if (!e.Graphics.VisibleClipBounds.IsEmpty)
                return e.Graphics.VisibleClipBounds;
            bool swap = e.PageSettings.Landscape == e.PageBounds.Width < e.PageBounds.Height;
            return new RectangleF(0, 0, (swap ? e.PageBounds.Height : e.PageBounds.Width) * e.Graphics.DpiX / 100, (swap ? e.PageBounds.Width : e.PageBounds.Height) * e.Graphics.DpiY / 100);
        }

        /// <summary>
        /// Fits the image the same way GetSizeToFit does, then alignment overrides x only. Example:
        /// a 300x200 box and a square image give width 200 with x = 50 centred, x = 0 left-aligned,
        /// or x = 100 right-aligned.
        /// </summary>
        private static RectangleF GetResizeRect(double boundingWidth, double boundingHeight, double imageWidth, double imageHeight, ImageAlignment imageAlign = ImageAlignment.Center)
        {
            float boundRatio = (float)boundingWidth / (float)boundingHeight;
            float imageRatio = (float)imageWidth / (float)imageHeight;

            float y = 0;
            float x = 0;
            float width = (float)boundingWidth;
            float height = (float)boundingHeight;

            if (imageRatio > boundRatio)
            {
                height = width / imageRatio;
                y = ((float)boundingHeight - height) / 2;
            }
            else
            {
                width = height * imageRatio;
                x = ((float)boundingWidth - width) / 2;
            }

            if (imageAlign == ImageAlignment.Left)
                x = 0;
            else if (imageAlign == ImageAlignment.Right)
                x = (float)boundingWidth - width;
            
            return new RectangleF(x, y, width, height);
        }

    }
}
