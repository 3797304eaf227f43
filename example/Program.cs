extern alias v223;
extern alias v231;
using System;
using System.Reflection;
using System.Threading;
using NationalInstruments.LabVIEW;

// Does what the interface's caller does: points both resolvers at the folder given, loads
// LabVIEW's assemblies by name, then lets two VeppDisposers go and shows what they released.
static class Program
{
    static void Main(string[] args)
    {
        v223::c.CInterfaceAssemblyResolver.Path = args[0];
        v231::c.CInterfaceAssemblyResolver.Path = args[0];
        foreach (string name in new[] { "NationalInstruments.LabVIEW223", "NationalInstruments.LabVIEW231" })
        {
            Assembly assembly = Assembly.Load(name);
            Console.WriteLine("{0} from {1}", assembly.FullName, assembly.Location);
        }

        // Mono scans stacks conservatively: the disposers are made on a thread that has ended.
        Thread thread = new Thread(() => { new VeppDisposer(new IntPtr(0x1001)); new VeppDisposer(new IntPtr(0x1002)); });
        thread.Start();
        thread.Join();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        foreach (IntPtr vepp in Module1.Released)
        {
            Console.WriteLine("released entry point 0x{0:x}", vepp.ToInt64());
        }
    }
}
