/*
 * Reflection helpers that report the name, version, directory and types of assemblies.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace ZALTANO
{
	public static class Appl
	{

		public static string Version()
		{
			// Reports the assembly that called this method, not ZALTANO.
			return Appl.Version(Assembly.GetCallingAssembly());
		}

		public static string Name()
		{
			return AppDomain.CurrentDomain?.FriendlyName;
		}

		public static string EntryAssemblyVersion()
		{
			return Appl.Version(Assembly.GetEntryAssembly());
		}

		/// <summary>
		/// Reports the assembly that defines the object's runtime type; a null object throws.
		/// </summary>
		public static string Version(object t)
		{
			return Appl.Version(Assembly.GetAssembly(t.GetType()));
		}

		public static string Version(Assembly a)
		{
			// A null assembly gives an empty string; an assembly without a version gives null.
			return a == null ? "" : a?.GetName()?.Version?.ToString();
		}

		public static string AssemblyDirectory(Assembly a)
		{
			return Path.GetDirectoryName(a.Location);

		}

		/// <summary>
		/// The executing assembly here is the one containing Appl, not the caller.
		/// </summary>
		public static string AssemblyDirectory()
		{
			return Appl.AssemblyDirectory( Assembly.GetExecutingAssembly());
		}

		public static IEnumerable<Type> GetDerivedTypes(Type baseType, Assembly assembly)
		{
			// IsSubclassOf matches indirect subclasses but not baseType itself or interface
			// implementations. GetTypes runs now, while the filter runs when the result is
			// enumerated.
			var types = from t in assembly.GetTypes()
						where t.IsSubclassOf(baseType)
						select t;
			return types;
		}

		public static IEnumerable<Type> GetTypes()
		{
			// Types of ZALTANO itself, not of the caller.
			var a = System.Reflection.Assembly.GetExecutingAssembly();

			// enumerate all the types in the assembly
			return a.GetTypes();
		}

		public static Assembly GetAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}



	}
}
