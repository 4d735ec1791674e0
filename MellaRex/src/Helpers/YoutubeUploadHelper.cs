/*
 * Uploads an upload's video files to the event's YouTube channel and returns their watch URLs.
 * Each URL is stored in the database, so a rendered file already uploaded with a token is not
 * uploaded again. GetYoutubeLinks picks the privacy, using unlisted when the uploader's survey
 * answer gives an age under 18. GetLinkOrUploadVideo then locates the overlaid video, hashes its
 * path, size and write time, and either returns the stored URL or refreshes an OAuth token and
 * uploads. GoogleLogger sends the Google client library's log messages to the application log.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Logging;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Model;
using ImageProcessing;
using ImageProcessing.Objects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Google.Apis.Upload;
using MellaRex.Properties;
using LogAPI;
using System.Net.Http;
using Newtonsoft.Json;

namespace MellaRex.Helpers
{
    public class YoutubeUploadHelper
    {
        private static int GetNumberInAnswer(string answer)
        {
            int num = 0;
            var matches = Regex.Matches(answer, @"\d+");
            foreach (Match m in matches)
            {
                try
                {
                    int curr = int.Parse(m.Value);
                    if (curr > num) num = curr;
                }
                catch { }
            }

            return num;
        }

        public static List<string> GetYoutubeLinks(BaseImageUpload item)
        {
            IEnumerable<string> fileNames = item.Images.Split('|');
            Event selEvent = item.Event;
            string sessionEmail = item.UserSessionEmail;

            List<string> links = new List<string>();
            string privacy = selEvent.YoutubeChannelVideoPrivacy;


            if (!String.IsNullOrEmpty(sessionEmail))
            {
                using (var ec = new EntitiesContext())
                {
                    // Uses the survey answers given under the session email for this event; the
                    // first one whose question contains "age" or "old", in any case, is taken as
                    // the age. An answer with no number yields 0 and so also counts as under 18.
                    var items = ec.SurveyUploads.Where(x => x.Email == sessionEmail && x.EventId == selEvent.EventId).ToList();

                    SurveyUpload ageQuestion = null;
                    foreach (var i in items)
                    {
                        if (i.Question.ToLower().Contains("age") || i.Question.ToLower().Contains("old"))
                        {
                            ageQuestion = i;
                            break;
                        }
                    }

                    if (ageQuestion != null)
                    {
                        var num = GetNumberInAnswer(ageQuestion.Answer);
                        if (num < 18)
                        {
                            // set link to unlisted
                            privacy = "unlisted";
                        }
                    }
                }
            }

            if (selEvent.UploadVideosToYoutubeChannel)
            {
                // Links follow file order, one per video file. Non-video names add nothing, and
                // with the event flag off the list stays empty.
                foreach (var fileName in fileNames)
                {
                    if (ImageUtils.IsVideoFile(fileName))
                    {
                        var link = GetLinkOrUploadVideo(fileName, selEvent, selEvent.YoutubeChannelClientId, selEvent.YoutubeChannelClientSecret, selEvent.YoutubeChannelAccessToken,
                            selEvent.YoutubeChannelVideoTitle, selEvent.YoutubeChannelVideoDescription, selEvent.YoutubeChannelVideoTags, privacy);
                        links.Add(link);
                    }
                }
            }


            return links;
        }

        public static string GetLinkOrUploadVideo(string fileName, Event e, string clientId, string clientSecret, string accessToken, string title, string description, string tags, string privacy)
        {
            if (tags == null) tags = "";
            if (description == null) description = "";
            if (title == null) title = "";

            // The comparison is exact, so null, "" or "Unlisted" all become public.
            if (privacy != "unlisted" && privacy != "private" && privacy != "public")
            {
                privacy = "public";
            }

            // Tags are split on commas, trimmed, and empty entries dropped: " a, b,,c" gives a, b
            // and c.
            List<string> taglist = tags.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();

            var oldFilePath = FileUtils.GetFullPath(e.EventId, fileName);
            // The file that is uploaded and hashed is the path GetSourceDataFilename returns for
            // the event's overlays and promo video, not the raw file.
            var processedFileName = ImageUtils.GetSourceDataFilename(oldFilePath, e.GetEventOverlaysHash(), e.PortraitOverlay, e.LandscapeOverlay, null, null, e.GetCustomVideoOverlay(), e.CustomPromoVideo, null);

            var fileHash = GetFileHash(processedFileName);

            using (var ec = new EntitiesContext())
            {
                // The cache key is the rendered-file hash plus the original name plus the token.
                // The same video is uploaded again only if its rendered file's hash changes or a
                // different token is used.
                var link = ec.YoutubeVideoUrls.FirstOrDefault(x => x.FileHash == fileHash && x.FileName == fileName && x.AccessToken == accessToken);
                if (link == null)
                {
                    var clientSecrets = new ClientSecrets()
                    {
                        ClientId = clientId,
                        ClientSecret = clientSecret
                    };

                    var authorizationCodeFlow = new GoogleAuthorizationCodeFlow(
                        new TokenServerInitializer(System.Configuration.ConfigurationManager.AppSettings["YouTubeTokenUrl"] ?? GoogleAuthConsts.OidcTokenUrl)
                        {
                            ClientSecrets = clientSecrets,
                            Scopes = new[] { YouTubeService.Scope.YoutubeUpload }
                        });

                    // The stored accessToken is used as a refresh token. RefreshTokenAsync trades
                    // it for a fresh access token and blocks until that finishes, before the
                    // service is built.
                    var token = new TokenResponse
                    {
                        RefreshToken = accessToken
                    };

                    var credentials = new UserCredential(authorizationCodeFlow, "user", token);

                    credentials.RefreshTokenAsync(System.Threading.CancellationToken.None).Wait();
                    token = credentials.Token;

                    var service = new YouTubeService(new Google.Apis.Services.BaseClientService.Initializer ()
		            {
                        HttpClientInitializer = credentials,
                        ApplicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name
		            });
                    var video = new Video();
                    video.Snippet = new VideoSnippet();
                    video.Snippet.Title = title;
                    video.Snippet.Description = description;
                    video.Snippet.Tags = taglist;
                    video.Snippet.CategoryId = "24";
                    video.Status = new VideoStatus();
                    video.Status.PrivacyStatus = privacy;

                    using (var fileStream = new FileStream(processedFileName, FileMode.Open))
                    {
                        var resultVideo = new Video();

                        // "snippet,status" names the two parts filled in above, and the stream
                        // reads the rendered file from its start.
                        var videosInsertRequest = service.Videos.Insert(video, "snippet,status", fileStream, "video/*");
                        // The created video, including its id, arrives through this event. If the
                        // event never fires, resultVideo stays an empty Video.
                        videosInsertRequest.ResponseReceived += (Video v) => { resultVideo = v; };

                        // Blocks until the upload ends. Any status other than Completed throws,
                        // nothing is stored, and a later call tries the upload again.
                        var status = videosInsertRequest.UploadAsync().Result;
                        if (status.Status != Google.Apis.Upload.UploadStatus.Completed)
                        {
                            if (status.Exception != null)
                                throw (new Exception("YouTube upload failed: " + status.Exception.ToString()));
                            else throw (new Exception("YouTube upload failed: " + status.Status.ToString()));
                        }
                        else
                        {
                            var url = "https://www.youtube.com/watch?v=" + resultVideo.Id;
                            link = new YoutubeVideoUrl()
                            {
                                Url = url,
                                FileName = fileName,
                                FileHash = fileHash,
                                AccessToken = accessToken
                            };
                            ec.YoutubeVideoUrls.Add(link);
                            // Saved at once, so later calls for the same rendered file and token
                            // return this URL without uploading.
                            ec.SaveChanges();
                        }
                    }
                }

                return link.Url;
            }
        }

        /// <summary>Google's sign-in flow, with the token server that app.config's YouTubeTokenUrl names (Google's when unset).</summary>
        private class TokenServerInitializer : GoogleAuthorizationCodeFlow.Initializer
        {
            public TokenServerInitializer(string tokenServerUrl)
                : base(GoogleAuthConsts.OidcAuthorizationUrl, tokenServerUrl, GoogleAuthConsts.RevokeTokenUrl)
            {
            }
        }

        /// <summary>
        /// Hashes a description of the file, not its bytes: the SHA-1 of
        /// "path/length/last-write-time", in Base64. A content change that keeps the size and write
        /// time gives the same hash, and a missing file makes Length throw.
        /// </summary>
        private static string GetFileHash(string filename) 
        {
            var fi = new FileInfo(filename);
            var data = String.Format("{0}/{1}/{2}", filename, fi.Length, fi.LastWriteTime);
            using (var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider())
            {
                return Convert.ToBase64String(sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(data)));
            }
        }

        private static string GetHash(byte[] data)
        {
            using (var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider())
            {
                return Convert.ToBase64String(sha1.ComputeHash(data));
            }
        }

    }

    /// <summary>
    /// Implements the Google client library's ILogger on top of the application Logger, writing
    /// every level with a tag that names the level.
    /// </summary>
    public class GoogleLogger : ILogger
    {
        private Logger logger;
        public GoogleLogger()
        {
            logger = new Logger(ApplicationSettings.LogsFolder);
        }

        public bool IsDebugEnabled
        {
            // Always true, so the library's debug messages are written too.
            get { return true; }
        }

        public ILogger ForType(Type type)
        {
            // The type is ignored; every instance writes to the same log folder with the same
            // tags.
            return new GoogleLogger();
        }

        public ILogger ForType<T>()
        {
            return new GoogleLogger();
        }

        public void Info(string message, params object[] formatArgs)
        {
            logger.WriteLog("Youtube - Info", string.Format(message, formatArgs));
        }

        public void Warning(string message, params object[] formatArgs)
        {
            logger.WriteLog("Youtube - warning", string.Format(message, formatArgs));
        }

        public void Debug(string message, params object[] formatArgs)
        {
            logger.WriteLog("Youtube - debug", string.Format(message, formatArgs));
        }

        public void Error(Exception exception, string message, params object[] formatArgs)
        {
            logger.WriteLog("Youtube - error", string.Format(message, formatArgs), exception);
        }

        public void Error(string message, params object[] formatArgs)
        {
            logger.WriteLog("Youtube - error", string.Format(message, formatArgs));
        }
    }
}
