// Stand-in for the LabVIEW run-time's Module1, which is not on this machine: it releases
// nothing, and keeps each entry point that it is asked to release in Released.
using System;
using System.Collections.Concurrent;

namespace NationalInstruments.LabVIEW
{
    internal static class Module1
    {
        internal static readonly ConcurrentQueue<IntPtr> Released = new ConcurrentQueue<IntPtr>();

        unsafe internal static void ReleaseEntryPointForCallback(byte* vepp)
        {
            Released.Enqueue(new IntPtr(vepp));
        }
    }
}
