using System.ServiceModel;
// HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Per-provider contract for app lookup, login methods, settings, activity and patient listings,
   /// downloads and automation. WCF requires operation names to be unique within a contract, so
   /// variants carry suffixes such as Ext and 2 instead of overloading; renaming one changes the
   /// action that clients call. LookupSetting returns text, but LookupIntSetting and
   /// LookupBoolSetting return value types, so they cannot return null for a missing key. The
   /// listing and download operations take max_cnt and start_idx together with a filter and sort
   /// descriptors. GetActivityIndex and SearchPatients return a ListDescriptor, not the records
   /// themselves. Download, GetDownloadItems, GetPatientDiagrams and Automate take free-form
   /// NameValuePair arguments, so this contract does not fix the keys they accept. LoginByToken
   /// here has the same signature as the one in the v2 authentication contract. No namespace or
   /// serializer is set, so WCF defaults apply: the tempuri namespace and DataContractSerializer.
   /// </summary>
   [ServiceContract]
   public interface IProviderServer : IHOPEServer
   {
      /// <summary>
      /// Search application suitable for activity_code and platform_code
      /// </summary>
      /// <param name="service_ctx"></param>
      /// <param name="activityCode"></param>
      /// <param name="plattformType"></param>
      /// <returns></returns>
      [OperationContract]
      AppInfo[] SearchAppInfo(Context service_ctx, Code activityCode, Code plattformType);

      /// <summary>
      /// Get login methods.
      /// </summary>
      /// <param name="service_ctx"></param>
      /// <param name="role"></param>
      /// <returns></returns>
      [OperationContract]
      Code[] GetLoginMethods(Context service_ctx, LoginRole role);

      /// <summary>
      /// Get login methods.
      /// </summary>
      /// <param name="service_ctx"></param>
      /// <param name="role"></param>
      /// <returns></returns>
      [OperationContract]
      Code[] GetLoginMethodsExt(Context service_ctx, LoginRole role, LoginDevice device);

      /// <summary>
      /// Retrieve settings stored on provider. Eg branding, logo, text, language codes, top header
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="name"></param>
      /// <returns></returns>
      [OperationContract]
      string LookupSetting(Context ctx, string name);

      /// <summary>
      /// Same as LookupSetting, but explictly returns an int setting.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="name"></param>
      /// <returns></returns>
      [OperationContract]
      int LookupIntSetting(Context ctx, string name);

      /// <summary>
      /// Same as LookupSetting, but explictly returns a boolean setting.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="name"></param>
      /// <returns></returns>
      [OperationContract]
      bool LookupBoolSetting(Context ctx, string name);

      /// <summary>
      /// Look up an attachemnt setting, ie binary data, logo, piture, icon etc
      /// If ActorRef.Status == "Not Found" then setting didn't exist.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="name"></param>
      /// <returns></returns>
      [OperationContract]
      Attachement LookupAttachementSetting(Context ctx, string name);

      /// <summary>
      /// Can be used by a client to authenticate as user by secure token.
      /// </summary>
      /// <param name="user_ctx"></param>
      /// <param name="token"></param>
      /// <returns></returns>
      [OperationContract]
      AuthenticationReply LoginByToken(Context user_ctx, string token);

      /// <summary>
      /// Searches activity observations with specified activity filter.
      /// Only returns activities of specified type
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filter"></param>
      /// <param name="options"></param>
      /// <returns></returns>
      [OperationContract]
      ActivityObservation[] SearchActivityObservation2(Context ctx, ActivityFilter filter, ActivitySearchOption options);

      /// <summary>
      /// Returns an indexable listdescription of the activities found for the specified ActivityFilter and SortDescriptor
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="columns">The requested columns, filled in in the ListDescriptor</param>
      /// <param name="filter"></param>
      /// <param name="sort_by"></param>
      /// <param name="max_cnt"></param>
      /// <param name="start_idx"></param>
      /// <returns></returns>
      [OperationContract]
      ListDescriptor GetActivityIndex(Context ctx, string[] columns, ActivityFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx);

      /// <summary>
      /// Returns an indexable listdescription of the patients found for the specified PatientFilter and SortDescriptor
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filter"></param>
      /// <param name="sort_by"></param>
      /// <param name="max_cnt"></param>
      /// <param name="start_idx"></param>
      /// <returns></returns>
      [OperationContract]
      ListDescriptor SearchPatients(Context ctx, PatientFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx);

      /// <summary>
      /// Download activities
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="download_item">CodeableConcept describing what to download, either 'all' or some kind of filtered format in a filtered download item</param>
      /// <param name="filter"></param>
      /// <param name="sort_by"></param>
      /// <param name="max_cnt"></param>
      /// <param name="start_idx"></param>
      /// <returns></returns>
      [OperationContract]
      Attachement DownloadActivities(Context ctx, Code download_item, string[] columns, ActivityFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx);

      /// <summary>
      /// Download patients
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="download_item">CodeableConcept describing what to download, either 'all'or some kind of filtered format in a filtered download item</param>
      /// <param name="filter"></param>
      /// <param name="sort_by"></param>
      /// <param name="start_idx"></param>
      /// <returns></returns>
      [OperationContract]
      Attachement DownloadPatients(Context ctx, Code download_item, PatientFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx);

      /// <summary>
      /// Download general current active patients
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="download_item">CodeableConcept describing what to download, either 'all'or some kind of filtered format in a filtered download item</param>
      /// <param name="context_args">Context arguments</param>
      /// <returns></returns>
      [OperationContract]
      Attachement Download(Context ctx, Code download_item, NameValuePair[] context_args);

      /// <summary>
      /// Get list of download objects supported by the provider
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="context_args"></param>
      /// <returns></returns>
      [OperationContract]
      CodeSystem GetDownloadItems(Context ctx, NameValuePair[] context_args);

      /// <summary>
      /// Get diagrams for patients
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filter">The filter to use to select patients</param>
      /// <param name="diagram_ids">The diagram ids to get diagrams for</param>
      /// <param name="size">Size of diagram</param>
      /// <param name="context_args">Optional context arguments</param>
      /// <returns></returns>
      [OperationContract]
      Attachement[] GetPatientDiagrams(Context ctx, ActivityFilter filter, string[] diagram_ids, Size size, NameValuePair[] context_args);

      /// <summary>
      /// Automate something
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="rule">Rule to execute</param>
      /// <param name="args">The automation context</param>
      /// <returns></returns>
      [OperationContract]
      NameValuePair[] Automate(Context ctx, string rule, NameValuePair[] args);
   }
}
