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
		public static System.String Path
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
			AppDomain currentDomain = AppDomain.CurrentDomain;
			ResolveEventHandler resHandler = new ResolveEventHandler(CInterfaceAssemblyResolver.Resolver);
			currentDomain.AssemblyResolve += resHandler;
		}

		public static Assembly Resolver(Object o, ResolveEventArgs args)
		{
			try
			{
				String name = args.Name;
				if( (name==null) || (name.Length==0) )
					return null;
				name = name.Trim();
				
				String comparison = name.ToLower(CultureInfo.InvariantCulture);
				String stringToCompare="nationalinstruments.labview231";
				// Prefix match ignores version, culture and key parts of the display name.
				if(String.Compare(comparison,0,"nationalinstruments.labview231",0,stringToCompare.Length,true,CultureInfo.InvariantCulture)==0)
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
