using System;
using System.Linq;
using System.Reflection;

/// <summary>Runs the example whose class the first argument names (its static Run(); one that takes
/// arguments gets the further ones).</summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        MethodInfo run = typeof(Program).Assembly.GetType(args[0], true).GetMethod("Run");
        run.Invoke(null, run.GetParameters().Length == 0 ? null : new object[] { args.Skip(1).ToArray() });
    }
}
