/*
 * Declares the WCF contract for care plans, their activities, and templates of both, and extends
 * the ping, subscription and annotation contracts. A plan is saved first, and its CarePlanRef is
 * then passed to the activity calls. Each saved activity yields an ActivityRef that the status,
 * outcome and occasion calls take. Templates go through a parallel set of save, lookup, search and
 * remove calls, and they become concrete objects through the two Create…FromTemplate calls.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    /// <summary>
    /// Under WCF the operation names default to the method names, so renaming a method here changes
    /// the wire contract that clients are built against.
    /// </summary>
    [ServiceContract]
    public interface IActivityServer : IHOPEServer, ISubscription, IAnnotationAble
    {
        
        [OperationContract]
        CarePlanRef SaveCarePlan(Context ctx, CarePlan plan);
        [OperationContract]
        CarePlan LookupCarePlan(Context ctx, CarePlanRef plan_ref, Period period);
        /// <summary>
        /// Filters by any of the given statuses, a period and address codes, and include_activities
        /// is passed along to choose whether activities come with each plan.
        /// </summary>
        [OperationContract]
        CarePlan[] SearchCarePlan(Context ctx, CarePlan.Status[] status, Period period, Code[] addresses, bool include_activities);
        [OperationContract]
        void RemoveCarePlan(Context ctx, CarePlanRef plan_ref);
        [OperationContract]
        void ImportCarePlan(Context ctx, Attachement file);
        [OperationContract]
        Attachement ExportCarePlan(Context ctx, CarePlanRef plan_ref);
        [OperationContract]
        void AddContributorToCarePlan(Context ctx, ActorRef contributor_ref, CarePlanRef plan_ref);
        [OperationContract]
        void RemoveContributorFromCarePlan(Context ctx, ActorRef contributor_ref, CarePlanRef plan_ref);
        [OperationContract]
        CarePlanRefExt[] GetCarePlansForContributor(Context ctx, ActorRef contributor_ref, bool active_only);
        
        /// <summary>
        /// Activities are saved under an existing plan ref, so the plan must have been saved first
        /// to have a ref to pass.
        /// </summary>
        [OperationContract]
        ActivityRef SaveActivity(Context ctx, CarePlanRef plan_ref, Activity activity);
        [OperationContract]
        ActivityRef[] SaveActivities(Context ctx, CarePlanRef plan_ref, Activity[] activities);
        [OperationContract]
        Activity LookupActivity(Context ctx, ActivityRef activity_ref);
        [OperationContract]
        Activity[] SearchActivity2(Context ctx, ActivityFilter filter);
        [OperationContract]
        void RemoveActivity(Context ctx, ActivityRef activity_ref);
        [OperationContract]
        void SetActivityStatus(Context ctx, ActivityRef activity_ref, Activity.Status status);
        [OperationContract]
        ObservationRef SaveOutcome(Context ctx, ActivityRef activity_ref, Observation outcome);
        [OperationContract]
        ActivityRef CreateOccation(Context ctx, ActivityRef activity_ref);

        /// <summary>
        /// Templates use the same CarePlan, Activity and Ref types as live objects, so a ref's type
        /// alone does not show whether it points at a template.
        /// </summary>
        [OperationContract]
        CarePlanRef SaveCarePlanTemplate(Context ctx, CarePlan plan_template);
        [OperationContract]
        CarePlan LookupCarePlanTemplate(Context ctx, CarePlanRef plan_template_ref);
        [OperationContract]
        CarePlan[] SearchCarePlanTemplate(Context ctx, Code[] addresses, bool include_activities);
        [OperationContract]
        void RemoveCarePlanTemplate(Context ctx, CarePlanRef plan_template_ref);
        [OperationContract]
        ActivityRef SaveActivityTemplate(Context ctx, CarePlanRef plan_template_ref, Activity activity_template);
        [OperationContract]
        ActivityRef[] SaveActivityTemplates(Context ctx, CarePlanRef plan_template_ref, Activity[] activity_templates);
        [OperationContract]
        Activity LookupActivityTemplate(Context ctx, ActivityRef activity_template_ref);
        [OperationContract]
        Activity[] SearchActivityTemplate(Context ctx, Code code, CarePlanRef plan_template_ref);
        [OperationContract]
        void RemoveActivityTemplate(Context ctx, ActivityRef activity_template_ref);

        /// <summary>
        /// These two calls turn a template ref into a concrete Activity or CarePlan, given a
        /// DateTime start reference.
        /// </summary>
        [OperationContract]
        Activity CreateActivityFromTemplate(Context ctx, ActivityRef activity_template_ref, DateTime start_reference);
        [OperationContract]
        CarePlan CreateCarePlanFromTemplate(Context ctx, CarePlanRef plan_template_ref, DateTime start_reference);
    }
}
