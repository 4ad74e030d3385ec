using System;
using System.ServiceModel;
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Service for saving, retrieving and searching for observations and attachements.
   /// </summary>
   [ServiceContract]
   public interface IRepositoryServer : IHOPEServer
   {
      /// <summary>
      /// Saves new or modifications to existing observation
      /// If observation.Name is empty, a default Name is taken from the context.
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      ObservationRef SaveObservation(Context ctx, Observation observation);

      /// <summary>
      /// Retrieves a single observation.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="observation_ref"></param>
      /// <returns></returns>
      [OperationContract]
      Observation LookupObservation(Context ctx, ObservationRef observation_ref);

      /// <summary>
      /// Retrieves a list of observations.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="observations"></param>
      /// <returns></returns>
      [OperationContract]
      Observation[] LookupObservations(Context ctx, ObservationRef[] observations);

      /// <summary>
      /// Remove single observation with history
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="observation_ref"></param>
      [OperationContract]
      void RemoveObservation(Context ctx, ObservationRef observation_ref);

      /// <summary>
      /// Search for observations within timeframe.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="from"></param>
      /// <param name="until"></param>
      /// <param name="max_cnt">max number of returned patients</param>
      /// <returns></returns>
      [OperationContract]
      Observation[] SearchObservation(Context ctx, DateTime from, DateTime until, Code code, int max_cnt);

      /// <summary>
      /// Search for observations give filter
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="filter"></param>
      /// <param name="max_cnt">max number of returned observations</param>
      /// <returns></returns>
      [OperationContract]
      Observation[] SearchObservation2(Context ctx, ObservationFilter filter, int max_cnt);

      /// <summary>
      /// Set status of an existing observation.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="observation_ref"></param>
      /// <param name="status"></param>
      [OperationContract]
      void SetObservationStatus(Context ctx, ObservationRef observation_ref, Observation.Status status);

      /// <summary>
      /// Add an observation value.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="observation_ref"></param>
      /// <param name="value"></param>
      [OperationContract]
      void AddValue(Context ctx, ObservationRef observation_ref, ObservationValue value);

      /// <summary>
      /// Save new or update existing attachement, returns URL
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="attachement"></param>
      [OperationContract]
      string SaveAttachement(Context ctx, Attachement attachement);

      /// <summary>
      /// Retrieves a attachement from URL
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="url"></param>
      [OperationContract]
      Attachement LookupAttachement(Context ctx, string url);

      /// <summary>
      /// Retrieve a batch of attachements from an URL array
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="urls"></param>
      /// <returns></returns>
      [OperationContract]
      Attachement[] LookupAttachements(Context ctx, string[] urls);

      /// <summary>
      /// Remove attachement  from URL, deletes attachement from patient folder.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="url"></param>
      [OperationContract]
      void RemoveAttachement(Context ctx, string url);

   }
}
