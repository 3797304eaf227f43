using System;
using System.Linq;
using System.Threading;
using NationalInstruments.LabVIEW;
using Xunit;

public class VeppDisposerTests
{
    [Fact]
    public void ReleasesTheEntryPointWhenFinalized()
    {
        IntPtr vepp = new IntPtr(0x2301);
        // Mono scans stacks conservatively: the disposer is made on a thread that has ended.
        Thread thread = new Thread(() => new VeppDisposer(vepp));
        thread.Start();
        thread.Join();
        // A thread that has just ended may still be scanned once; collect again until released.
        for (int i = 0; i < 10 && !Module1.Released.Contains(vepp); i++)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        Assert.Contains(vepp, Module1.Released);
    }
}
