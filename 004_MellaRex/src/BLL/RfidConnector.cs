using System.Collections.Generic;
using System.Linq;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Models;

namespace MellaRex.BLL
{
    public class RfidConnector
    {
        public static void RegisterRfidTag(string rfidCode)
        {
            if (string.IsNullOrEmpty(rfidCode)) return;
            using (var context = new EntitiesContext())
            {
                // SingleOrDefault throws if more than one row shares this code, so each RfidCode
                // must stay unique.
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt == null)
                {
                    context.RfidTags.Add(new RfidTag { RfidCode = rfidCode});
                }
                else
                {
                    dbrt.Email = null;
                    dbrt.EmailMessage = null;
                    dbrt.FacebookAccessToken = null;
                    dbrt.FacebookMessage = null;
                    dbrt.TwitterAccessToken = null;
                    dbrt.TwitterAccessSecret = null;
                    dbrt.TwitterMessage = null;
                    dbrt.InstagramAccessToken = null;
                    dbrt.InstagramMessage = null;
                    dbrt.SmsNumber = null;
                    dbrt.SmsMessage = null;
                }
               
                context.SaveChanges();
            }
        }

        public static void RegisterRfidEmail(string rfidCode, string email, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(email)) return;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                // An unregistered code changes nothing and gives the caller no sign of it, so
                // RegisterRfidTag must run first.
                if (dbrt != null)
                {
                    // Overwrites any earlier address. The message may be null; only the code and
                    // address are required.
                    dbrt.Email = email;
                    dbrt.EmailMessage = message;
                }
                context.SaveChanges();
            }
        }


        public static void RegisterRfidFacebook(string rfidCode, string accesstoken, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accesstoken)) return;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt != null)
                {
                    dbrt.FacebookAccessToken = accesstoken;
                    dbrt.FacebookMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidTwitter(string rfidCode, string accessToken, string accessSecret, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(accessSecret)) return;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt != null)
                {
                    // Token and secret are both required and are always stored together.
                    dbrt.TwitterAccessToken = accessToken;
                    dbrt.TwitterAccessSecret = accessSecret;
                    dbrt.TwitterMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidInstagram(string rfidCode, string accesstoken, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accesstoken)) return;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt != null)
                {
                    dbrt.InstagramAccessToken = accesstoken;
                    dbrt.InstagramMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidSms(string rfidCode, string phoneNumber, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(phoneNumber)) return;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt != null)
                {
                    dbrt.SmsNumber = phoneNumber;
                    dbrt.SmsMessage = message;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null for an empty code or an unknown tag.
        /// </summary>
        public static RfidModel GetRfidTag(string rfidCode)
        {
            if (string.IsNullOrEmpty(rfidCode)) return null;
            using (var context = new EntitiesContext())
            {
                var dbrt = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (dbrt != null)
                    return new RfidModel
                    {
                        RfidCode = rfidCode,
                        Email = dbrt.Email,
                        EmailMessage = dbrt.EmailMessage,
                        FacebookAccessToken = dbrt.FacebookAccessToken,
                        FacebookMessage = dbrt.FacebookMessage,
                        TwitterAccessToken = dbrt.TwitterAccessToken,
                        TwitterAccessSecret = dbrt.TwitterAccessSecret,
                        TwitterMessage = dbrt.TwitterMessage,
                        InstagramAccessToken = dbrt.InstagramAccessToken,
                        InstagramMessage = dbrt.InstagramMessage,
                        SmsNumber = dbrt.SmsNumber,
                        SmsMessage = dbrt.SmsMessage
                    };
            }
            return null;
        }

        public static IEnumerable<string> GetFilesByRfidUser(string rfidCode)
        {
            using (var context = new EntitiesContext())
            {
                // The same file name can be stored more than once for a code, because the add
                // methods never check for existing rows, so Distinct collapses repeats. ToList
                // runs the query before the context is disposed.
                List<string> query = context.RfidUserFiles.Where(x => x.RfidCode == rfidCode).Select(x=>x.FileName).Distinct().ToList();
                return query;
            }
        }

        /// <summary>
        /// Adds a row even when this file is already listed, or when no RfidTag exists for the
        /// code.
        /// </summary>
        public static void AddFileToRfidUser(string rfidCode, string filename)
        {
            using (var context = new EntitiesContext())
            {
                var rfidFile = new RfidUserFile()
                {
                    FileName = filename,
                    RfidCode = rfidCode
                };
                context.RfidUserFiles.Add(rfidFile);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes only the file records for this code. The tag's contact fields stay until
        /// RegisterRfidTag resets them.
        /// </summary>
        public static void ResetRfidUser(string rfidCode)
        {
            using (var context = new EntitiesContext())
            {
                var records = context.RfidUserFiles.Where(x => x.RfidCode == rfidCode).ToList();
                context.RfidUserFiles.RemoveRange(records);
                context.SaveChanges();
            }
        }

        public static void AddExcludedFilesToRfidUser(string rfidCode, List<string> filenames)
        {
            using (var context = new EntitiesContext())
            {
                // A null list throws here, before anything is saved.
                foreach (var filename in filenames)
                {
                    var rfidFile = new RfidUserFile()
                    {
                        FileName = filename,
                        RfidCode = rfidCode
                    };

                    context.RfidUserFiles.Add(rfidFile);
                }

                
                // One SaveChanges stores the whole batch in a single call, so a failure leaves
                // none of these files recorded.
                context.SaveChanges();
            }
        }
    }
}
