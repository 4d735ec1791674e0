using System.Collections.Generic;
using Facebook;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.Helpers;

namespace MellaRex.Uploaders.Rfid
{
    internal sealed class RfidFacebookProcessor : RfidQueueProcessor<RfidFacebookUpload>
    {
        public RfidFacebookProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidFacebook)
        {
        }

        /// <summary>
        /// Posts the station's wall image with its caption to the guest's wall, then queues a
        /// Facebook counter keyed by the access token.
        /// </summary>
        protected override void ProcessInternal(RfidFacebookUpload item)
        {
            if (!item.RfidStation.IsFacebookEnabled)
                throw new UploadCancelledException();
            var parameters = new Dictionary<string, object> { { "message", item.RfidStation.FaceBookWallCaption ?? "" } };
            string path = "/me/feed";
            if (item.RfidStation.FaceBookWallImageData != null)
            {
                parameters["source"] = new FacebookMediaObject { ContentType = "image/jpeg", FileName = "image.jpg" }.SetValue(item.RfidStation.FaceBookWallImageData);
                path = "/me/photos";
            }
            FacebookApiHelper.CheckResponse(new FacebookClient(item.AccessToken).Post(FacebookApiHelper.ApiVersion + path, parameters));
            QueueBO.Instance.AddRfidCounter(item, RfidStationService.FaceBook, item.AccessToken);
        }
    }
}
