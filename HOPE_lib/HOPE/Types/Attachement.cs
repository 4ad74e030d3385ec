using System;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

namespace HOPE.Types
{
	/// <summary>
	/// Instance of ContentRepresentation.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Attachement
	{
		[DataMember]
		public Code contentType;		// MIME-Type e.g. application/pdf
		[DataMember]
		public Code language;			// Language
		[DataMember]
		public string data = null;		// Base64 encoded data
		[DataMember]
		public string url = null;		// External url (going to be deprecated)
		[DataMember]
		public int size = 0;			// size of the encoded data
		[DataMember]
		public string title = "";		// Name

		/// <summary>
		/// Read the file and mime and return attachement instance. Or NULL on error.
		/// </summary>
		/// <param name="filename">Filename</param>
		/// <param name="mime">Mime type</param>
		/// <returns></returns>
		public static Attachement FromFile(string filename, string mime)
		{
			Attachement a = null;

			// A missing file returns null instead of throwing. Read errors from File.ReadAllBytes
			// still propagate.
			if (File.Exists(filename))
			{
				a = new Attachement();
				a.contentType = mime;
				a.language = null;
				a.url = null;
				a.size = 0;
				a.title = Path.GetFileName(filename);
				// Setting binary_data also sets data and size, overriding the size of 0 set above.
				a.binary_data = File.ReadAllBytes(filename);
			}

			return a;
		}

		public bool HasData
		{ 
			// False for both null and empty data.
			get => !string.IsNullOrEmpty( this.data);
		}

		/// <summary>
		/// Base64 encoded binary data.
		/// </summary>
		public byte[] binary_data
		{
			get
			{
				// Decodes on every access and returns a new array. Malformed Base64 throws
				// FormatException.
				if (this.data != null)
					return Convert.FromBase64String( this.data);
				else
					return null;
			}
			set
			{
				// Assigning null clears data and resets size to 0.
				if (value != null)
				{
					this.data = Convert.ToBase64String(value);
					this.size = this.data.Length;
				}
				else
				{
					this.data = null;
					this.size = 0;
				}
			}
		}

		/// <summary>
		/// String vale of content.
		/// </summary>
		public string string_data
		{
			get
			{
				if (this.data != null)
				{
					byte[] bytes = Convert.FromBase64String(this.data);
					// Content is assumed to be UTF-8 text.
					return Encoding.UTF8.GetString(bytes);
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (value != null)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(value);
					this.data = Convert.ToBase64String(bytes);
					this.size = this.data.Length;
				}
				else
				{
					this.data = null;
					this.size = 0;
				}
			}
		}

	}
}
