using System;
using HOPE.Types;

namespace HOPE.Util
{
	/// <summary>
	/// Activity type codes form a dotted hierarchy: a child's code is its parent's code plus "."
	/// and a suffix. IsA relies on this.
	/// </summary>
	public static class HOPEActivityType
	{
		public const string System = "HOPE.ActivityType";

		/// <summary>
		/// In this class the comment under a field describes that field.
		/// </summary>
		public static readonly Code HT = new Code("HT", System);
		// Health Test
		public static readonly Code HT_BP = new Code("HT.PB", System);
		// Blodd presure
		public static readonly Code HT_Steps = new Code("HT.Steps", System);
		// Steps
		public static readonly Code HT_Spiro = new Code("HT.Spiro", System);
		// Spirometer test
		public static readonly Code HT_Weight = new Code("HT.Weight", System);
		// Body weight
		public static readonly Code HT_Blood = new Code("HT.Blood", System);
		// Glucose, Kolesterol
		public static readonly Code HT_Unspec = new Code("HT.Unspec", System);
		// Unspecified

		public static readonly Code AP = new Code("AP", System);
		// Appointment
		public static readonly Code AP_Physical = new Code("AP.Physical", System);
		public static readonly Code AP_Physical_Examination = new Code("AP.Physical.Examination", System);
		public static readonly Code AP_Physical_Treatment = new Code("AP.Physical.Treatment", System);
		public static readonly Code AP_Video = new Code("AP.Video", System);
		public static readonly Code AP_Chat = new Code("AP.Chat", System);
		// Specifies chat activity
			
		public static readonly Code eForm = new Code("EF", System);
		// eForm
			
		public static readonly Code AC = new Code("AC", System);
		// Action
		public static readonly Code AC_Intake = new Code("AC.Intake", System);
		// Intake of drug
		public static readonly Code AC_Medication = new Code("AC.Medication", System);
		// Check medication
		public static readonly Code AC_Exercise = new Code("AC.Exercise", System);
		// Exercise
		public static readonly Code AC_Information = new Code("AC.Information", System);
		// Quick information
		public static readonly Code AC_Action = new Code("AC.Action", System);
		// Cases where the user should do something, e.g visit a site outside of the pluttform
		public static readonly Code AC_GetMedication = new Code("AC.GetMedication", System);
		// Get medication
		public static readonly Code AC_StopAlcohol = new Code("AC.StopAlcohol", System);
		// Stop alcohol consumption
		public static readonly Code AC_Invitation = new Code("AC.Invitation", System);
		// Action that the user should visit life line.
		public static readonly Code AC_ECG = new Code("AC.ECG", System);
		// Action to perform an ecg test.
		public static readonly Code AC_BP = new Code("AC.BP", System);
		// Action to perform a Blood pressure test.

		public static readonly Code RQ = new Code("RQ", System);
		// Request
		public static readonly Code RQ_Consent = new Code("RQ.Consent", System);
		// Concents to use a services
		public static readonly Code RQ_Agreement = new Code("RQ.Agreement", System);

		/// <summary>
		/// Every code under PC starts with "PC.", so a PC check with IsA covers all five.
		/// </summary>
		public static readonly Code PC = new Code("PC", System);
		// Practice controll
		public static readonly Code PC_Admission = new Code("PC.Admission", System);
		// Admit patient
		public static readonly Code PC_Discharge = new Code("PC.Discharge", System);
		// Discharge patient
		public static readonly Code PC_Payment = new Code("PC.Payment", System);
		// Payment
		public static readonly Code PC_Import = new Code("PC.Import", System);
		// Import file
		public static readonly Code PC_Export = new Code("PC.Export", System);
		// Export file

		public static readonly Code Unspec = new Code("Unspec", System);

		/// <summary>
		/// True only for the two request codes. RQ itself and any other RQ child give false.
		/// </summary>
		public static bool IsAConsent(Code code)
		{
			return code == RQ_Consent || code == RQ_Agreement;
		}

		/// <summary>
		/// Case-sensitive prefix match on parent + ".". A code is never IsA itself.
		/// "AP.Physical.Examination" is IsA "AP" as well as "AP.Physical", but "HTX" is not IsA
		/// "HT". A null child throws.
		/// </summary>
		[Obsolete("Use Code.IsA")]
		public static bool IsA(Code child, string parent)
		{
			return child.code.StartsWith(parent + ".");
		}

		[Obsolete("Use Code.IsA")]
		public static bool IsA(Code child, Code parent)
		{
			// Compares against the parent's code string, so a null parent throws.
			return IsA(child, parent.code);
		}
	}
}
