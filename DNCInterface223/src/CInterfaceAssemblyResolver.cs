using System;
using System.Reflection;
using System.Resources;

namespace c
{
	/// <summary>
	/// Sets up an assembly finder that loads the LabVIEW assembly from the folder given in Path
	/// whenever the runtime fails to resolve it by name.
	/// </summary>

	internal sealed class CInterfaceAssemblyResolver
	{
		private static String m_path = null;
		private static AssemblyName m_assemblyName = null;
		/// <summary>
		/// Gets or sets the specific path to the desired LabVIEW interface assembly
		/// </summary>
		public static string Path
		{
			get { return m_path; }
			// The setter appends the file name, so assign the installation folder only; reading
			// Path back returns the full file path, and assigning that again would append the name
			// twice.
			set { m_path = value + "\\NationalInstruments.LabVIEW223.dll"; }
		}

		public static Assembly Resolver(Object sender, ResolveEventArgs args)
		{
			string assemblyName;
			Assembly resolvedAssembly = null;

			try 
			{
				assemblyName = args.Name;
				if (assemblyName != null && assemblyName.Length != 0)
				{
					assemblyName = assemblyName.Trim();
					string lowerCaseName = assemblyName.ToLower(System.Globalization.CultureInfo.InvariantCulture);
					string stringToCompare = "nationalinstruments.labview223";

					// Only the leading characters are compared, so a full display name with
					// version, culture and key still matches, as do longer names starting with the
					// same text.
					if (String.Compare(lowerCaseName, 0, stringToCompare, 0, stringToCompare.Length, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
					{ 
						resolvedAssembly = Assembly.LoadFrom(m_path);
					}
				}
			}
			catch (System.Exception)
			{	
				// Returning null lets the runtime report its usual load failure instead of
				// throwing from inside the resolve event.
				resolvedAssembly = null;
			}
			return resolvedAssembly;
		}

		/// <summary>
		/// The handler is registered only once this type is first touched, such as by setting Path.
		/// </summary>
		static CInterfaceAssemblyResolver() 
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Resolver);
		}
	}
}
