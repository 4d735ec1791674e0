using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using ImageProcessing;
using MellaRex;
using MellaRex.DbEntities;
using LogAPI;
using MellaRex.AuthenticateService;
using PhotoPartyUpload.ImageProcessing.BackgroundCut;
using CsXmpToolkit;
using System.Net.Http;
using Image = System.Drawing.Image;
using Event = MellaRex.DbEntities.Event;

namespace MellaRex.Helpers
{
    /// <summary>
    /// Handles processing for the Background Cut service
    /// </summary>
    public class BackgroundCutHelper
    {
        /// <summary>
        /// Processes the background cut.
        /// </summary>
        /// <param name="originalFilename">The original filename of the background cut image.</param>
        /// <param name="backCutFilename">The background cut filename.</param>
        /// <param name="foregroundPointsArg">The foreground points argument.</param>
        /// <param name="backgroundPointsArg">The background points argument.</param>
        /// <param name="foregroundCenterX">The foreground center X.</param>
        /// <param name="foregroundCenterY">The foreground center Y.</param>
        /// <param name="foregroundScale">The foreground scale.</param>
        /// <param name="foregroundRotation">The foreground rotation.</param>
        /// <param name="replaceOriginalImageName">Name of the original image on the event to replace (for magician mode)</param>
        public static void ProcessBackgroundCut(string backgroundId, string originalFilename, string backCutFilename, string foregroundPointsArg, string backgroundPointsArg, double foregroundCenterX, double foregroundCenterY, double foregroundScale, double foregroundRotation, string replaceOriginalImageName)
        {
            // Create thread to process image, and return immediately
            Thread backCutThread = new Thread(delegate(object o)
            {
                // Runs on a new non-background thread, so the caller returns before the file is
                // written. Process exit waits for the thread, and any error is only logged.
                try
                {
                    List<PointF> foregroundPoints = ParsePointsArg(foregroundPointsArg);
                    List<PointF> backgroundPoints = ParsePointsArg(backgroundPointsArg);

                    byte[] backCutImage = EventHelper.GetBackgroundCutImage(backgroundId, false);
                    byte[] backCutOverlay = EventHelper.GetBackgroundCutImage(backgroundId, true);

                    // Without a background image nothing is written and nothing is logged.
                    if (backCutImage != null)
                    {
                        Event currentEvent = EventHelper.CurrentEvent;
                        string path;
                        {
                            path = FileUtils.GetFullPath(currentEvent.EventId, originalFilename, null);
                        }
                        string sourceImagePath = ImageUtils.GetImageFilename(path, currentEvent.GetEventOverlaysHash(), currentEvent.PortraitOverlay, currentEvent.LandscapeOverlay, null, null, null, currentEvent.GetCustomVideoOverlay(), currentEvent.CustomPromoVideo);
                        Bitmap foregroundImage = new Bitmap(sourceImagePath);

                        // do the background cut (if included)
                        if (foregroundPoints.Count > 0 && backgroundPoints.Count > 0)
                        {
                            BackgroundCutImageProcess bcProcess = new BackgroundCutImageProcess();
                            bcProcess.SetImage(foregroundImage);

                            // now set points
                            int countForePoints = 0;
                            bool start = true;
                            foreach (var pt in foregroundPoints)
                            {
                                if (start)
                                {
                                    // The first point of each list starts a segment and the rest
                                    // extend it. true marks foreground points and false marks
                                    // background points.
                                    bcProcess.StartSegment(pt.X, pt.Y, true);
                                    start = false;
                                }
                                else
                                {
                                    bcProcess.AddPoint(pt.X, pt.Y, true);
                                }
                                countForePoints++;
                            }

                            int countBackPoints = 0;
                            start = true;
                            foreach (var pt in backgroundPoints)
                            {
                                if (start)
                                {
                                    bcProcess.StartSegment(pt.X, pt.Y, false);
                                    start = false;
                                }
                                else
                                {
                                    bcProcess.AddPoint(pt.X, pt.Y, false);
                                }
                                countBackPoints++;
                            }

                            // starting background cut
                            Bitmap backTransparent = bcProcess.StartBackgroundCut();
                            // A null result is turned into an exception so the log records the
                            // file and the point counts.
                            if (backTransparent == null)
                            {
                                throw new Exception(string.Format("BackgroundCut returned null.{0}File: {1}{0}Background Points: {2}{0}Foreground Points: {3}", Environment.NewLine,
                                     originalFilename, countBackPoints, countForePoints
                                    ));
                            }

                            // dispose of original and replace with background cut version
                            try
                            {
                                foregroundImage.Dispose();
                            }
                            catch
                            {

                            }
                            // From here on foregroundImage is the transparent cut-out, and the
                            // original bitmap has already been disposed.
                            foregroundImage = backTransparent;
                        }

                        // Open background image
                        Bitmap bgImage = new Bitmap(new MemoryStream(backCutImage));

                        // Create new image for drawing background
                        Bitmap image = new Bitmap(bgImage.Width, bgImage.Height);

                        // Draw background
                        Graphics g = Graphics.FromImage(image);
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // The output always takes the background's pixel size.
                        g.DrawImage(bgImage, 0, 0, bgImage.Width, bgImage.Height);

                        bgImage.Dispose();


                        // Draw foreground image
                        float newWidth = (float)((double)(image.Width * foregroundScale));
                        // Scale is a fraction of the background width, and the height keeps the
                        // photo's aspect ratio. E.g. a background 1800 wide at scale 0.5 gives
                        // width 900, and a 1200x800 photo then gets height 600.
                        float newHeight = (float)((double)(foregroundImage.Height * newWidth / foregroundImage.Width));

                        // The center is given as fractions of the canvas. E.g. center 0.5,0.5 on
                        // 1800x1200 with a 900x600 photo gives a top-left corner of 450,300.
                        float foregroundX = (float)((image.Width * foregroundCenterX) - (double)(newWidth / 2));
                        float foregroundY = (float)((image.Height * foregroundCenterY) - (double)(newHeight / 2));

                        // RotateTransform takes degrees, turning clockwise in image coordinates.
                        float rotationAngle = (float)foregroundRotation;

                        RotateImageAtCenter(g, foregroundImage, foregroundX, foregroundY, newWidth, newHeight, rotationAngle);
                        foregroundImage.Dispose();

                        // The overlay is drawn last and stretched to the full canvas, so it covers
                        // the photo.
                        if (backCutOverlay != null)
                        {
                            Bitmap overlayImage = new Bitmap(new MemoryStream(backCutOverlay));
                            g.DrawImage(overlayImage, 0, 0, image.Width, image.Height);
                            overlayImage.Dispose();
                        }

                        // save background with photo drawn
                        g.Dispose();

                        string finalFilename;
                        {
                            finalFilename = FileUtils.GetFullPath(currentEvent.EventId, backCutFilename, null);
                        }
                        // Always saved as JPEG, whatever extension backCutFilename has.
                        image.Save(finalFilename, ImageFormat.Jpeg);
                        image.Dispose();

                        // If the Original Image needs to be replace (magician mode), delete the original
                        if (!string.IsNullOrEmpty(replaceOriginalImageName))
                        {
                            string originalPath;
                            {
                                originalPath = FileUtils.GetFullPath(currentEvent.EventId, replaceOriginalImageName, null);
                            }
                            if(File.Exists(originalPath)) File.Delete(originalPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    new Logger(ApplicationSettings.LogsFolder).WriteLog("Background Cut: " + ex.ToString(), Logger.ErrorType.Image);
                }
            });
            backCutThread.Start();
        }

        /// <summary>
        /// Parses the points argument into a List of PointF objects
        /// </summary>
        /// <param name="pointsArg">The points argument.</param>
        /// <returns>A List of PointF objects</returns>
        private static List<PointF> ParsePointsArg(string pointsArg)
        {
            List<PointF> points = new List<PointF>();
            // The expected format is "x,y;x,y" in invariant culture, e.g. "10.5,20;30,40" gives
            // two points. An empty string gives an empty list. An entry with only one number
            // throws ArgumentOutOfRangeException.
            List<String> x1 = pointsArg.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string p in x1)
            {
                List<String> x2 = p.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                double x = Double.Parse(x2[0], CultureInfo.InvariantCulture);
                double y = Double.Parse(x2[1], CultureInfo.InvariantCulture);
                points.Add(new PointF((float)x, (float)y));
            }
            return points;
        }

        /// <summary>
        /// Draws an image at a rotation around its center
        /// </summary>
        /// <param name="g">Graphics object of image to draw on</param>
        /// <param name="image">Image to draw</param>
        /// <param name="imageX">X coordinate of image</param>
        /// <param name="imageY">Y coordinate of image</param>
        /// <param name="imageWidth">Width of image</param>
        /// <param name="imageHeight">Height of image</param>
        /// <param name="angle">Angle of rotation.</param>
        private static void RotateImageAtCenter(Graphics g, Image image, float imageX, float imageY, float imageWidth, float imageHeight, float angle)
        {
            float imageHalfWidth = imageWidth / 2;
            float imageHalfHeight = imageHeight / 2;
            // Moving the origin to the image center and drawing at minus half the size makes the
            // rotation happen about the center.
            g.TranslateTransform(imageX + imageHalfWidth, imageY + imageHalfHeight);
            g.RotateTransform(angle);
            g.DrawImage(image, -imageHalfWidth, -imageHalfHeight, imageWidth, imageHeight);
            // This clears the whole transform on g, including any transform set before the call.
            g.ResetTransform();
        }
    }
}
