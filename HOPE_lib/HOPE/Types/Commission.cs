using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// This class defines a clinical role that a Practioner is authorized to act in on behalf of the patient
  /// </summary>
  [Serializable, DataContract]
  public class Commission
  {
    /// <summary>
    /// Attribute name indicationg this commission role
    /// </summary>
    public const string RoleAttributeName = "Role";
    /// <summary>
    /// Common role name possessible by nurses and doctors
    /// </summary>
    public const string EditorRoleName = "Editor";
    /// <summary>
    /// Common role name possessible by any inpatient service
    /// </summary>
    public const string ServiceRoleName = "Service";

    /// <summary>
    /// Identifier of the practitioner organization as identified by a 3rd. party system
    /// Should only concern the interaction with actual financial or special administrative databases
    /// </summary>
    [DataMember]
    public string id;
    /// <summary>
    /// Attributes of the commission, eg. the assigned roles
    /// </summary>
    [DataMember]
    public NameValuePair[] attributes;

    /// <summary>
    /// Constructor from a seralized string of attributes
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    static public Commission FromString(string s)
    {
      // Only the attributes are filled, parsed from a ';'-separated string. id stays null.
      var c = new Commission();
      c.attributes = NameValuePair.ArrayFromString(s,';');
      return c;
    }
    /// <summary>
    /// Returns the a list of assigned roles
    /// </summary>
    /// <returns></returns>
    public List<string> Roles()
    {
      // Attribute names match "Role" in any case, and each match adds its value. Null entries are
      // skipped. With no attributes the list is empty, never null.
      List<string> r = new List<string>();
      if (attributes!=null)
      {
        foreach (var a in attributes)
           if (String.Compare(a?.name, RoleAttributeName, true) == 0)
            r.Add(a.value);        
      }
      return r;
    }
    /// <summary>
    /// Test for whether a specific role is assigned
    /// </summary>
    /// <param name="role"></param>
    /// <returns></returns>
    public bool HasRole(string role)
    {
      // List.Contains compares values case-sensitively, so "editor" does not match EditorRoleName.
      return Roles().Contains(role);
    }

  }

}
