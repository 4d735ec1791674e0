using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ImageProcessing
{
    /// <summary>
    /// The image rules of the data folder. A frame of a video is named after the video and the
    /// second it shows ("clip.mp4_1.500.jpg"), a frame of a GIF after the GIF and its number
    /// ("anim.gif_3.gif"); an edited file carries EffectedFilenameTag before its extension.
    /// </summary>
    public class ImageUtils
    {
        public static readonly List<string> ImageExts = new List<string> { ".jpg", ".jpeg", ".png", ".gif" };
        public static readonly List<string> VideoExts = new List<string> { ".mp4", ".mov", ".m4v", ".avi" };
        /// <summary>A file the booth is still writing.</summary>
        public const string ProcessingExt = ".processing";
        /// <summary>Appended to a GIF's name for its video rendering.</summary>
        public const string VideoGifExt = ".mp4";
        /// <summary>Appended to a video's name for its rendering with the event's overlay.</summary>
        public const string VideoFinalExt = ".mp4";
        public const string EffectedFilenameTag = "_effected";

        private static readonly Regex VideoFrameName = new Regex(@"^(.+(" + string.Join("|", VideoExts.Select(Regex.Escape)) + @"))_(\d+(?:[.,]\d+)?)\.jpg$", RegexOptions.IgnoreCase);
        private static readonly Regex GifFrameName = new Regex(@"^(.+\.gif)_(\d+)\.gif$", RegexOptions.IgnoreCase);

        public static bool IsVideoFrameFile(string name) { return VideoFrameName.IsMatch(name); }
        public static string GetOriginalVideoFrameFile(string name) { return VideoFrameName.Match(name).Groups[1].Value; }
        public static double GetVideoFrameTime(string name)
        {
            return double.Parse(VideoFrameName.Match(name).Groups[3].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        public static bool IsGifFrameFile(string name) { return GifFrameName.IsMatch(name); }
        public static string GetOriginalGifFrameFile(string name) { return GifFrameName.Match(name).Groups[1].Value; }
        public static int GetGifFrameNumber(string name) { return int.Parse(GifFrameName.Match(name).Groups[2].Value); }

        /// <summary>The thumbnail sizes made for every photo, smallest first.</summary>
        public static readonly ImageResolution[] ThumbnailResolutions =
            { ImageResolution.SmallThumb, ImageResolution.WallFacebookPreview, ImageResolution.MediumThumb, ImageResolution.LargeSizeThumb, ImageResolution.iPad3_2x, ImageResolution.FullSizeThumb };

        public static bool IsVideoFile(string name) { return VideoExts.Contains(Path.GetExtension(name).ToLowerInvariant()); }
        public static bool IsAnimGifFile(string name) { return Path.GetExtension(name).ToLowerInvariant() == ".gif" && !IsGifFrameFile(name); }
        /// <summary>A 360° photo or video is named with "_360" (and "_360_3d" for the stereo one) before its extension.</summary>
        public static bool Is360DegreeFile(string name) { return Regex.IsMatch(Path.GetFileNameWithoutExtension(name), "_360(_3d)?$", RegexOptions.IgnoreCase); }
        public static bool Is360Degree3DFile(string name) { return Regex.IsMatch(Path.GetFileNameWithoutExtension(name), "_360_3d$", RegexOptions.IgnoreCase); }
        /// <summary>The original of an edited file: its name without EffectedFilenameTag.</summary>
        public static string GetOrigionalFile(string name)
        {
            int tag = name.LastIndexOf(EffectedFilenameTag);
            return tag < 0 ? name : name.Remove(tag, EffectedFilenameTag.Length);
        }

        /// <summary>
        /// A file's rendering for the event's overlays (hash) at a resolution (null: full size), in
        /// the folder "thumbs\{hash}" beside it; the extension is the rendering's format, by default
        /// that of the file (".jpg" for a video's still).
        /// </summary>
        public static string GetThumbPath(string path, string hash, ImageResolution? r, string ext = null)
        {
            if (ext == null)
                ext = IsAnimGifFile(path) && !r.HasValue ? ".gif" : ".jpg";
            string name = (r.HasValue ? ((int)r.Value).ToString() : "full") + "_" + Path.GetFileName(path) + ext;
            return Path.Combine(Path.GetDirectoryName(path), "thumbs", hash, name);
        }

        /// <summary>A video's rendering with the event's overlay, beside its stills.</summary>
        public static string GetVideoThumbPath(string path, string hash)
        {
            return Path.Combine(Path.GetDirectoryName(path), "thumbs", hash, Path.GetFileName(path) + VideoFinalExt);
        }

        /// <summary>
        /// The rendering of a file that the uploads and the tablets take: a photo's thumbnail at the
        /// resolution (null: full size with the overlay), a video's still. The logo, background and
        /// slideshow images are not drawn on photos.
        /// </summary>
        public static string GetImageFilename(string path, string hash, byte[] portraitOverlay, byte[] landscapeOverlay, ImageResolution? r,
            byte[] customBrandLogo, byte[] customBackground, byte[] customVideoOverlay, byte[] customPromoVideo,
            bool isPrintImage = false, byte[] slideShowOverlay = null, byte[] gifOverlay = null, bool isOriginalSize = false)
        {
            if (IsVideoFile(path))
                return GetThumbPath(path, hash, r, ".jpg");
            return GetThumbPath(path, hash, isPrintImage || isOriginalSize ? null : r);
        }

        /// <summary>The rendered source of a file: a video with the event's overlay, a photo at full size.</summary>
        public static string GetSourceDataFilename(string path, string hash, byte[] portraitOverlay, byte[] landscapeOverlay,
            byte[] customBrandLogo, byte[] customBackground, byte[] customVideoOverlay, byte[] customPromoVideo, byte[] gifOverlay)
        {
            return IsVideoFile(path) ? GetVideoThumbPath(path, hash) : GetThumbPath(path, hash, null);
        }

        public static bool DoAllThumbnailsForImageExist(string hash, string path)
        {
            return ThumbnailResolutions.All(r => File.Exists(GetThumbPath(path, hash, r))) && File.Exists(GetThumbPath(path, hash, null));
        }

        /// <summary>The video's stills (its rendering is checked apart, GetVideoThumbPath).</summary>
        public static bool DoAllThumbnailsForVideoExist(string hash, string path)
        {
            return DoAllThumbnailsForImageExist(hash, path);
        }

        public static byte[] GetImage(string path, string hash, byte[] portraitOverlay, byte[] landscapeOverlay, ImageResolution? r,
            byte[] customVideoOverlay = null, byte[] customPromoVideo = null, bool makeBgTransparent = false)
        {
            string filename = GetImageFilename(path, hash, portraitOverlay, landscapeOverlay, r, null, null, customVideoOverlay, customPromoVideo);
            if (!File.Exists(filename))
                throw new ImageDoesNotExistsException(filename);
            return File.ReadAllBytes(filename);
        }

        /// <summary>The box a resolution's thumbnail fits in; empty for full size.</summary>
        public static Size GetSizeForResolution(ImageResolution r)
        {
            switch (r)
            {
                case ImageResolution.SmallThumb: return new Size(240, 240);
                case ImageResolution.WallFacebookPreview: return new Size(470, 470);
                case ImageResolution.MediumThumb: return new Size(1024, 1024);
                case ImageResolution.LargeSizeThumb: return new Size(1536, 1536);
                case ImageResolution.iPad3_2x: return new Size(2048, 2048);
                default: return Size.Empty;
            }
        }

        /// <summary>The size fitting in the box with the same proportions, never larger than the original.</summary>
        public static Size Resize(Size original, Size box)
        {
            if (box.IsEmpty || (original.Width <= box.Width && original.Height <= box.Height))
                return original;
            double scale = Math.Min((double)box.Width / original.Width, (double)box.Height / original.Height);
            return new Size(Math.Max(1, (int)(original.Width * scale)), Math.Max(1, (int)(original.Height * scale)));
        }

        /// <summary>The image with the overlay drawn over all of it.</summary>
        public static Image AddOverlay(byte[] overlay, Image image)
        {
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
                if (overlay != null)
                    using (var overlayImage = Image.FromStream(new MemoryStream(overlay)))
                        g.DrawImage(overlayImage, 0, 0, image.Width, image.Height);
            }
            return result;
        }

        /// <summary>The full image of a 3D (stereo) 360 file: the file itself, no overlay is drawn on it.</summary>
        public static string Get360Full3DImageFilename(string path, string hash)
        {
            return path;
        }

        /// <summary>Makes the GIF frame that a frame name ("anim.gif_3.gif") names the active one; the first for the GIF itself.</summary>
        public static void SetGifActiveFrame(Bitmap gif, string imageName)
        {
            int frame = IsGifFrameFile(imageName) ? GetGifFrameNumber(imageName) : 0;
            gif.SelectActiveFrame(FrameDimension.Time, Math.Min(frame, gif.GetFrameCount(FrameDimension.Time) - 1));
        }

        /// <summary>A video's still with a play button in the middle.</summary>
        public static byte[] AddPlayButtonOverlay(byte[] image) { return AddButtonOverlay(image, null); }

        public static byte[] Add360PlayButtonOverlay(byte[] image) { return AddButtonOverlay(image, "360"); }

        public static byte[] AddGifPlayButtonOverlay(byte[] image) { return AddButtonOverlay(image, "GIF"); }

        /// <summary>A round button in the middle of the JPEG with a play triangle, or the label.</summary>
        private static byte[] AddButtonOverlay(byte[] image, string label)
        {
            using (var bitmap = new Bitmap(new MemoryStream(image)))
            using (var result = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb))
            using (var g = Graphics.FromImage(result))
            using (var button = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                float d = Math.Min(bitmap.Width, bitmap.Height) / 4f, x = (bitmap.Width - d) / 2, y = (bitmap.Height - d) / 2;
                g.FillEllipse(button, x, y, d, d);
                if (label == null)
                    g.FillPolygon(Brushes.White, new[] { new PointF(x + d * 0.38f, y + d * 0.28f), new PointF(x + d * 0.38f, y + d * 0.72f), new PointF(x + d * 0.75f, y + d / 2) });
                else
                    using (var font = new Font(FontFamily.GenericSansSerif, d / 4, FontStyle.Bold, GraphicsUnit.Pixel))
                        g.DrawString(label, font, Brushes.White, new RectangleF(x, y, d, d), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                var stream = new MemoryStream();
                result.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        /// <summary>The folder of the edited files that the tablets send.</summary>
        public static string GetEffectedPath(string dataFolder) { return Path.Combine(dataFolder, "effected"); }
        /// <summary>The markers of the edited files announced but not yet received.</summary>
        public static string GetEffectedIncomingPath(string dataFolder) { return Path.Combine(GetEffectedPath(dataFolder), "incoming"); }

        /// <summary>
        /// Draws the image at the given size and returns it encoded in the given format; an indexed
        /// pixel format (a GIF frame) is drawn as 32 bpp, since GDI+ cannot draw into it.
        /// </summary>
        public static MemoryStream ResizeImage(Image image, int width, int height, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if ((pixelFormat & PixelFormat.Indexed) != 0)
                pixelFormat = PixelFormat.Format32bppArgb;

            var stream = new MemoryStream();
            using (var resized = new Bitmap(width, height, pixelFormat))
            {
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.DrawImage(image, 0, 0, width, height);
                }
                resized.Save(stream, imageFormat);
            }
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }
}
