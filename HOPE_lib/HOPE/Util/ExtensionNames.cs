/*
 * Holds the extension key strings, each beginning with "HOPE.", that name extra values attached to
 * records. Most are complete keys; HOPEPayExRef ends in a dot so that appending a suffix forms the
 * full key.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
	public class ExtensionNames
	{
		public const string HOPEPatientGroup = "HOPE.PatientGroup";

		public const string HOPELocation = "HOPE.Location";
		public const string HOPELanguage = "HOPE.Language";
		public const string HOPEPayExRef = "HOPE.PayExRef."; 
		// A prefix to connect to other the external logins identifier. Example: "HOPE.PayExRef.CardNo"

		public const string HOPEPractitionerGuid = "HOPE.Practitioner.Guid";
		/// <summary>
		/// Guid and display name of a practitioner are stored under a matching pair of keys.
		/// </summary>
		public const string HOPEPractitionerDisplay = "HOPE.Practitioner.Display";

		public const string HOPEScore = "HOPE.Score";
		public const string HOPERegTime = "HOPE.RegistrationTime";

		public const string HOPEFreeCardNumber = "HOPE.FreeCardNumber";

		/// <summary>
		/// Same string as ActivityExtensions.ActivityVisitPrice, so either constant names the same
		/// extension.
		/// </summary>
		public const string HOPEVisitPrice = "HOPE.VisitPrice";

		public const string HOPEClinDecision = "HOPE.ClinDecision";

		/// <summary>
		/// Last visit, booked visit and procedure each keep time and date under separate .Time and
		/// .Date keys.
		/// </summary>
		public const string HOPELastVisitTime = "HOPE.LastVisit.Time";
		public const string HOPELastVisitDate = "HOPE.LastVisit.Date";

		public const string HOPEBookedVisitTime = "HOPE.BookedVisit.Time";
		public const string HOPEBookedVisitDate = "HOPE.BookedVisit.Date";

		public const string HOPEProcedureTime = "HOPE.Procedure.Time";
		public const string HOPEProcedureDate = "HOPE.Procedure.Date";

		public const string HOPEText = "HOPE.Text";
		public const string HOPEIcon = "HOPE.Icon";
		public const string HOPEColor = "HOPE.Color";

		public const string HOPEProfessionalTitle = "HOPE.ProfessionalTitle";
		public const string HOPEAlias = "HOPE.Alias";
		public const string HOPEChat = "HOPE.Chat";
		public const string HOPEChatEditor = "HOPE.ChatEditor";


		// -------------- Notification Method ---------------------------

		public const string HOPEPatientNotificationMethodMail = "HOPE.PatientNotificationMethod.Email";
		/// <summary>
		/// Each notification channel has its own key under the PatientNotificationMethod prefix.
		/// </summary>
		public const string HOPEPatientNotificationMethodSMS = "HOPE.PatientNotificationMethod.SMS";
		public const string HOPEPatientNotificationMethodPush = "HOPE.PatientNotificationMethod.Push";
	}
}
