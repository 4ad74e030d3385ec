using System.ServiceModel;
//HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Per-service contract for files and lifecycle. RemoveFiles and GetFiles name files by plain
   /// strings. Stop, Start and Backup receive only ctx and at most a flag, so any permission check
   /// can only rest on ctx. No namespace or serializer attribute is set, so WCF defaults apply,
   /// unlike the v2 contracts.
   /// </summary>
   [ServiceContract]
   public interface IOperationServer : IHOPEServer
   {
      /// <summary>
      /// Save files
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="files"></param>
      /// <param name="options"></param>
      [OperationContract]
      void SaveFiles(Context ctx, Attachement[] files, NameValuePair[] options);

      /// <summary>
      /// Remove files
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filenames"></param>
      [OperationContract]
      void RemoveFiles(Context ctx, string[] filenames);

      /// <summary>
      /// Get files
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filenames"></param>
      /// <returns></returns>
      [OperationContract]
      Attachement[] GetFiles(Context ctx, string[] filenames);

      /// <summary>
      /// Gets info on files.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="pattern"></param>
      /// <param name="option"></param>
      /// <returns></returns>
      [OperationContract]
      FileInfo[] GetFileInfo(Context ctx, string pattern, int option);

      /// <summary>
      /// Stop Service
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void Stop(Context ctx);

      /// <summary>
      /// (Re)Start Service
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void Start(Context ctx);

      /// <summary>
      /// Backup this service
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="incremental">True if backup is to be an incremental backup</param>
      [OperationContract]
      void Backup(Context ctx, bool incremental);
   }
}
