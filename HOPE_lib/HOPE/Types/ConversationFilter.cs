/*
 * Holds the criteria for searching conversations by patient, participant, time, status list, text,
 * targeting and read state. readState starts as All, and the other fields start null or false.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace HOPE.Types
{
    public class ConversationFilter
    {
        [DataContract]
        public enum ReadState
        {
            [EnumMember]
            Unread,
            [EnumMember]
            [Obsolete("Note: Read is a bit undefined and is NOT complementary to Unread, so use only Unread or All")]
            Read,
            [EnumMember]
            All
        }

        [DataMember]
        public PatientRef patient_ref;
        [DataMember]
        public ActorRef participant_ref;
        [DataMember]
        public Time time;
        /// <summary>
        /// An array, so several conversation statuses can be given at once.
        /// </summary>
        [DataMember]
        public Conversation.Status[] status;
        [DataMember]
        public string text;
        [DataMember]
        public bool targeted;
        [DataMember]
        public ReadState readState = ReadState.All;
    }
}
