/*
 * Tracks per-event user sessions and marks a user's pending uploads as paid. StartNewSession adds
 * a UserSession row, and CheckSession accepts a user while a matching row is younger than 12
 * hours. ConfirmPayment sets Confirmed on the matching uploads in each upload set it queries and
 * deletes the matching session rows. In all three methods a non-empty session id replaces the
 * email as the key stored in and matched against the session's Email column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using Newtonsoft.Json;

namespace MellaRex.Helpers
{
	public class SessionHelper
	{
		/// <summary>
		/// Returns true when the user has a session row for this event that is less than 12 hours
		/// old.
		/// </summary>
		public static bool CheckSession(Guid eventId, string userEmail, string sessionId)
		{
			// A non-empty session id overrides the email, matching how StartNewSession stored the
			// row.
			if (!String.IsNullOrEmpty(sessionId))
			{
				userEmail = sessionId;
			}
			// With neither identifier there is nothing to match, so the session counts as invalid
			// without a database query.
			if (String.IsNullOrEmpty(userEmail))
				return false;
			using (var context = new EntitiesContext())
			{
				// Rows are loaded with ToList and the age test then runs in memory; any single row
				// under 12 hours passes. Example: a row added at 08:00 and checked at 19:30 is
				// 11.5 hours old and passes, but at 20:00 it is exactly 12 hours old and fails.
				return context.UserSessions.Where(x => x.Email == userEmail && x.EventId == eventId).ToList().Any(x => (DateTime.Now - x.DateAdded).TotalHours < 12);
			}
		}

		/// <summary>
		/// Records a new session start; repeated calls add further rows rather than refreshing an
		/// existing one.
		/// </summary>
		public static void StartNewSession(Guid eventId, string email, string sessionId)
		{
			// Same substitution as in CheckSession, so later checks find this row.
			if (!String.IsNullOrEmpty(sessionId))
			{
				email = sessionId;
			}
			using (var context = new EntitiesContext())
			{
				// DateAdded uses local time, as does the 12-hour test in CheckSession.
				context.UserSessions.Add(new UserSession() { DateAdded = DateTime.Now, Email = email, EventId = eventId });
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Marks the user's uploads for this event as Confirmed and ends the user's sessions for
		/// it.
		/// </summary>
		public static void ConfirmPayment(Guid eventId, string userSessionEmail, string sessionId)
		{
			// Computed once so each query uses a single mode: it matches on UserSessionEmail when
			// no session id is given, and otherwise on SessionId alone.
			var sessionIdNull = String.IsNullOrEmpty(sessionId);
			using (var context = new EntitiesContext())
			{

				//Email Uploads
				var emailUploads = context.EmailUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var emailUpload in emailUploads)
				{
					// Changes are only tracked here; nothing is written until the single
					// SaveChanges at the end. If no rows match, the loop does nothing.
					emailUpload.Confirmed = true;
				}

				//Print Uploads
				var printUploads = context.PrintUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var printUpload in printUploads)
				{
					printUpload.Confirmed = true;
				}

				//Facebook Uploads
				var facebookUploads = context.FacebookUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var facebookUpload in facebookUploads)
				{
					facebookUpload.Confirmed = true;
				}

				//Facebook FanPage
				var facebookFanPageUploads = context.FacebookFanPageUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var facebookPageUpload in facebookFanPageUploads)
				{
					facebookPageUpload.Confirmed = true;
				}

				//Facebook Wall
				var facebookWallUploads = context.FacebookWallUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var facebookWallUpload in facebookWallUploads)
				{
					facebookWallUpload.Confirmed = true;
				}

				//Twitter Uploads
				var twitterUploads = context.TwitterUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var twitterUpload in twitterUploads)
				{
					twitterUpload.Confirmed = true;
				}

				//Instagram Uploads
				var instagramUploads = context.InstagramUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var instagramUpload in instagramUploads)
				{
					instagramUpload.Confirmed = true;
				}

				//Sms Uploads
				var smsUploads = context.SmsUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var smsUpload in smsUploads)
				{
					smsUpload.Confirmed = true;
				}

				//Multi Email Uploads
				var multiEmailUploads = context.MultiEmailUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var multiEmailUpload in multiEmailUploads)
				{
					multiEmailUpload.Confirmed = true;
				}

				var multiSmsUploads = context.MultiSmsUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var multiSmsUpload in multiSmsUploads)
				{
					multiSmsUpload.Confirmed = true;
				}

				//User Session
				var sessions = context.UserSessions.Where(x => x.EventId == eventId && ((sessionIdNull && x.Email == userSessionEmail) || (!sessionIdNull && x.Email == sessionId)));
				foreach (var session in sessions)
				{
					// Deleting the sessions makes CheckSession return false for this user and
					// event until StartNewSession runs again.
					context.UserSessions.Remove(session);
				}

				//SmugMugUploads
				var smugmugUploads = context.SmugMugGalleryUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var smugmugUpload in smugmugUploads)
				{
					smugmugUpload.Confirmed = true;
				}


				//Barcode Gallery Uploads
				var barcodegalleryUploads = context.BarCodeScanGalleryUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var barcodegalleryUpload in barcodegalleryUploads)
				{
					barcodegalleryUpload.Confirmed = true;
				}

				//RFID Uploads
				var rfidUploads = context.QueuedRfidScanUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var rfidUpload in rfidUploads)
				{
					rfidUpload.Confirmed = true;
				}

				// Fish Media Uploads
				var fishMediaUploads = context.FishMediaUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var fishMediaUpload in fishMediaUploads)
				{
					fishMediaUpload.Confirmed = true;
				}

				//Web Gallery Uploads
				var webGalleryUploads = context.WebGalleryUploads.Where(x => x.EventId == eventId && ((sessionIdNull && x.UserSessionEmail == userSessionEmail) || (!sessionIdNull && x.SessionId == sessionId)));
				foreach (var webGalleryUpload in webGalleryUploads)
				{
					webGalleryUpload.Confirmed = true;
				}
				// One call writes all the confirmations and session deletions made above.
				context.SaveChanges();
			}
		}
	}
}
