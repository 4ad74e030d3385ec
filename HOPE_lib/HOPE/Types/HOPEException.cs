/*
 * Base exception type that adds nothing to Exception beyond pass-through constructors and
 * serialization attributes.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types {
	/// <summary>
	/// The KnownType entries let a data contract serializer send these four subclasses wherever
	/// HOPEException is the declared type.
	/// </summary>
	[DataContract]
	[KnownType(typeof(AccessControlException))]
	[KnownType(typeof(PreconditionException))]
	[KnownType(typeof(InternalErrorException))]
	[KnownType(typeof(NotLoggedInException))]
	[Serializable]
	public class HOPEException : Exception{
		public HOPEException() { }

        public HOPEException(string txt) : base(txt) { }

        public HOPEException(string txt, Exception ex) : base(txt,ex) { }
    }
}
