using System;
using System.ServiceModel;
// Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   ///  All functionality for Organization information lookup
   /// </summary>
   [ServiceContract]
   public interface IOrganizationServer : IHOPEServer
   {
      /// <summary>
      /// Get the list of Practitioners at organization.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="searchBase_ref">The organization to get list for</param>
      /// <param name="levels">How many levels to get down</param> 
      [OperationContract]
      Practitioner[] GetPractitioners(Context ctx, OrganizationRef searchBase_ref, int levels);

      /// <summary>
      /// Search for commission employees at especific orgunit
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="searchBase_ref">Org unit to search commissions in</param>
      /// <param name="searchPattern">The pattern to search</param>
      [OperationContract]
      Practitioner[] SearchPractitioners(Context ctx, OrganizationRef searchBase_ref, string searchPattern);

      /// <summary>
      /// Lookup a practitioner by name or SocialSecurityNo
      /// Needn't be part of commission.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="practitioner_ref">search pattern</param>
      /// <returns>Practitioner type</returns>
      [OperationContract]
      Practitioner LookupPractitioner(Context ctx, PractitionerRef practitioner_ref);

      /// <summary>
      /// Lookup a practitioner by its unique identifier, first identifier in system.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="practitioner_identifier"></param>
      /// <returns>Practitioner type</returns>
      [OperationContract]
      Practitioner LookupPractitionerByIdentifier(Context ctx, Identifier practitioner_identifier);

      /// <summary>
      /// Lookup an organization
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="organization_ref">Organization reference</param>
      /// <returns></returns>
      [OperationContract]
      Organization LookupOrganization(Context ctx, OrganizationRef organization_ref);

      /// <summary>
      /// Returns a list of organizations under another organization
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="searchBase_ref">The organization to get list for, can be null=root level</param>
      /// <param name="levels">How many levels to get down</param>
      /// <returns></returns>
      [OperationContract]
      Organization[] GetOrganizations(Context ctx, OrganizationRef searchBase_ref, int levels);

      /// <summary>
      /// Returns the organization a practitioner belongs to.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="practitioner_ref"></param>
      /// <returns></returns>
      [OperationContract]
      Organization GetOrganizationForPractitioner(Context ctx, PractitionerRef practitioner_ref);

      /// <summary>
      /// Returns the commission a practitioner belongs to.
      /// If a Practitioner doesn't belong to a commission, an empty commission is returned.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="practitioner_ref"></param>
      /// <returns></returns>
      [OperationContract]
      [Obsolete("Use GetCommissions - multiple commissions possible")]
      Commission GetCommission(Context ctx, PractitionerRef practitioner_ref);

      /// <summary>
      /// Returns the commissions a practitioner belongs to.
      /// If a Practitioner doesn't belong to a commission, an empty commission list is returned.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="practitioner_ref"></param>
      /// <returns></returns>
      [OperationContract]
      Commission[] GetCommissions(Context ctx, PractitionerRef practitioner_ref);
   }
}
