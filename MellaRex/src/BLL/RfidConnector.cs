/*
 * Keeps per-tag delivery settings and per-tag file lists for RFID codes in the database through
 * EntitiesContext. Each public method is static, opens its own context, does one lookup or write,
 * saves and disposes it, so calls share no state but the database. A code must go through
 * RegisterRfidTag first: the channel setters only update an existing RfidTag row and write nothing
 * otherwise, and GetRfidTag reads that row back as an RfidModel. A separate RfidUserFiles table
 * holds file names per code, added singly or in a batch and cleared by ResetRfidUser.
 */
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
                // A row is added only when no match is found, so repeated calls with one code
                // don't insert duplicates; SingleOrDefault would throw if two rows ever shared a
                // code.
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag == null)
                {
                    context.RfidTags.Add(new RfidTag { RfidCode = rfidCode});
                }
                else
                {
                    // Re-registering a known code resets every channel setting to null instead of
                    // adding a row, so the tag starts with no delivery targets. File rows in
                    // RfidUserFiles are left alone; ResetRfidUser clears those.
                    rfidTag.Email = null;
                    rfidTag.EmailMessage = null;
                    rfidTag.FacebookAccessToken = null;
                    rfidTag.FacebookMessage = null;
                    rfidTag.TwitterAccessToken = null;
                    rfidTag.TwitterAccessSecret = null;
                    rfidTag.TwitterMessage = null;
                    rfidTag.InstagramAccessToken = null;
                    rfidTag.InstagramMessage = null;
                    rfidTag.SmsNumber = null;
                    rfidTag.SmsMessage = null;
                }
               
                // One save covers either the new row or the cleared fields.
                context.SaveChanges();
            }
        }

        public static void RegisterRfidEmail(string rfidCode, string email, string message)
        {
            // An empty code or email returns before any database work; the message is stored as
            // given, even if null or empty.
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(email)) return;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                // An unknown code is ignored without error, and the following SaveChanges then has
                // nothing to write.
                if (rfidTag != null)
                {
                    rfidTag.Email = email;
                    rfidTag.EmailMessage = message;
                }
                context.SaveChanges();
            }
        }


        /// <summary>
        /// Same pattern as the email setter, applied to the Facebook token and message.
        /// </summary>
        public static void RegisterRfidFacebook(string rfidCode, string accesstoken, string message)
        {
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accesstoken)) return;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag != null)
                {
                    rfidTag.FacebookAccessToken = accesstoken;
                    rfidTag.FacebookMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidTwitter(string rfidCode, string accessToken, string accessSecret, string message)
        {
            // Token and secret are both required; if either is empty nothing is written, the
            // message included.
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(accessSecret)) return;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag != null)
                {
                    rfidTag.TwitterAccessToken = accessToken;
                    rfidTag.TwitterAccessSecret = accessSecret;
                    rfidTag.TwitterMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidInstagram(string rfidCode, string accesstoken, string message)
        {
            // Same pattern as the email setter, applied to the Instagram token and message.
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(accesstoken)) return;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag != null)
                {
                    rfidTag.InstagramAccessToken = accesstoken;
                    rfidTag.InstagramMessage = message;
                }
                context.SaveChanges();
            }
        }

        public static void RegisterRfidSms(string rfidCode, string phoneNumber, string message)
        {
            // Same pattern as the email setter, applied to the SMS number and message.
            if (string.IsNullOrEmpty(rfidCode) || string.IsNullOrEmpty(phoneNumber)) return;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag != null)
                {
                    rfidTag.SmsNumber = phoneNumber;
                    rfidTag.SmsMessage = message;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null both for an empty code and for a code with no row, so callers can't tell
        /// the two apart. Otherwise it copies the stored fields into a new RfidModel, taking
        /// RfidCode from the argument.
        /// </summary>
        public static RfidModel GetRfidTag(string rfidCode)
        {
            if (string.IsNullOrEmpty(rfidCode)) return null;
            using (var context = new EntitiesContext())
            {
                var rfidTag = context.RfidTags.SingleOrDefault(x => x.RfidCode == rfidCode);
                if (rfidTag != null)
                    return new RfidModel
                    {
                        RfidCode = rfidCode,
                        Email = rfidTag.Email,
                        EmailMessage = rfidTag.EmailMessage,
                        FacebookAccessToken = rfidTag.FacebookAccessToken,
                        FacebookMessage = rfidTag.FacebookMessage,
                        TwitterAccessToken = rfidTag.TwitterAccessToken,
                        TwitterAccessSecret = rfidTag.TwitterAccessSecret,
                        TwitterMessage = rfidTag.TwitterMessage,
                        InstagramAccessToken = rfidTag.InstagramAccessToken,
                        InstagramMessage = rfidTag.InstagramMessage,
                        SmsNumber = rfidTag.SmsNumber,
                        SmsMessage = rfidTag.SmsMessage
                    };
            }
            return null;
        }

        public static IEnumerable<string> GetFilesByRfidUser(string rfidCode)
        {
            using (var context = new EntitiesContext())
            {
                // Distinct hides repeated names, since the add methods insert without checking.
                // ToList runs the query while the context is still open; returning the lazy query
                // would fail once the using block disposes it.
                return context.RfidUserFiles.Where(x => x.RfidCode == rfidCode).Select(x=>x.FileName).Distinct().ToList();
            }
        }

        /// <summary>
        /// Inserts unconditionally, so adding one file twice stores two rows.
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
        /// Deletes every file row for the code in one save; the RfidTag row and its settings stay.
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

        /// <summary>
        /// Rows are queued in the context and written by a single SaveChanges, so the batch is
        /// saved together. An empty list writes nothing; a null list throws at the foreach.
        /// </summary>
        public static void AddExcludedFilesToRfidUser(string rfidCode, List<string> filenames)
        {
            using (var context = new EntitiesContext())
            {
                foreach (var filename in filenames)
                {
                    var rfidFile = new RfidUserFile()
                    {
                        FileName = filename,
                        RfidCode = rfidCode
                    };

                    context.RfidUserFiles.Add(rfidFile);
                }

                
                context.SaveChanges();
            }
        }
    }
}
