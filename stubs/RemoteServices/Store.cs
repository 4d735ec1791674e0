// Part of the stand-in for the remote web services (README): the accounts and events it serves,
// read from RemoteServices.json, and the sign-in tokens it hands out.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace RemoteServices
{
    public class Account
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class EventData : Event
    {
        public string Password { get; set; }
        public string Owner { get; set; }
        /// <summary>The button images by CustomizableButtonType name (Select, Email, ..., Done).</summary>
        public Dictionary<string, byte[]> Buttons { get; set; } = new Dictionary<string, byte[]>();
        public List<Background> Backgrounds { get; set; } = new List<Background>();
        public List<Prop> Props { get; set; } = new List<Prop>();
    }

    /// <summary>A background-cut template with its images (the overlay optional).</summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class Background : BackgroundRemovalData
    {
        public byte[] Image { get; set; }
        public byte[] Overlay { get; set; }
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class Prop : DigitalImage
    {
        public byte[] Image { get; set; }
    }

    /// <summary>The newest version of the program, and its installer in the stand-in's folder.</summary>
    public class UpdateData
    {
        public string Version { get; set; }
        public string Installer { get; set; }
        /// <summary>The MD5 the server publishes; the installer's own when not given.</summary>
        public string Md5 { get; set; }
    }

    public class Store
    {
        public UpdateData Update { get; set; }

        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<EventData> Events { get; set; } = new List<EventData>();
        public SocialData Social { get; set; } = new SocialData();
        public List<SmugMugAccount> SmugMug { get; set; } = new List<SmugMugAccount>();
        /// <summary>The RFID guests, as the registration page answers them (with their tag's rfidCode and the event's regId).</summary>
        public List<Newtonsoft.Json.Linq.JObject> Registrations { get; set; } = new List<Newtonsoft.Json.Linq.JObject>();

        /// <summary>The signed-in tokens: the account's e-mail, or the event's id for an event login.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<Guid, string> Tokens { get; } = new ConcurrentDictionary<Guid, string>();

        public static Store Current { get; private set; }

        public static void Load(string path)
        {
            Current = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
        }

        public Account FindAccount(string email, string password)
        {
            return Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase) && a.Password == password);
        }

        /// <summary>The events the token's holder may see: an account's own, or the signed-in event.</summary>
        public IEnumerable<EventData> EventsOf(Guid token)
        {
            if (!Tokens.TryGetValue(token, out string holder))
                throw AuthenticateService.NotAuthenticated("Unknown token");
            return Events.Where(e => string.Equals(e.Owner, holder, StringComparison.OrdinalIgnoreCase) || e.EventId.ToString() == holder);
        }

        public Guid NewToken(string holder)
        {
            Guid token = Guid.NewGuid();
            Tokens[token] = holder;
            return token;
        }
    }
}
