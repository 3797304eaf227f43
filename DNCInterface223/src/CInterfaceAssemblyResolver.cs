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

		public static Assembly Resolver(Object __unnamed000, ResolveEventArgs args)
		{
			string assemblyName;
			Assembly firingAssembly = null;
			bool InvariantCultureIgnoreCase = true;

			try 
			{
				assemblyName = args.Name;
				if (assemblyName != null && assemblyName.Length != 0)
				{
					assemblyName = assemblyName.Trim();
					string classPath = assemblyName.ToLower(System.Globalization.CultureInfo.InvariantCulture);
					string resThing = "nationalinstruments.labview223";

					// Only the leading characters are compared, so a full display name with
					// version, culture and key still matches, as do longer names starting with the
					// same text.
					if (((String.Compare(classPath, 0, resThing, 0, resThing.Length, InvariantCultureIgnoreCase, System.Globalization.CultureInfo.InvariantCulture) == 0) ))
					{ 
						firingAssembly = Assembly.LoadFrom(m_path);
					}
				}
			}
			catch (System.Exception)
			{	
				// Returning null lets the runtime report its usual load failure instead of
				// throwing from inside the resolve event.
				firingAssembly =  null; 
			}
			return firingAssembly;
		}

		/// <summary>
		/// The handler is registered only once this type is first touched, such as by setting Path.
		/// </summary>
		static CInterfaceAssemblyResolver() 
		{
			AppDomain current = AppDomain.CurrentDomain;
			current.AssemblyResolve += new ResolveEventHandler(Resolver);
		}
	}
}
