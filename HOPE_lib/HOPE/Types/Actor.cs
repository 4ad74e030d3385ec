using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// Base Actor
  /// </summary>
  [Serializable, DataContract, KnownType(typeof(Patient)), KnownType(typeof(RelatedPatient)), KnownType(typeof(Practitioner)), KnownType(typeof(Service))]
  public abstract class Actor : ReferencedObject
  {
    /// <summary>
    /// Each subclass returns its own Ref subtype. ToRef forwards here, so callers of ToRef also
    /// receive that subtype.
    /// </summary>
    public abstract ActorRef ToActorRef();
    /// <summary>
    /// Whether the Actor is active
    /// </summary>
    [DataMember]
    public bool active = true;
    /// <summary>
    /// Base identifier
    /// </summary>
    [DataMember]
    public Identifier identifier;
    [DataMember]
    public Identifier[] identifiers;
    [DataMember]
    public string identifierDisplay;
    /// <summary>
    /// Actor name
    /// </summary>
    [DataMember]
    public HumanName name;
    [DataMember]
    public ContactPoint[] telecom;
    [DataMember]
    public Address[] address;
    [DataMember]
    public Attachement photo;
    /// <summary>
    /// Constructor
    /// </summary>
    public Actor() { }
    /// <summary>
    /// Returns the name of the actor
    /// </summary>
    /// <returns></returns>
    public override string Title()
    {
      // Without a name this falls back to title, or to "-" when title is null.
      return name != null ? name.ToString() : base.Title();
    }
    /// <summary>
    /// Returns this as a reference
    /// </summary>
    /// <returns></returns>
    public override Ref ToRef()
    {
      return ToActorRef();
    }
    /// <summary>
    /// Returns a named property as a string
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public override string GetByName(string name,  Code language, string not_found_value = null)
    {
      // "identifier" yields the display string, not identifier.value.
      if (name == "identifier") return identifierDisplay;
      else if (name == "active") return active.YesNo(language);
      else if (name == "name") return this.name?.ToString();
      else if (name == "name.family") return this.name?.family;
      else if (name == "name.given") return this.name?.given;
      else if (name == "shortname") return this.name?.Short();
      else return base.GetByName(name, language, not_found_value);
    }
    /// <summary>
    /// Assigns a default value where NULL for mandatory object properties
    /// </summary>
    public void FillOutNullAttributes()
    {
      // Only null members are replaced, and existing arrays are kept as they are. Identifiers and
      // photo are left untouched.
      if (this.name == null)
        this.name = new HumanName();

      if (this.telecom == null)
        this.telecom = new ContactPoint[] { };

      if (this.address == null)
        this.address = new Address[] { };
    }
    /// <summary>
    /// Set or modify emaiol address
    /// </summary>
    /// <param name="value"></param>
    public virtual void SetEmail(string value)
    {
      SetContact(ContactPointSystem.Email, value);
    }
    /// <summary>
    /// Set or modify SMS phone address
    /// </summary>
    /// <param name="value"></param>
    public virtual void SetSMS(string value)
    {
      SetContact(ContactPointSystem.SMS, value);
    }
    /// <summary>
    /// Set or modify phone address
    /// </summary>
    /// <param name="value"></param>
    public virtual void SetPhone(string value)
    {
      SetContact(ContactPointSystem.Phone, value);
    }
    /// <summary>
    /// Returns the email address
    /// </summary>
    /// <returns></returns>
    public virtual string GetEmail()
    {
      return GetContact(ContactPointSystem.Email);
    }
    /// <summary>
    /// Returns the SMS phone address
    /// </summary>
    /// <returns></returns>
    public virtual string GetSMS()
    {
      return GetContact(ContactPointSystem.SMS);
    }
    /// <summary>
    /// Returns the phone address
    /// </summary>
    /// <returns></returns>
    public virtual string GetPhone()
    {
      return GetContact(ContactPointSystem.Phone);
    }
    /// <summary>
    /// Set or modfiy a ContactPoint
    /// </summary>
    /// <param name="contact_type"></param>
    /// <param name="value"></param>
    protected void SetContact(Code contact_type, string value)
    {
      // When an entry for the system exists, only the first one found is updated. Otherwise a
      // single entry is appended. A null value is stored as null and does not remove the entry.
      if (telecom == null)
      {
        telecom = new ContactPoint[] { };
      }
      var c = ArrayExtensions.Find(telecom, x => x.system == contact_type);
      if (c == null)
      {
        c = new ContactPoint() { system = contact_type };
        c.value = value;
        ArrayExtensions.Add(ref telecom, c);
      }
      else
      {
        c.value = value;
      }
    }
    /// <summary>
    /// Returns a named ContactPoint
    /// </summary>
    /// <param name="contact_type"></param>
    /// <returns></returns>
    protected string GetContact(Code contact_type)
    {
      // Null when telecom is null or when no entry has the requested system.
      string value = null;
      if (telecom != null)
      {
        var c = ArrayExtensions.Find(telecom, x => x.system == contact_type);
        value = c?.value;
      }
      return value;
    }
    /// <summary>
    /// Sets the identifiers to all entries in the provided list
    /// </summary>
    /// <param name="id_list"></param>
    /// <param name="system"></param>
    public virtual void SetIdentifiers(IEnumerable<string> id_list, string system = null)
    {
      // Null ids are skipped. Each id goes through SetIdentifier, so identifier ends up matching
      // identifiers[0].
      foreach (var id in id_list.ExistingItems())
      {
        SetIdentifier(id, system);
      }
    }
    /// <summary>
    /// Adds a new identifier or modifies that  propeties of an existsing one
    /// </summary>
    /// <param name="id"></param>
    /// <param name="system"></param>
    public virtual void SetIdentifier(string id, string system = null)
    {
      // After every set, the single identifier field is kept equal to the first entry of the
      // array.
      ArrayExtensions.Set(ref identifiers, new Identifier(id, system));
      identifier = identifiers[0];
    }
    /// <summary>
    /// Case insensitive test of whether the identifier is listed on this item
    /// </summary>
    /// <param name="id"></param>
    /// <param name="system"></param>
    /// <returns></returns>
    public virtual bool MatchesIdentifier(string id, string system = null)
    {    
      // A match in either the single identifier or any array entry counts. Values are compared
      // with ==, so case matters.
      bool matches = false;
      matches |= identifier != null && identifier.Matches(id, system);
      foreach(var i in identifiers.ExistingItems())
        matches |= i.Matches(id, system);
      return matches;
    }
    /// <summary>
    /// Test whether any of the identifiers that are listed on this item matches the provided one
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public virtual bool MatchesIdentifier(Identifier id)
    {
      // id must not be null, since its fields are read directly.
      return MatchesIdentifier(id.value, id.system);
    }
  }
}
