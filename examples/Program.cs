using System;

/// <summary>Runs the example whose class the first argument names (its static Run()).</summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        typeof(Program).Assembly.GetType(args[0], true).GetMethod("Run").Invoke(null, null);
    }
}
