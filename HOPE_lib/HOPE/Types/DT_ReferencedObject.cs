using HOPE.Util;
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
  /// <summary>
  /// Base referencable object that ofetim enables searches through its history and extensions
  /// </summary>
  [Serializable, DataContract, KnownType(typeof(Activity)), KnownType(typeof(Actor)), KnownType(typeof(Patient)), KnownType(typeof(RelatedPatient)), KnownType(typeof(Practitioner)), KnownType(typeof(Service)), KnownType(typeof(Observation)), KnownType(typeof(CarePlan)), KnownType(typeof(Consent)), KnownType(typeof(ConsentContextDefinition)), KnownType(typeof(ConsentDefinition)), KnownType(typeof(Organization)), KnownType(typeof(Device)), KnownType(typeof(Conversation))]
  public class ReferencedObject
  {
    /// <summary>
    /// Information regarding an external agent's history of creating, modifying, publishing etc of the entity behind this instance
    /// Examples are patient information regarding a consent paper or an editor having edited a pre-generated consent report prior to sending.
    /// This information is ususally used for easy access in external resources for a concrete service. 
    /// </summary>
    [Serializable, DataContract]
    public class History
    {
      /// <summary>
      /// An optional version number of the external entity created for this type of instance from an external item like a pdf CONSENT form
      /// </summary>
      [DataMember]

      public string version;
      /// <summary>
      /// The actor responsible for generating the internal item from an external entity, eg. Filling out a consent paper in the office
      /// </summary>
      [DataMember]
      public ActorRef registeredBy;
      /// <summary>
      /// The instant time regarding the history, eg. When the consent paper was filled out in the office
      /// usually this is also the submit date, so nothing can be submitted before that time
      /// </summary>
      [DataMember]
      public DateTime time;

      /// <summary>
      /// Constructor
      /// </summary>
      public History()
      {
      }
      /// <summary>
      /// Copy constructor, performing a deep copy of a Consent.History object
      /// </summary>
      /// <param name="src"></param>
      public History(History src)
      {
        // Deep copy. registeredBy is cloned through ActorRef.Clone, so it keeps its subtype, and
        // time is a value type.
        if (src != null)
        {
          version = src.version;
          registeredBy = src.registeredBy?.Clone();
          time = src.time;
        }
      }
      /// <summary>
      /// Returns a deep copy of a  Consent.History object
      /// </summary>
      /// <returns>The copy</returns>
      public virtual History Clone()
      {
        return new History(this);
      }
      public override string ToString()
      {
        // Formats as "Updated:<UTC time> By:<registeredBy>".
        return string.Format("Updated:{0} By:{1}", HOPE.Util.DateUtil.ToUtcString(time,true), registeredBy);
      }
    }

    public ReferencedObject()
    {
      // Every construction, including the copy constructor through this(), creates a new guid.
      // DataContractSerializer does not run constructors, so a deserialised object keeps the guid
      // from the data.
      guid = Guid.NewGuid().ToString();
    }
    /// <summary>
    /// guid is not copied, so a copy always differs in guid from its source.
    /// </summary>
    public ReferencedObject(ReferencedObject src) : this()
    {
      if (src != null)
      {
        history = src.history?.Clone();
        title = src.title;
        author = src.author?.Clone();
        extension = ArrayExtensions.Clone(src.extension);
      }
    }
    /// <summary>
    /// Information regarding the history of the entity behind this instance
    /// </summary>
    [DataMember]
    public History history;
    /// <summary>
    /// A systemwide unique identifier generated for Guid instances in this application at time of creation 
    /// Typically this is used to describe consent type(defintion) and patient instances. 
    /// Unique values are not explicitly being managed
    /// Null assignments aren't permitted
    /// </summary>
    [DataMember]
    public string guid;
    /// <summary>
    /// A title that somehow identifies this instance, eg for a patient consent "Catheter consent for John Doe Jan 17 2013"
    /// </summary>
    [DataMember]
    public string title;
    /// <summary>
    /// Author information that may be specified with content information, for a consent instance this might state who acquired the original consent information form the patient
    /// The data from the author may not be trusted as being validated as an existing user in a system.
    /// </summary>
    [DataMember]
    public ActorRef author;
    /// <summary>
    /// A list of additional extensions (metadata) used to provide implementation specific information.
    /// Typically empty but nonetheless it is initiated when the object is serialized/
    /// </summary>
    [DataMember]
    public NameValuePair[] extension;
    /// <summary>
    /// The title of this object
    /// </summary>
    /// <returns></returns>
    public virtual string Title()
    {
      // Only null falls back to "-". An empty title is returned as is.
      return title ?? "-";
    }
    /// <summary>
    /// Returns a reference to this item as a Ref instance
    /// </summary>
    /// <returns></returns>
    public virtual TRefType ToRef<TRefType>() where TRefType : Ref, new()
    {
      // version is null when there is no history. Title() is virtual, so actor references carry
      // the actor's name.
      var ref_object = new TRefType();
      ref_object.guid = guid;
      ref_object.version = history?.version;
      ref_object.title = Title();
      return ref_object;
    }
    /// <summary>
    /// Returns a reference to this item as a Ref instance
    /// </summary>
    /// <returns></returns>
    public virtual Ref ToRef()
    {
      return ToRef<Ref>();
    }

    /// <summary>
    /// Null items are skipped. The result is an array, empty when there are no items.
    /// </summary>
    public static TRefType[] ToRefArray<TRefType, T>(System.Collections.Generic.IEnumerable<T> list) where TRefType : Ref, new() where T : ReferencedObject
    {
      var l = new System.Collections.Generic.List<TRefType>();
      foreach (var i in list.ExistingItems())
      {
        l.Add(i.ToRef<TRefType>());
      }
      return l.ToArray();
    }
    public override string ToString()
    {
      return Title();
    }
    /// <summary>
    /// Tries to return the value of a key as an integer value
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool TryGetIntExtension(string key, out int value)
    {
      var s = GetExtension(key, null);
      if (s != null)
      {
        // If the key is missing, value is -1. If the text is present but not numeric, TryParse
        // sets it to 0 and returns false.
        return Int32.TryParse(s, out value);
      }
      value = -1;
      return false;
    }
    /// <summary>
    /// Tries to return the value of a key as an integer value
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool TryGetBoolExtension(string key, out bool value)
    {
      var s = GetExtension(key, null);
      if (s != null)
      {
        // bool.TryParse ignores case, so "True" written by SetBoolExtension reads back as true.
        return bool.TryParse(s, out value);
      }
      value = false;
      return false;
    }

    public void SetBoolExtension(string key, bool? value)
    {
      // A null value stores the key with a null value. It does not remove the key.
      SetExtension(key, value?.ToString());
    }
    /// <summary>
    /// Tries to return the value of a key as an integer value
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool TryGetCodeExtension(string key, out Code value)
    {
      // Any stored string, even an empty one, becomes a Code and returns true.
      var s = GetExtension(key, null);
      if (s != null)
      {
        value = new Code(s);
        return true;
      }
      else
      {
        value = null;
        return false;
      }
    }

    public virtual string GetExtension(string key, string not_found_value = null)
    {
      return NameValuePair.FindValue(extension, key, not_found_value);
    }

    public virtual bool HasExtension(string key)
    {
      return NameValuePair.Find(extension, key) != null;
    }

    public virtual NameValuePair[] GetExtensions(string key_prefix)
    {
      // A null prefix returns the array itself rather than a copy, so changes made by the caller
      // change this object.
      if (key_prefix == null)
        return extension;
      else
        return NameValuePair.FindAll(extension, key_prefix);
    }

    public virtual void SetExtension(string key, string value)
    {
      NameValuePair.Set(ref extension, key, value);
    }

    public virtual void SetExtensions(System.Collections.Generic.IEnumerable<NameValuePair> pairs)
    {
      // Null pairs are skipped, and the rest are applied in order.
      foreach (var p in pairs.ExistingItems())
        SetExtension(p.name, p.value);
    }

    /// <summary>
    /// Conditionally sets the value of a key, if it does not already exists or it has a different value
    /// Note: Value may be null which will keep the key in the extensions, but without a value
    /// /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public virtual bool TrySetExtension(string key, string value)
    {
      bool set = false;
      var old_value = GetExtension(key, null);
      // A missing key and a key holding null both read as null. Setting null on a missing key
      // therefore returns false and adds nothing.
      if (old_value != value)
      {
        SetExtension(key, value);
        set = true;
      }
      return set;
    }
    /// <summary>
    /// Returns a property of the object as a string
    /// Allows the receiver to handle discrepancies symmetrically on the client and on the server
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public virtual string GetByName(string name,  Code language, string not_found_value = null)
    {
      // "Title" and "icon" are checked before extensions, so an extension named "Title" cannot be
      // read this way. "icon" reads the "HOPE.Icon" extension.
      if (name == "Title") return this.Title();
      else if (name == "icon") return this.GetExtension("HOPE.Icon", null);
      else return GetExtension(name, not_found_value);
    }
    /// <summary>
    /// Returns a property of the object as a string
    /// Allows the receiver to handle discrepancies symmetrically on the client and on the server
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    [Obsolete("Use version without timezone")]
    public virtual string GetByName(string name,  Code language, TimeZone timeZone, string not_found_value = null)
    {
      if (name == "Title")
        return Title();
      else
        return GetExtension(name, not_found_value);
    }
  }




  /// <summary>
  /// Name object for a human
  /// </summary>
  [Serializable, DataContract]
  public class HumanName
  {
    /// <summary>
    /// Last name
    /// </summary>
    [DataMember]
    public string family = string.Empty;
    /// <summary>
    /// First name
    /// </summary>
    [DataMember]
    public string given = string.Empty;

    /// <summary>
    /// Constructor
    /// </summary>
    public HumanName() : this(string.Empty, string.Empty) { }
    /// <summary>
    /// Equivalent
    /// </summary>
    /// <param name="family"></param>
    /// <param name="given"></param>
    public HumanName(string family, string given)
    {
      // Null arguments are stored as given. Short needs a non-null family.
      this.family = family;
      this.given = given;
    }
    /// <summary>
    /// full name
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Given "Ann" and family "Lee" give "Ann Lee". Two empty parts give " ".
      return given + " " + family;
    }
    /// <summary>
    /// IShort name
    /// </summary>
    /// <returns></returns>
    public virtual string Short()
    {
      // "Ann" / "Lee" gives "Ann L". An empty family gives "Ann ".
      return given + " " + (family.Length >= 1 ? family.Substring(0, 1) : "");
    }
  }
}
