using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using ImageProcessing;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Services;
using Newtonsoft.Json.Linq;
using Image = System.Drawing.Image;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Posts each queued photo (QueueBO.AddImagesForInstagram) with its caption, cropped to its region,
    /// as the guest whose login data the tablet sent; then counts them and records the guest.
    /// </summary>
    internal sealed class InstagramProcessor : DatabaseQueueImageProcessor<InstagramUpload>
    {
        public InstagramProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Instagram)
        {
        }

        protected override void ProcessInternal(InstagramUpload item)
        {
            if (!item.Event.IsInstagramEnable)
                throw new UploadCancelledException();
            var names = item.Images.Split('|');
            CheckIfAllThumbnailsExist(item.Event, names);
            // One region a photo, in the photos' order: "x,y,width,height" as parts of the photo's size.
            var regions = (item.CropRegions ?? "").Split('|');
            InstagramUserInfo user = null;
            for (int i = 0; i < names.Length; i++)
            {
                var region = i < regions.Length && regions[i].Length > 0 ? regions[i].Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray() : null;
                var image = GetImageOrVideoThumbnail(item, names[i], ImageResolution.FullSizeThumb);
                user = UploadPhotoToInstagram(item.LoginCookies, item.Message ?? item.Event.DefaultInstagramMessage,
                    region == null ? RectangleF.Empty : new RectangleF(region[0], region[1], region[2], region[3]), image.ImageName, image.ImageBytes);
            }

            FileCount countPhoto, countAnimGif, countVideo;
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Instagram, item.AppType, countPhoto, countAnimGif, countVideo);
            if (item.Event.CollectUserData)
                QueueBO.Instance.AddEventData(item, user.UserName, SharingOption.Instagram);
        }

        /// <summary>Posts the photo (cut to the crop, unless empty) with the caption; answers whose account took it.</summary>
        public static InstagramUserInfo UploadPhotoToInstagram(byte[] loginCookies, string caption, RectangleF crop, string fileName, byte[] imageData)
        {
            if (!crop.IsEmpty)
                using (var photo = Image.FromStream(new MemoryStream(imageData)))
                using (var cut = new Bitmap((int)(crop.Width * photo.Width), (int)(crop.Height * photo.Height)))
                using (var jpeg = new MemoryStream())
                {
                    using (var g = Graphics.FromImage(cut))
                        g.DrawImage(photo, new Rectangle(0, 0, cut.Width, cut.Height),
                            new RectangleF(crop.X * photo.Width, crop.Y * photo.Height, cut.Width, cut.Height), GraphicsUnit.Pixel);
                    cut.Save(jpeg, ImageFormat.Jpeg);
                    imageData = jpeg.ToArray();
                }
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Cookie", Encoding.UTF8.GetString(loginCookies));
                var form = new MultipartFormDataContent { { new StringContent(caption ?? ""), "caption" }, { new ByteArrayContent(imageData), "photo", fileName } };
                var response = client.PostAsync(InstagramApi.BaseUrl + "media/upload/", form).Result;
                var answer = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Instagram: " + answer["message"]);
                return new InstagramUserInfo { UserName = (string)answer["username"] };
            }
        }
    }
}
