using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using Image = System.Drawing.Image;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Prints the queued images (QueueBO.AddImagesForPrint), one page each, with the copies of the
    /// request, on its printer or in turn on the chosen printers, within ApplicationSettings'
    /// margins (inches), fitted to the page or cropped to it (CropToPageSize).
    /// </summary>
    internal sealed class PrintProcessor : DatabaseQueueImageProcessor<PrintUpload>
    {
        public PrintProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Print)
        { }

        public static List<string> GetAvailablePrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        /// <summary>The printers the prints take turns on; none: the default printer.</summary>
        public static List<string> SelectedPrinters
        {
            get { return RegistryHelper.GetPrinterNames(); }
            set { RegistryHelper.SavePrinterNames(value); }
        }

        private static int _currentPrinterIndex;

        /// <summary>Each read moves on to the next chosen printer.</summary>
        private static string CurrentPrinter
        {
            get
            {
                var printers = SelectedPrinters;
                if (printers.Count == 0)
                    return new PrinterSettings().PrinterName;
                if (_currentPrinterIndex >= printers.Count)
                    _currentPrinterIndex = 0;
                return printers[_currentPrinterIndex++];
            }
        }

        protected override void ProcessInternal(PrintUpload item)
        {
            if (!item.Event.IsPrintEnable && !item.ForcePrint)
                throw new UploadCancelledException();

            var names = item.Images.Split('|');
            CheckIfAllThumbnailsExist(item.Event, names);
            var pages = names.Select(name => GetImage(name, item.Event, null, isPrintImage: true)).ToList();

            using (var document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = GetAvailablePrinters().Contains(item.PrinterOverride) ? item.PrinterOverride : CurrentPrinter;
                document.PrinterSettings.Copies = item.NumberOfCopies;
                document.DefaultPageSettings.Margins = new Margins((int)(ApplicationSettings.PrinterLeftMargin * 100), (int)(ApplicationSettings.PrinterRightMargin * 100),
                    (int)(ApplicationSettings.PrinterTopMargin * 100), (int)(ApplicationSettings.PrinterBottomMargin * 100));
                var landscape = pages.Select(bytes => { using (var image = Image.FromStream(new MemoryStream(bytes))) return image.Width > image.Height; }).ToList();
                int page = 0;
                // Mono takes the first page's orientation from the document's default settings.
                document.DefaultPageSettings.Landscape = landscape[0];
                document.QueryPageSettings += (s, e) => e.PageSettings.Landscape = landscape[page];
                document.PrintPage += (s, e) =>
                {
                    using (var image = Image.FromStream(new MemoryStream(pages[page])))
                        Draw(e.Graphics, image, e.MarginBounds);
                    e.HasMorePages = ++page < pages.Count;
                };
                document.Print();
            }

            var count = FileCount.FromFilenames(item.Event, names.ToList());
            count.NormalCount *= item.NumberOfCopies;
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Print, item.AppType, count);
            if (item.Event.CollectUserData)
                QueueBO.Instance.AddEventData(item, item.NumberOfCopies.ToString(), SharingOption.Print);
        }

        /// <summary>The image in the box, whole and centred, or filling it and cropped (CropToPageSize).</summary>
        private static void Draw(Graphics graphics, Image image, Rectangle box)
        {
            double scale = ApplicationSettings.CropToPageSize
                ? Math.Max((double)box.Width / image.Width, (double)box.Height / image.Height)
                : Math.Min((double)box.Width / image.Width, (double)box.Height / image.Height);
            int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
            graphics.SetClip(box);
            graphics.DrawImage(image, box.X + (box.Width - width) / 2, box.Y + (box.Height - height) / 2, width, height);
        }

        protected override string GetFailedAttemptsAlertMessage()
        {
            return string.Format("Last {0} prints have failed.\n\rPlease check that the printer is on and has paper.", suspendedCount);
        }
    }
}
