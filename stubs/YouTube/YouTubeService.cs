// Stand-in for Google.Apis.YouTube.v3 (not served): the members YoutubeUploadHelper calls, on the
// served Google.Apis client library. Videos.Insert makes a real resumable upload to the address in
// the program's app.config setting YouTubeBaseUri (the stand-in server on this machine).
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Util;
using Google.Apis.YouTube.v3.Data;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService : BaseClientService
    {
        public YouTubeService(Initializer initializer) : base(initializer)
        {
            Videos = new VideosResource(this);
        }

        public class Scope
        {
            public const string YoutubeUpload = "https://www.googleapis.com/auth/youtube.upload";
        }

        public virtual VideosResource Videos { get; }

        public override string Name => "youtube";
        public override string BaseUri => ConfigurationManager.AppSettings["YouTubeBaseUri"];
        public override string BasePath => "youtube/v3/";
        public override IList<string> Features => new string[0];
    }

    public class VideosResource
    {
        private readonly IClientService service;

        public VideosResource(IClientService service)
        {
            this.service = service;
        }

        public virtual InsertMediaUpload Insert(Video body, string part, Stream stream, string contentType)
        {
            return new InsertMediaUpload(service, body, part, stream, contentType);
        }

        public class InsertMediaUpload : ResumableUpload<Video, Video>
        {
            public InsertMediaUpload(IClientService service, Video body, string part, Stream stream, string contentType)
                : base(service, string.Format("{0}/{1}{2}", "upload", service.BasePath, "videos"), "POST", stream, contentType)
            {
                Part = part;
                Body = body;
            }

            [RequestParameter("part", RequestParameterType.Query)]
            public virtual string Part { get; set; }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public class Video
    {
        [Newtonsoft.Json.JsonProperty("id")] public virtual string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("snippet")] public virtual VideoSnippet Snippet { get; set; }
        [Newtonsoft.Json.JsonProperty("status")] public virtual VideoStatus Status { get; set; }
    }

    public class VideoSnippet
    {
        [Newtonsoft.Json.JsonProperty("title")] public virtual string Title { get; set; }
        [Newtonsoft.Json.JsonProperty("description")] public virtual string Description { get; set; }
        [Newtonsoft.Json.JsonProperty("tags")] public virtual IList<string> Tags { get; set; }
        [Newtonsoft.Json.JsonProperty("categoryId")] public virtual string CategoryId { get; set; }
    }

    public class VideoStatus
    {
        [Newtonsoft.Json.JsonProperty("privacyStatus")] public virtual string PrivacyStatus { get; set; }
    }
}
