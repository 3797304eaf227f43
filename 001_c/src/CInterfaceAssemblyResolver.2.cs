using System;
using System.Reflection;
using System.Globalization;
namespace c
{
	/// <summary>
	/// Registers itself for AppDomain.AssemblyResolve in the static constructor, so Path must be
	/// set before the failed lookup happens.
	/// </summary>
	internal sealed class CInterfaceAssemblyResolver
	{
		private static string m_path = null;

		private static AssemblyName m_assemblyName = null; 

		/// <summary>
		/// Gets or sets the specific path to the desired LabVIEW interface assembly
		/// </summary>
		public static string Path {
			get {
				return m_path;
			}
			set {
				// Appends the fixed file name to the folder, so callers pass only the folder
				// without a trailing backslash.
				m_path = value + @"\NationalInstruments.LabVIEW223.dll";
			}
		}

		public static Assembly Resolver(object args1, ResolveEventArgs args)  
		{
			String name;
			Assembly assembly = null;
			try
			{
				name = args.Name;
				if (name != null && name.Length != 0)
				{
					name = name.Trim();
					string substring1 = name.ToLower(CultureInfo.InvariantCulture);
                    string substring2 = "nationalinstruments.labview223".ToLower(CultureInfo.InvariantCulture);
					// Compares only the prefix, so any version or culture of the requested name
					// matches.
					if (string.Compare(substring1, 0, substring2, 0, substring2.Length, true,
						CultureInfo.InvariantCulture) == 0)
					{
						assembly = Assembly.LoadFrom(m_path);
					} 
				}
			}
			catch (Exception)
			{
				// Returning null lets the runtime report the original load failure.
				assembly = null;
			}
			return assembly;
		}

		static CInterfaceAssemblyResolver()
		{
			//	add the event handler for resolving assemblies
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CInterfaceAssemblyResolver.Resolver);
		}
	}
}
