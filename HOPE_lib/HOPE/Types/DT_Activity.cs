using System;
using System.Linq;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// Represents an activity to be performed (typically as part of a plan of care)
  /// An Activity starts in status: NotStarted
  /// For a Once activity the end status is Completed
  /// For non repeating activities of type OpenEnded the end status is Ongoing
  /// And for repeating OpenEnded activities the end status is Scheduled
  /// </summary>
  [Serializable, DataContract]
  public class Activity : ReferencedObject
  {
    /// <summary>
    /// A type defines how a completed occurrence of the activity defines new occurrences of the activity
    /// </summary>
    [DataContract]
    public enum Type
    {
      /// <summary>
      /// Never occur twice, completion cancels the event any scheduled occurrences of the activity
      /// Similar to a task
      /// </summary>
      [EnumMember]
      single,
      /// <summary>
      /// Requires completion, repeats unbound
      /// </summary>
      [EnumMember]
      open,
      /// <summary>
      /// Requires clinical assessment/trigger to continue the event.
      /// </summary>
      [EnumMember]
      group,
      /// <summary>
      /// Prescheduled repeat occurrences
      /// </summary>
      [EnumMember]
      recurring
    }
    /// <summary>
    /// Possible statuses for an activity
    /// </summary>
    [DataContract, System.Xml.Serialization.XmlType("ActivityStatus")]
    public enum Status
    {
      /// <summary>
      /// Unset status fields read as undefined, because neither Activity nor Notification
      /// initialises its status field. The later members number up from 1 in declared order, so
      /// inserting a member shifts the numbers of every member after it.
      /// </summary>
      [EnumMember] undefined = 0x00,
      [EnumMember]
      not_started,
      [EnumMember]
      scheduled,
      [EnumMember]
      in_progress,
      [EnumMember]
      on_hold,
      [EnumMember]
      completed,
      [EnumMember]
      cancelled
    }
    /// <summary>
    /// Offset from an originating event within the plan that an external entity, typically a user, should be notified
    /// </summary>
    [Serializable, DataContract]
    public class Notification
    {
      /// <summary>
      /// Specific message context
      /// </summary>
      [DataMember]
      public Code code;
      /// <summary>
      /// The statut of the activity that the event applies to
      /// </summary>
      [DataMember]
      public Activity.Status status;
      /// <summary>
      /// The message to send
      /// </summary>
      [DataMember]
      public string text = string.Empty;
      /// <summary>
      /// The Number of minutes BEFORE the lifeCycle_activity.expectedtime that the message should be sent
      /// </summary>
      [DataMember]
      public int offset = 0;
      /// <summary>
      /// A Guid that identifies the notification
      /// </summary>
      [DataMember]
      public string id = string.Empty;

      public Notification() { }

      /// <summary>
      /// Deep copy constructor
      /// </summary>
      /// <param name="src"></param>
      public Notification(Notification src)
      {
        // With a null source the copy keeps its defaults: an empty text and id, offset 0 and
        // status undefined.
        if (src != null)
        {
          // Only the Code is cloned. The remaining fields are strings, an int and an enum, which
          // can be assigned directly.
          code = src.code?.Clone();
          text = src.text;
          offset = src.offset;
          id = src.id;
          status = src.status;
        }
      }

      /// <summary>
      /// Returns a deep copy of the source object
      /// </summary>
      /// <returns></returns>
      public virtual Notification Clone()
      {
        return new Notification(this);
      }

      /// <summary>
      /// Element-wise deep copy. A null array gives null, and every element must be non-null
      /// because Clone is called on each one unguarded.
      /// </summary>
      public static Notification[] Clone(Notification[] src)
      {
        Notification[] result = null;
        if (src != null)
        {
          result = new Notification[src.Length];
          for (int i = 0; i < src.Length; i++)
            result[i] = src[i].Clone();
        }
        return result;
      }
      /// <summary>
      /// The notification timne at the provided parent
      /// </summary>
      /// <param name="parent"></param>
      /// <returns></returns>
      public DateTime? AbsoluteTime(Activity parent)
      {
        // Nullable arithmetic makes the result null when the parent, its start or the start value
        // is null. The offset is subtracted. Start 10:00 with offset 30 gives 09:30, and offset
        // -15 gives 10:15.
        var StartTime = parent?.start?.value;
        var offsetTimeSpan = TimeSpan.FromMinutes(this.offset);
        return StartTime - offsetTimeSpan;
      }
    }

    /// <summary>
    /// Activity Plan type
    /// </summary>
    [DataMember]
    public Activity.Type type = Activity.Type.single;
    /// <summary>
    /// The current status of the activity
    /// </summary>
    [DataMember]
    public Activity.Status status;
    /// <summary>
    /// A time for the activity
    /// </summary>
    [DataMember]
    public Time start;
    /// <summary>
    /// how long the activity will last and be considered ongoing
    /// </summary>
    [DataMember]
    public Decimal duration = 0;
    /// <summary>
    /// A detailed description of the planned activity
    /// </summary>
    [DataMember]
    public string description = ""; // Min 2 chars, max 1024 chars
    [DataMember]
    public Repeat repeat;
    [DataMember]
    public ActorRef[] performer;
    [DataMember]
    public Notification[] notifications;
    [DataMember]
    public Code code;
    [DataMember]
    public ObservationValue[] goal;
    [DataMember]
    public ObservationRef[] outcomeReference;
    [DataMember]
    public ActivityRef instantiates;
    [DataMember]
    public string[] extra;
    [DataMember]
    public CarePlanRef plan;
    [DataMember]
    public ActivityRef group;
    [DataMember]
    [Obsolete("currently not used")]
    public ActivityRef[] items;
    [DataMember]
    public Annotation[] note;

    public Activity() { }

    /// <summary>
    /// Deep copy constructor
    /// </summary>
    /// <param name="src"></param>
    public Activity(Activity src, bool include_readOnly = false) : base(src)
    {
      // The base constructor gives the copy a new guid. Status, performer, outcomeReference, plan,
      // group, items and note are not copied and stay at their defaults.
      if (src != null)
      {
        type = src.type;
        instantiates = src.instantiates?.Clone<ActivityRef>();
        code = src.code?.Clone();
        goal = ObservationValue.Clone(src.goal);
        start = src.start?.Clone();
        duration = src.duration;
        repeat = src.repeat?.Clone();
        description = src.description;
        notifications = Notification.Clone(src.notifications);
        extra = ArrayExtensions.Clone(src.extra);
        if (include_readOnly) { }
      }
    }

    /// <summary>
    /// Instantiates a reference to this object
    /// </summary>
    /// <returns></returns>
    public override Ref ToRef()
    {
      return ToRef<ActivityRef>();
    }
    /// <summary>
    /// This plan's notifications
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Notification GetNotification(string id)
    {
      // Ids are compared with string ==, so the match is ordinal and case-sensitive.
      return ArrayExtensions.Find(notifications, (n) => n.id == id);
    }
    /// <summary>
    ///  Compares two activities by start time
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    static public int CompareByStart(Activity x, Activity y)
    {
      // Either activity or its start may be null. How null starts are ordered is decided by
      // Time.Compare.
      return Time.Compare(x?.start, y?.start);
    }
    /// <summary>
    /// Returns a string conatining the status of the plan
    /// </summary>
    /// <param name="status"></param>
    /// <returns></returns>
    public static string ToString(Activity.Status[] status)
    {
      // A null array gives an empty string rather than null.
      if (status != null)
        return status.ToCommaString();
      else
        return "";
    }
    /// <summary>
    /// Returns  a deep  copy of this plan
    /// </summary>
    /// <returns></returns>
    public virtual Activity Clone(bool include_readOnly = false)
    {
      // The copy carries a new guid and none of the fields that the copy constructor leaves out.
      return new Activity(this, include_readOnly);
    }

    /// <summary>
    /// Whether this object has any extensions
    /// </summary>
    public bool HasExtra => extra != null && extra.Length > 0 && extra[0] != null;

    /// <summary>
    /// Return property as a string
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public override string GetByName(string name,  Code language, string not_found_value = null)
    {
      // Names must match exactly, including case. Any name not listed here falls through to the
      // base lookup, which checks Title and icon and then the extensions. SingleOrDefault returns
      // null for an empty array and throws InvalidOperationException when the array holds more
      // than one entry.
      if (name == "type") return type.ToString();
      else if (name == "instantiates") return instantiates?.title;
      else if (name == "code") return code?.code;
      else if (name == "status") return status.ToString();
      else if (name == "start.value") return DateUtil.ToString(start?.value, true);
      else if (name == "start.maxAfter") return start?.maxAfter?.ToString();
      else if (name == "start.maxBefore") return start?.maxBefore?.ToString();
      else if (name == "duration") return duration.ToString();
      else if (name == "description") return description;
      else if (name == "plan") return plan?.title;
      else if (name == "plan.Guid") return plan?.guid;
      else if (name == "history.time") return DateUtil.ToString(history?.time, true);
      else if (name == "group.Guid") return group?.guid;
      else if (name == "note") return note?.Length.ToString();
      else if (name == "performer.Guid") return performer?.SingleOrDefault()?.guid;
      else if (name == "outcomeReference.Guid") return outcomeReference?.SingleOrDefault()?.guid;
      else return base.GetByName(name, language, not_found_value);
    }

    /// <summary>
    /// Case insensitively trys to matches desired text within any text field
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public virtual bool ContainsText(string text)
    {
      // The |= keeps testing the remaining fields after a hit, and the result is true if any field
      // matches. Extension values are searched, but extension names are not.
      bool hits = false;
      hits |= title.ContainsCaseInsensitive(text);
      hits |= description.ContainsCaseInsensitive(text);
      foreach (var n in notifications.Items())
        hits |= (n?.text).ContainsCaseInsensitive(text);
      foreach (var e in extension.Items())
        hits |= (e?.value).ContainsCaseInsensitive(text);
      return hits;
    }
  }

  /// <summary>
  /// A distinct subtype of Ref, so activity references keep their own type in exchanged data.
  /// </summary>
  [Serializable, DataContract]
  public class ActivityRef : Ref
  {
  }
}
