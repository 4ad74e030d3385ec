/*
 * Represents a code value that may carry a system prefix, written as "system:code". The
 * constructor and the implicit string conversion parse that form, and ToString rebuilds it.
 * Equality and hashing use only the code part and ignore the system. IsA and IsAChild treat
 * dot-separated codes as a hierarchy and compare them without regard to case. Static helpers
 * build, clone, list and join codes and pass null through instead of building an instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class Code
    {
        /// <summary>
        /// Runs through the string parser: splitting "" yields one element, so both code and system
        /// end up as "".
        /// </summary>
        public Code() : this("") {}

        [DataMember]
        public string code = "";

        [DataMember]
        public string system = "";

        public Code(string code, string system)
        {
            this.code = code;
            this.system = system;
        } 

        /// <summary>
        /// "ICD:J45" gives system "ICD" and code "J45". Only exactly one colon splits, so "a:b:c"
        /// keeps the whole string as code with an empty system, and ":x" gives system "" and code
        /// "x".
        /// </summary>
        public Code(string code)
        {
            Util.Contract.Require(code != null, "Code cannot be initialized with null");
            var array = code.Split(':');
            if (array.Length == 2)
            {
                system = array[0];
                this.code = array[1];
            }
            else
            {
                system = "";
                this.code = code;
            }
        }

        /// <summary>
        /// A null string converts to a null Code rather than to an empty instance.
        /// </summary>
        public static implicit operator Code(string s)
        {
            if (s != null) return new Code(s);
            else return null;
        }

        /// <summary>
        /// The system is stored exactly as passed, so a null system stays null.
        /// </summary>
        public static Code Create(string code, string system = "")
        {
            Code result = null;
            if (code != null)
                result = new Code(code, system);
            return result;
        }

        /// <summary>
        /// A null source gives a null code, so Create returns null.
        /// </summary>
        public static Code Clone(Code src)
        {
            return Create(src?.code, src?.system);
        }

        public virtual Code Clone() => Clone(this);

        /// <summary>
        /// Builds a new instance on every access, so callers may change it freely.
        /// </summary>
        public static Code Empty => Create(String.Empty, String.Empty);

        public static bool IsEmpty(Code code) => String.IsNullOrEmpty(code?.code);

        /// <summary>
        /// Reparsing this output restores the fields only when the code itself contains no colon.
        /// </summary>
        public override string ToString() => String.IsNullOrEmpty(system) ? code : system + ":" + code;
        public virtual string ToString(bool include_system)
        { if (include_system) return ToString(); else return code; }

        /// <summary>
        /// Hashes only the code, which matches Equals ignoring the system.
        /// </summary>
        public override int GetHashCode() => code == null ? 0 : code.GetHashCode();

        /// <summary>
        /// The comparison is case-sensitive and ignores the system, so "A:x" equals "B:x". A string
        /// is compared against the code part alone, so Code("S:x").Equals("S:x") is false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            bool result = false;

            if (obj is Code o) result = (this.code == o.code);
            else
            if (obj is string s) result = (this.code == s);

            return result;
        }

        /// <summary>
        /// Two nulls are equal. A non-null c1 delegates to Equals, which returns false when c2 is
        /// null.
        /// </summary>
        public static bool operator ==(Code c1, Code c2)
        {
            if (c1 is object) return c1.Equals(c2);
            return c2 is null;
        }

        public static bool operator !=(Code c1, Code c2) => !(c1 == c2);

        public static string ToString(Code src, bool include_system=false, string null_string= "-") => 
            src is null ? null_string : src.ToString(include_system);

        public static string ToString(IEnumerable<Code> src, bool include_system = false)
        {
            var list = ToStringList(src, include_system);
            return Util.FormatUtil.ToSeparatedString(list, ", ");
        }

        /// <summary>
        /// Items whose code is null are left out of the list.
        /// </summary>
        public static List<string> ToStringList(IEnumerable<Code> src, bool include_system = false)
        {
            var result = new List<string>();
            foreach (var item in Util.NullSafe.ExistingItems(src))
            {
                if (item.code != null)
                {
                    if (include_system)
                        result.Add(item.ToString());
                    else
                        result.Add(item.code);
                }
            }

            return result;
        }

        /// <summary>
        /// s must not be null. Pieces are not trimmed, so "a, b" yields the code " b".
        /// </summary>
        public static Code[] ArrayFromString(string s, char separator = ',')
        {
            var result = new List<Code>();
            string[] list = s.Split(separator);
            foreach (var item in Util.NullSafe.ExistingItems(list))
            {
                result.Add(FromString(item));
            }

            return result.ToArray();
        }

        public static Code FromString(string s)
        {
            return new Code(s);
        }

        /// <summary>
        /// Uses Equals, so a code from another system still counts as a match.
        /// </summary>
        public bool IsInCollection(ICollection<Code> set)
        {
            foreach (var code in Util.NullSafe.ExistingItems(set))
                if (this.Equals(code)) return true;

            return false;
        }

        /// <summary>
        /// src must not be null.
        /// </summary>
        public void Set(Code src)
        {
            code = src.code;
            system = src.system;
        }

        public bool IsA(Code parent, bool include_parent=true) => IsA(this, parent, include_parent);

        public bool IsAChild(Code parent) => IsAChild(this, parent);

        /// <summary>
        /// "J45.1" is a "J45", but "J450" is not, because the prefix must end in a dot. Unlike
        /// Equals, the match ignores case. An equal code counts only when include_parent is true. A
        /// null on either side gives false.
        /// </summary>
        public static bool IsA(Code child, Code parent, bool include_parent = true)
        {
            bool result = false;
            var dotted_child = child?.code;
            var dotted_parent = parent?.code;
            if (dotted_child != null && dotted_parent != null)
                result = dotted_child.StartsWith(dotted_parent + ".", StringComparison.InvariantCultureIgnoreCase)
                        || (dotted_child.Equals(dotted_parent, StringComparison.InvariantCultureIgnoreCase)
                            && include_parent);

            return result;
        }

        public static bool IsAChild(Code child, Code parent) => IsA(child, parent, include_parent: false);
    }
}
