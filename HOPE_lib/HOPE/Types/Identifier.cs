using System;
using System.Linq;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// Identifies the dentity of a 3rd.party system
  /// Examples are paitns IDs from the hospital or citizen, invoice numbers etc
  /// </summary>
  [Serializable, DataContract]
  public class Identifier
  {
    /// <summary>
    /// Implicitely convert a string to an Identifier
    /// </summary>
    /// <param name="s"></param>
    public static implicit operator Identifier(string s)
    {
      // A null string converts to a null Identifier, not to an empty one.
      if (s != null)
        return new Identifier(s);
      else
        return null;
    }

    public Identifier() : this(string.Empty, string.Empty) { }
    /// <summary>
    /// Intantiation
    /// </summary>
    /// <param name="value">The identifier value as used within the 3rd. party system</param>
    /// <param name="system">A fully qualified specifier for for the  system/authentication request the identifier</param>
    /// <param name="type">Explicit information of the identifier, eg, MRN</param>
    public Identifier(string value, string system = "", string type = "")
    {
      this.value = value;
      this.system = system;
      this.type = new Code(type);
    }

    /// <summary>
    /// True for null and also for an empty value. The system is not considered.
    /// </summary>
    public static bool IsNullOrEmpty(Identifier identifier)
    {
      return identifier == null || String.IsNullOrEmpty(identifier.value);
    }
    /// <summary>
    /// Explicit type of the identifier, eg. MRN
    /// </summary>
    [DataMember]
    public Code type;
    /// <summary>
    /// URI for the authority issuing the unique identityfier, for a patient ID USA this might be "CPR:"
    /// </summary>
    [DataMember]
    public string system = string.Empty;
    /// <summary>
    /// The identifier as understood by the 3rd. party system
    /// identifier for a patient, this would be the full pnr "0101017777"
    /// </summary>
    [DataMember]
    public string value = string.Empty;

    public override string ToString()
    {
      return this.value.Safe();
    }
    /// <inheritdoc/>
    public override bool Equals(object obj)
    {
      // Equality looks only at value, so identifiers that differ only in system or type are equal.
      // GetHashCode follows the same rule.
      Identifier i = obj as Identifier;
      if (i != null)
        return i.value == this.value;
      else
        return false;
    }
    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // value must not be null, otherwise this throws.
      return value.GetHashCode();
    }
    /// <summary>
    /// Returns value as pnr
    /// </summary>
    /// <returns></returns>
    [Obsolete("Use Actor.identifierDisplay instead. No display format transformation on client side.")]
    public virtual string AsPnr()
    {
      // Only 12-character values are split after the eighth character. "ABCDEFGH1234" becomes
      // "ABCDEFGH-1234", and other lengths are returned unchanged.
      string pnr = this.value;
      if (this.value != null && this.value.Length == 12)
      {
        pnr = this.value.Substring(0, 8) + "-" + this.value.Substring(8);
      }
      return pnr;
    }

    public virtual bool Matches(string value, string system = null)
    {
      // A null or empty system matches any system. The value must match exactly, including case.
      return this.value == value && (String.IsNullOrEmpty(system) || system == this.system);
    }
  }
}
