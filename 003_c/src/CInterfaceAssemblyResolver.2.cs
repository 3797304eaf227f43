using System;
using System.Reflection;
using System.Globalization;

namespace c{
	internal sealed class CInterfaceAssemblyResolver
	{

		private static System.String m_path = null;
		private static System.Reflection.AssemblyName m_assemblyName = null;

		/// <summary>
		/// Runs once, on first use of the type, so the handler is registered only once per
		/// AppDomain.
		/// </summary>
		static CInterfaceAssemblyResolver()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.AssemblyResolve += new ResolveEventHandler(CInterfaceAssemblyResolver.Resolver);
		}

		public static System.Reflection.Assembly Resolver (Object sender, System.ResolveEventArgs args)
		{
			System.Reflection.Assembly assembly = null;
			System.String name = null;
			try 
			{
				name = args.Name;
				if (name != null && name.Length > 0)
				{
					name = name.Trim();
					System.String lowerCaseName = name.ToLower(CultureInfo.InvariantCulture);

					// Prefix match ignoring case, so full display names with version, culture and
					// key also match.
					if (String.Compare(lowerCaseName, 0, "nationalinstruments.labview231", 0, "nationalinstruments.labview231".Length, true, CultureInfo.InvariantCulture) == 0)
					{
						// Loads whatever file Path points to. Before Path is set, m_path is null,
						// the load throws, the catch returns null and the request stays
						// unresolved.
						assembly = System.Reflection.Assembly.LoadFrom(m_path);
					}						
				}
			}
			catch (System.Exception)
			{
				assembly = null;
			}
			return assembly;
		}

		public static String Path
		{
			set
			{
				// Appends the fixed file name to the given folder.
				m_path = value + "\\NationalInstruments.LabVIEW231.dll";
			}
			get
			{
				return m_path;
			}
		}    
	}
}
