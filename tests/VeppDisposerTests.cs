using System;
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
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.Contains(vepp, Module1.Released);
    }
}
