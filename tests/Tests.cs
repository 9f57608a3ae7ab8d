// Tests of the launcher built in bin/, run by `make test`: start, then resolve.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

class Tests
{
    static int Main()
    {
        var bin = Path.GetFullPath("bin/");
        Assembly.LoadFile(bin + "Program.exe").EntryPoint.Invoke(null, new object[] { new string[0] });
        // The quoted "b c" arrives as one argument, so the expected output has it on one line.
        var start = Process.Start(new ProcessStartInfo("mono", "bin/Program.exe a \"b c\"") { RedirectStandardOutput = true, UseShellExecute = false });
        // The handler is private and static, so reflection needs NonPublic and Static flags.
        var handler = Assembly.LoadFrom("bin/Program.exe").GetType("Program").GetMethod("CurrentDomain_AssemblyResolve", BindingFlags.NonPublic | BindingFlags.Static);
        // A null sender is passed, and a null result maps to null through ?. rather than throwing.
        Func<string, string> resolve = name => ((Assembly)handler.Invoke(null, new object[] { null, new ResolveEventArgs(name) }))?.Location;
        var results = new[]
        {
            start.StandardOutput.ReadToEnd() == "a\nb c\n",
            resolve("il2cpp, Version=1.0") == bin + "il2cpp.exe",
            resolve("Lib, Version=1.0") == bin + "Lib.dll",
            resolve("Missing") == null,
        };
        var failed = Array.FindAll(results, ok => !ok).Length;
        Console.WriteLine($"{results.Length - failed} passed, {failed} failed");
        // The exit code is the failure count, so zero means every check passed.
        return failed;
    }
}
