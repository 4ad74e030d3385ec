/*
 * Declares the WCF contract the DigiROP application talks to. It covers the patient register,
 * activities and outcomes, a prediction calculation, SwedROP export, pairing and login, providers,
 * settings and a score table. Patients are saved as Patient but looked up and searched as
 * ROPPatient. Activities are saved here without a care plan reference, unlike the general activity
 * contract, and outcomes attach to the returned ActivityRef.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IDigiROPServer : IHOPEServer
    {
        [OperationContract]
        Patient Save(Context ctx, Patient patient);
        [OperationContract]
        void Remove(Context ctx, PatientRef patient);
        [OperationContract]
        void SetStatus(Context ctx, PatientRef patient, PatientRegisterStatus status);
        [OperationContract]
        ROPPatient Lookup(Context ctx, PatientRef patient);
        /// <summary>
        /// Search narrows by text pattern, register status, a today-only flag and a location Code,
        /// with max_cnt as the result cap.
        /// </summary>
        [OperationContract]
        ROPPatient[] Search(Context ctx, string pattern, PatientRegisterStatus status, bool today_only, Code location, int max_cnt);

        [OperationContract]
        CodeSystem GetCodeSystem(Context ctx, string system);

        [OperationContract]
        ActivityRef SaveActivity(Context ctx, Activity activity);
        [OperationContract]
        void SetActivityStatus(Context ctx, ActivityRef activity, Activity.Status status);
        [OperationContract]
        ObservationRef SaveOutcome(Context ctx, ActivityRef activity, Observation outcome);
        [OperationContract]
        void RemoveObservation(Context ctx, ObservationRef outcome);
        [OperationContract]
        void RemoveActivity(Context ctx, ActivityRef activity);

        [OperationContract]
        double CalcPrediction(Context ctx, int bw, Code sex, int total_days);

        /// <summary>
        /// Both SwedROP calls take the same inputs; the first returns a string and the second
        /// returns a bool.
        /// </summary>
        [OperationContract]
        string GetSwedROPString(Context ctx, PatientRef patient_ref, string birthClinic, string registeringClinic, string[] involvedClinics);
        [OperationContract]
        bool SendToSwedROP(Context ctx, PatientRef patient_ref, string birthClinic, string registeringClinic, string[] involvedClinics);

        [OperationContract]
        string GetPractitionerUrl(Context ctx);
        [OperationContract]
        ValidateIdentifierResult ValidateIdentifier(Context ctx, Identifier id);

        [OperationContract]
        void StoreScreenDump(Context ctx, Attachement image);
        /// <summary>
        /// These pairing and login calls mirror the signatures on the authentication contract,
        /// except Logout, which here also takes the token.
        /// </summary>
        [OperationContract]
        string VerifyPairingCode(Context user_ctx, string pairing_code);

        [OperationContract]
        AuthenticationReply LoginByToken(Context user_ctx, string token);

        [OperationContract]
        Code[] GetLoginMethods(Context service_ctx, LoginRole role);

        [OperationContract]
        void Logout(Context ctx, string token);

        [OperationContract]
        AuthenticationReply DemoLogin(Context ctx);
        [OperationContract]
        Actor GetUser(Context ctx, ActorRef actor_ref);

        [OperationContract]
        CodeSystem GetProviders(Context ctx);

        /// <summary>
        /// Takes no patient reference, only the context, a time and the new location Code, and
        /// returns an ActivityRef.
        /// </summary>
        [OperationContract]
        ActivityRef TransferPatient(Context ctx, DateTime time, Code new_location);
        [OperationContract]
        void ImportROPPatient(Context ctx, ROPPatient rop_patient);

        [OperationContract]
        string LookupSetting(Context ctx, string name);

        [OperationContract]
        ScoreTableItem[] GetScoreTable(Context ctx);
    }
}
