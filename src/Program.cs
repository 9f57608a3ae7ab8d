/*
 * Registers an assembly-resolve handler, then passes the arguments to il2cpp.Program.Main;
 * unresolved assemblies are loaded from beside this launcher, as il2cpp.exe or name.dll.
 */
using System;
using System.IO;
using System.Reflection;


internal class Program
{
    private static void Main(string[] args)
    {
        try
        {
            throw new ArgumentException();
        }
        catch (Exception e)
        {
        }

        AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        ((Action)(() => il2cpp.Program.Main(args)))();
    }

    private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
        var executingAssemblyLocation = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
        // The display name's text before the first comma is the simple name, so "il2cpp,
        // Version=…" becomes "il2cpp".
        var name = args.Name.Split(',')[0];
        var extension = "dll";
        if (name == "il2cpp")
        {
            extension = "exe";
        }
        var path = Path.Combine(Path.GetDirectoryName(executingAssemblyLocation), $"{name}.{extension}");
        if (File.Exists(path))
        {
            return Assembly.LoadFrom(path);
        }
        // Returning null leaves the load to fail as it would without the handler.
        return null;
    }
}
