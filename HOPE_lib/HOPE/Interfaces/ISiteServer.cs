using HOPE.Types;
using System.ServiceModel;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Site-level contract for provider discovery and lifecycle. It does not inherit IHOPEServer and
   /// declares its own Ping. Provider discovery and Ping take no Context, while Stop, Start,
   /// ReCycle, Status and BackupProvider all require ctx. The Obsolete marks only raise compiler
   /// warnings: GetProviders and GetProviderInfo stay exposed as operations, and removing them
   /// breaks clients that still call them.
   /// </summary>
   [ServiceContract]
   public interface ISiteServer
   {
      /// <summary>
      /// List of available provider types. 
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      [System.Obsolete("Use GetProviderInfoEx")]
      CodeSystem GetProviders();

      /// <summary>
      /// List of available provider names and hosting servers. 
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      [System.Obsolete("Use GetProviderInfoEx")]
      ProviderInfo[] GetProviderInfo();

      /// <summary>
      /// List of available provider names and hosting servers, when client wants to use or don't use a specific kind of provider (hw_type) 
      /// clientCode may have no entries, then all information is retrieved.
      /// Else  eg <code name="hw_type:smartphone">____</code><code name="user_agent">____</code><code name="host_ip">____</code><code name="locale">____</code>
      /// Suitable providers are returned by the SiteServer and are filtered out according to SiteServer configuration, when it is out of reach, the site server is not supposed to when called
      /// if a given provider has no name or is marked in some way (if we think this is needed in the future) make it unavailable for the given clientCode
      /// The SiteServer should match any managed provider against the entries in the clientCode, and if the provider does not serve the site server should mark it as unavailable for the client.
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      ProviderInfo[] GetProviderInfoEx(Code clientCode);

      /// <summary>
      /// For echo and security purposes. 
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      string Ping();

      /// <summary>
      /// Stop service
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void Stop(Context ctx);

      /// <summary>
      /// (Re)Start again
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void Start(Context ctx);

      /// <summary>
      /// Recycle another service
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void ReCycle (Context ctx);

      /// <summary>
      /// Status info
      ///  running: One instance is authenticating or handling operations.
      ///  stopped: Not aviailible for new authentications.
      ///  recyling: In progress from running to stopped, waiting for users to log out.
      ///  starting: In progress from stopped to running.
      /// </summary>
      /// <param name="ctx"></param>
      /// <returns></returns>
      [OperationContract]
      OperationState Status(Context ctx);

      /// <summary>
      /// Backup a service
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="incremental">True if backup is to be an incremental backup</param>
      [OperationContract]
      void BackupProvider(Context ctx, bool incremental);
   }
}
