/*
 * Trace listener that keeps every WriteLine message in one shared static list and drops plain
 * Write calls.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrinex.Tests
{
    /// <summary>Collects what the configured trace sources write.</summary>
    public class Aufzeichnung : TraceListener
    {
        public static readonly List<string> Zeilen = new List<string>();

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
            // Trace output can come from several threads, so the list itself serves as the lock.
            lock (Zeilen)
                Zeilen.Add(message);
        }
    }
}
