using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
	/// <summary>
	/// A note or communication between people. Not used for direct communication between patient and clinician.
	/// Can be used for data correction, encounter comments and such.
	/// </summary>
	[Serializable]
	[DataContract]
	[SuppressMessage("NetAnalyzer", "CA1901:P/Invoke declarations should be portable", Justification = "<Pending>")]
	[SuppressMessage("NetAnalyzer", "CA1056:Uri properties should not be strings", Justification = "<Pending>")]
	[SuppressMessage("NetAnalyzer", "CA1720:Identifier 'string' contains type name", Justification = "<Pending>")]
	[KnownType( typeof( Invitation))]
	public class Annotation
	{
		[DataMember]
		public ActorRef author;		// Who? Actor => Patient, Clinician, Organisation
		[DataMember]
		public DateTime time;		// When?
		[DataMember]
		public string text;			// What?
		[DataMember]
		public ActorRef target;		// To whom? Maybe null
		[DataMember]
		public ActorRef[] hasRead;	// Marked read by this list of actors
		[DataMember]
		public Attachement[] attachements;		// Content

		/// <summary>
		/// Only text is set; author is null and time is DateTime.MinValue.
		/// </summary>
		public static implicit operator Annotation(string s) => new Annotation() { text = s };
	}

	/// <summary>
	/// A generic name value pair. Is used in urls and it is much nicer to have a proper type for it. When
	/// serializing both values has to be written out BUT this should not be the case
	/// </summary>
	[Serializable]
	[DataContract]
	public class NameValuePair
	{
		[DataMember]
		public string name;
		[DataMember]
		public string value;

		public NameValuePair()
		{
			this.name = "";
			this.value = "";
		}

		public NameValuePair(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public override string ToString()
		{
			return string.Format("{0}={1}", this.name, this.value);
		}

		public static string ToString(NameValuePair[] arr)
		{
			if (arr != null)
				return FormatUtil.ToSeparatedString(arr, ", ");
			else
				return "";
		}

		public static NameValuePair Find(NameValuePair[] arr, string name)
		{
			// Name match is case-sensitive, so "Foo" does not match "foo".
			return arr.Find(item => item.name == name);
		}

		/// <summary>
		/// Returns values for all matching entries
		/// </summary>
		/// <param name="arr"></param>
		/// <param name="name_prefix"></param>
		/// <returns></returns>
		public static NameValuePair[] FindAll(NameValuePair[] arr, string name_prefix)
		{
			// Matching is by whole-name equality: "foo" matches "foo" but not "foobar".
			return arr.FindAll(item => item.name == name_prefix);
		}

		public static NameValuePair FindNoCase(NameValuePair[] arr, string name)
		{
			// ToLower uses the current culture. Both name and every entry's name must be non-null.
			return arr.Find(item => item.name.ToLower() == name.ToLower());
		}

		public static string FindValue(NameValuePair[] arr, string name, string not_found_value = null)
		{
			NameValuePair pair = Find(arr, name);

			// A matching pair returns its value even when that value is null; not_found_value
			// applies only when no entry exists.
			if (pair != null)
				return pair.value;

			return not_found_value;
		}

		public static void Set(ref NameValuePair[] arr, string name, string value)
		{
			if (arr == null)
				arr = new NameValuePair[0];

			// An existing entry is changed in place, so other holders of that NameValuePair see
			// the new value. Otherwise a new entry is appended.
			NameValuePair pair = Find(arr, name);

			if (pair != null)
				pair.value = value;
			else
				ArrayExtensions.Add(ref arr, new NameValuePair() { name = name, value = value });
		}

		public static void Remove(ref NameValuePair[] arr, string name)
		{
			if (arr != null && name != null)
			{
				// Only the entry returned by Find is removed; further entries with the same name
				// remain.
				NameValuePair pair = Find(arr, name);
				if (pair != null)
					ArrayExtensions.Remove(ref arr, pair);
			}
		}

		/// <summary>
		/// Parse an array of namevalue pairs. E.g. a=b;c=d;e=f
		/// </summary>
		/// <param name="s"></param>
		/// <param name="separator"></param>
		/// <returns></returns>
		public static NameValuePair[] ArrayFromString0(string s, char separator = ';')
		{
			// "a=b;c" gives [a=b, c=""]. Blank items are skipped, and a null s throws.
			List<NameValuePair> arr = new List<NameValuePair>();
			string[] arrs = s.Split(separator);

			foreach (string item in arrs.ExistingItems())
			{
				NameValuePair pair = NameValuePair.FromString(item);
				if (pair != null)
					arr.Add(pair);
			}

			return arr.ToArray();
		}

		/// <summary>
		/// Extended for to handle query parameters with several entries for same name
		/// service:port/path/path2?foo=one&foo=two
		/// </summary>
		/// <param name="s"></param>
		/// <param name="separator"></param>
		/// <returns></returns>
		public static NameValuePair[] ArrayFromString(string s, char separator = ';')
		{
			List<NameValuePair> arr = new List<NameValuePair>();
			string[] arrs = s.Split(separator);

			foreach (string item in arrs.ExistingItems())
			{
				// Splits only at the first "=", so "a=b=c" gives name "a" with value "b=c".
				string[] pairs = item.Split("=".ToCharArray(), 2);

				if (pairs.Length > 0)
				{
					string name = pairs[0].Trim();

					if (pairs.Length > 1)
					{
						// Commas fan out into repeated names: "foo=one,two" gives foo=one and
						// foo=two.
						string[] values = pairs[1].Split(new char[] { ',' });
						foreach (string item2 in values.ExistingItems())
						{
							arr.Add(new NameValuePair() { name = name, value = item2.Trim() });
						}
					}
					else
					{
						// An item without "=" gets value "" from the default constructor.
						arr.Add(new NameValuePair() { name = name });
					}
				}
			}

			return arr.ToArray();
		}

		public static NameValuePair FromString(string s)
		{
			NameValuePair pair = null;

			s = s.Trim();
			if (!string.IsNullOrEmpty(s))
			{
				// As above, "a=b=c" keeps "b=c" as the value. A name without "=" keeps value "".
				string[] pairs = s.Split("=".ToCharArray(), 2);

				if (pairs.Length > 0)
				{
					pair = new NameValuePair();
					pair.name = pairs[0].Trim();
					if (pairs.Length > 1)
						pair.value = pairs[1].Trim();
				}
			}

			return pair;
		}

		public static NameValuePair[] Clone(NameValuePair[] src)
		{
			NameValuePair[] copy = null;

			// Each entry is copied into a new NameValuePair. A source with no items yields null
			// rather than an empty array.
			foreach (NameValuePair item in src.Items())
				ArrayExtensions.Add(ref copy, Clone(item));

			return copy;
		}

		public static NameValuePair Clone(NameValuePair src)
		{
			return new NameValuePair(src.name, src.value);
		}
	}

	/// <summary>
	/// Declaration of a consent that is shared between all patients with that set of consents.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ConsentDefinition : ReferencedObject
	{
		[DataMember]
		public string description;

		/// <summary>
		/// Hides the base ToRef instead of overriding it. A call through a ReferencedObject-typed
		/// reference gets the base version.
		/// </summary>
		new public ConsentDefinitionRef ToRef()
		{
			return this.ToRef<ConsentDefinitionRef>();
		}
	}

	/// <summary>
	/// Something that has happened and might happen. List of annotations.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Conversation : ReferencedObject
	{
		[DataContract]
		[XmlType("ConversationStatus")]
		public enum Status
		{
			/// <summary>
			/// First member, so a new Conversation starts as undefined.
			/// </summary>
			[EnumMember] undefined, 
			[EnumMember] not_started, 
			[EnumMember] in_progress, 
			[EnumMember] completed, 
			[EnumMember] cancelled
		};

		[DataMember]
		public ActivityRef basedOn;             // Encounter. For contact triage
		[DataMember]
		public PatientRef subject;				// Patient
		[DataMember]
		public Status status;
		[DataMember]
		public Invitation[] invitations;
		[DataMember]
		public Annotation[] messages;

		/// <summary>
		/// Holds -1 until set, which keeps it distinct from a real count of 0.
		/// </summary>
		[DataMember]
		public int nbrUnread = -1;

		public Time started
		{ 
			get 
			{
				Time t = null;
				// Uses array order, not the earliest time. Null when there are no messages.
				if ((this.messages != null) && (this.messages.Length > 0))
					t = new Time(this.messages.First().time);
				return t;
			}
		}

		public Time completed
		{
			get
			{
				Time t = null;
				// Uses the last message in array order, not the latest time.
				if ((this.messages != null) && (this.messages.Length > 0))
					t = new Time(this.messages.Last().time);
				return t;
			}
		}

		/// <summary>
		/// Helper set that avoids duplicated refs.
		/// </summary>
		protected class ActorRefSet : Dictionary<string, ActorRef>
		{
			internal void Add( ActorRef a)
			{
				// Keyed by guid, so a later ref with the same guid replaces the earlier one. Refs
				// without a guid are dropped.
				if (a?.guid != null)
					this[a.guid] = a;
			}
		}

		/// <summary>
		/// 	
		/// Lista aven involverade i samtalet
		/// </summary>
		public IEnumerable<ActorRef> participants
		{
			get
			{
				ActorRefSet set = new ActorRefSet();
					
				// Collects the subject, the registering actor, the author, message authors and
				// targets, and invitation authors and invitees. Each guid appears once, in
				// dictionary order.
				set.Add(this.subject);
				set.Add(this.history?.registeredBy); // equal with contacted actor ref
				set.Add(this.author);

				foreach (var item in messages.ExistingItems())
				{
					set.Add(item.author);
					set.Add(item.target);
				}

				foreach (var item in invitations.ExistingItems())
				{
					set.Add(item.author);
					set.Add(item.invited);
				}

				return set.Values;
			}
		}


		/// <summary>
		/// seee if this has actor_ref as a target.
		/// </summary>
		/// <param name="actor_ref"></param>
		/// <returns></returns>
		public bool HasTarget(ActorRef actor_ref)
		{
			Annotation a = null;

			// A null actor_ref returns false without scanning, and null messages are skipped.
			if (actor_ref != null)
				a = this.messages?.FirstOrDefault(m => m?.target == actor_ref);

			return a != null;
		}
	}
}
