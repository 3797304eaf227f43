using System;
using System.Reflection;
using System.Globalization;

namespace c
{
	/// <summary>
	/// When our LabVIEW Interface DLL cant find the DLL NationalInstruments.LabVIEW231.dll, tries to load it from the folder given in Path.
	/// This way we can redistribute only DNCInterface231.Dll without conflicting with LabVIEW installations.
	/// </summary>
	internal sealed class CInterfaceAssemblyResolver
	{
		private static String m_path = null;
		public static String Path
		{
			get
			{
				return m_path;
			}
			set
			{
				// Path returns the full file path, not the folder passed in; setting "C:\x" makes
				// Path read "C:\x\NationalInstruments.LabVIEW231.dll".
				m_path = value + "\\NationalInstruments.LabVIEW231.dll";
			}
		}
		private static AssemblyName m_assemblyName = null;
		/// <summary>
		/// Static constructor runs before the first member access, so setting Path also hooks the
		/// handler; the handler must be in place before the engine assembly is first needed.
		/// </summary>
		static CInterfaceAssemblyResolver()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CInterfaceAssemblyResolver.Resolver);
		}

		public static Assembly Resolver(Object sender, ResolveEventArgs args)
		{
			try
			{
				String name = args.Name;
				if( (name==null) || (name.Length==0) )
					return null;
				name = name.Trim();
				
				String lowerCaseName = name.ToLower(CultureInfo.InvariantCulture);
				String stringToCompare="nationalinstruments.labview231";
				// Prefix match ignores version, culture and key parts of the display name.
				if(String.Compare(lowerCaseName,0,stringToCompare,0,stringToCompare.Length,true,CultureInfo.InvariantCulture)==0)
					return Assembly.LoadFrom(m_path);
				return null;
			}
			catch (Exception)
			{
				// Returning null lets other handlers or the normal load failure proceed.
				return null;
			}
		}
	}
}
