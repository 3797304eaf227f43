/*
 * Runs one set of resolver tests against both aliased CInterfaceAssemblyResolver versions: each
 * subclass binds Name, SetPath and Resolve to its own version, and xUnit runs every inherited fact
 * once per subclass. Each fact sets Path first, because Path is static state that the facts share.
 */
extern alias v223;
extern alias v231;
using System;
using System.IO;
using System.Reflection;
using Xunit;

public abstract class ResolverTests
{
    static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// The "labview" subfolder of the test output, which LoadsTheAssemblyFromPath expects to hold
    /// Name + ".dll".
    /// </summary>
    static readonly string StandIns = Path.Combine(Output, "labview");

    protected abstract string Name { get; }
    protected abstract void SetPath(string folder);
    protected abstract Assembly Resolve(string name);

    [Fact]
    public void LoadsTheAssemblyFromPath()
    {
        SetPath(StandIns);
        Assembly assembly = Assembly.Load(Name + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
        Assert.Equal(StandIns + "\\" + Name + ".dll", assembly.Location);
    }

    [Fact]
    public void AnswersNullForOtherNamesAnEmptyNameAndAMissingFile()
    {
        SetPath(StandIns);
        Assert.Null(Resolve("System.Xml"));
        Assert.Null(Resolve(""));
        // The output folder is the missing-file case here: resolving Name from it must give null.
        SetPath(Output);
        Assert.Null(Resolve(Name));
    }
}

public class Resolver223Tests : ResolverTests
{
    protected override string Name { get { return "NationalInstruments.LabVIEW223"; } }
    protected override void SetPath(string folder) { v223::c.CInterfaceAssemblyResolver.Path = folder; }
    /// <summary>
    /// Calls the handler directly with a null sender, so no assembly load is needed to exercise it.
    /// </summary>
    protected override Assembly Resolve(string name) { return v223::c.CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs(name)); }
}

public class Resolver231Tests : ResolverTests
{
    protected override string Name { get { return "NationalInstruments.LabVIEW231"; } }
    protected override void SetPath(string folder) { v231::c.CInterfaceAssemblyResolver.Path = folder; }
    protected override Assembly Resolve(string name) { return v231::c.CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs(name)); }
}
