using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    /// <summary>
    /// Operation names must stay unique across this contract and ISubscription, IAnnotationAble and
    /// IHOPEServer. WCF rejects duplicates that have no distinct Name.
    /// </summary>
    [ServiceContract]
    public interface IConversationServer : IHOPEServer, ISubscription, IAnnotationAble
    {
        /// <summary>
        /// Conversations are addressed by a plain Ref, not a dedicated ref type, here and in every
        /// operation below.
        /// </summary>
        [OperationContract]
        Ref CreateConversation(Context ctx, ActivityRef basedOn);
        [OperationContract]
        void InviteToConversation(Context ctx, Ref conversation_ref, ActorRef[] invited_refs);
        [OperationContract]
        void CloseConversation(Context ctx, Ref conversation_ref);
        [OperationContract]
        void SetConversationStatus(Context ctx, Ref conversation_ref, Conversation.Status status);
        /// <summary>
        /// Paged read: from_index and count pick one window of messages, so a long conversation
        /// need not be sent whole.
        /// </summary>
        [OperationContract]
        Annotation[] GetMessages(Context ctx, Ref conversation_ref, int from_index, int count);
        // The method below is somewhat mis-named. It should actually be called GetNumberOfMessages
        // In a next version this change should be done.
        [OperationContract]
        Tuple<Ref, int>[] GetNumberOfUnreadMessages(Context ctx, Ref[] conversation_refs, ActorRef reader_ref, bool targeted);
        /// <summary>
        /// Gets for each conversation reference for the actor reader_ref in the specified filter the number of
        /// messages not read by the actor. 
        /// </summary>
        /// <param name="ctx">The context of the client.</param>
        /// <param name="filter">The filter to use to find references of conversations for the actor.</param>
        /// <param name="max_cnt">The maximum number of conversation references to return.</param>
        /// <param name="reader_ref">A reference to the actor for which to get the conversation references.</param>
        /// <param name="targeted">If <value>true</value>, then don't return conversation references for which
        /// the actor is not targeted for these conversations.</param>
        /// <returns>A list of pairs. For each pair, the first element is a conversation reference and the second
        /// number is the number of messages not read by the actor reader_ref.</returns>
        /// <remarks>Despite the method name, the returned array may contain information on more conversations
        /// then the specified max count of conversation references (max_cnt). The size of the returned array
        /// will only exceed max_cnt if the method has to take into account that different references can represent
        /// the same conversation.</remarks>
        [OperationContract]
        Tuple<Ref, int>[] GetNumberOfUnreadMessagesForPractitioner(Context ctx, ConversationFilter filter,
            int max_cnt, ActorRef reader_ref, bool targeted);
        /// <summary>
        /// Answers only whether something is unread for reader_ref. It gives no per-conversation
        /// counts.
        /// </summary>
        [OperationContract]
        bool HasUnreadMessages(Context ctx, ActorRef reader_ref);
        [OperationContract]
        void SetConversationAsRead(Context ctx, Ref conversation_ref, ActorRef reader_ref);
        [OperationContract]
        ActorRef[] GetParticipants(Context ctx, Ref conversation_ref);
        [OperationContract]
        Conversation LookupConversation(Context ctx, Ref conversation_ref);
        /// <summary>
        /// max_cnt caps how many conversations are returned. The filter's readState is All unless
        /// the caller set it.
        /// </summary>
        [OperationContract]
        Conversation[] SearchConversations(Context ctx, ConversationFilter filter, int max_cnt);
        [OperationContract]
        void RemoveConversation(Context ctx, Ref conversation_ref);
        [OperationContract]
        Practitioner[] GetPractitioners(Context ctx, OrganizationRef searchBase_ref, int levels);
        [OperationContract]
        Patient[] GetPatients(Context ctx, PatientRef[] patient_refs);
        /// <summary>
        /// Attachments are fetched by URL string, not by Ref.
        /// </summary>
        [OperationContract]
        Attachement[] LookupAttachements(Context ctx, string[] urls);
    }
}
