/*
 * Supports loading and unloading a C++ module. ModuleLoadException reports a load failure.
 * ModuleLoadExceptionHandlerException adds a second, nested exception, keeps it through
 * serialization and prints both exceptions in ToString. ModuleUninitializer is a single static
 * stack of EventHandlers: AddHandler pushes handlers under a lock, and on AppDomain DomainUnload
 * or ProcessExit every handler is invoked under the same lock, newest first.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace b
{
  [Serializable]
  internal class ModuleLoadException : Exception
  {
    public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
    {
    }
    public ModuleLoadException(string message) : base(message)
    {

    }
    protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
    /// <summary>
    /// Prefix text for a failure raised while a load failure was being handled; it ends in a
    /// newline.
    /// </summary>
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
  }
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    private Exception m_nestedException;
    /// <summary>
    /// The placeholders are {0} for the exception type, {1} for the message, {2} for the inner
    /// (primary) exception and {3} for the nested one.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

    /// <summary>
    /// Restores NestedException from the "NestedException" entry written by GetObjectData, so the
    /// two key strings must match.
    /// </summary>
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
      GC.KeepAlive(this);
    }
    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
      NestedException = nestedException;
    }
    public Exception NestedException
    {
      get
      {
        return m_nestedException;
      }
      set
      {
        m_nestedException = value;
      }
    }

    /// <summary>
    /// A missing message or exception prints as empty text, so the layout stays fixed. For example,
    /// with no nested exception the nested block is empty between its two markers.
    /// </summary>
    public override string ToString()
    {
      string primaryExceptionString = (InnerException != null) ? InnerException.ToString() : String.Empty;
      string secondExceptionString = (NestedException != null) ? NestedException.ToString() : String.Empty;
      string exceptionString = String.Format(formatString, GetType(),
          (Message != null) ? Message : String.Empty,
          (primaryExceptionString != null) ? primaryExceptionString : String.Empty,
          (secondExceptionString != null) ? secondExceptionString : String.Empty);
      GC.KeepAlive(this);
      return exceptionString;
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // Added after the base data, under the key that the serialization constructor reads back.
      info.AddValue("NestedException", NestedException, typeof(Exception));
      GC.KeepAlive(this);
    }

  }
  internal class ModuleUninitializer : Stack
  {

    internal static ModuleUninitializer _ModuleUninitializer;
    private static object @lock;

    /// <summary>
    /// Monitor.Enter with a ref flag sets flag only when the lock is actually taken, so finally
    /// exits only a lock this call holds. PrepareDelegate prepares the handler in advance so it can
    /// be called during unload.
    /// </summary>
    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(ModuleUninitializer.@lock, ref flag);
        RuntimeHelpers.PrepareDelegate(handler);
        base.Push(handler);
      }
      finally
      {
        if (flag)
        {
          Monitor.Exit(ModuleUninitializer.@lock);
        }
      }
    }

    [SecurityCritical]
    static ModuleUninitializer()
    {
      ModuleUninitializer.@lock = new object();
      ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
    }

    [SecuritySafeCritical]
    ModuleUninitializer()
    {

      // The same delegate is attached to both DomainUnload and ProcessExit, so it runs once for
      // each of those events that fires.
      EventHandler singleton = new EventHandler(SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += singleton;
      AppDomain.CurrentDomain.ProcessExit += singleton;
    }
    /// <summary>
    /// Enumerates without popping. A Stack yields the most recently pushed handler first, and all
    /// handlers stay on the stack afterwards. A handler that throws stops the remaining ones; the
    /// enumerator is disposed and the lock released in finally.
    /// </summary>
    [PrePrepareMethod]
    [SecurityCritical]

    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(ModuleUninitializer.@lock, ref flag);
        IEnumerator enumerator = base.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            ((EventHandler)enumerator.Current)(source, arguments);
          }
        }
        finally
        {
          IDisposable disposable = enumerator as IDisposable;
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
      }
      finally
      {
        if (flag)
        {
          Monitor.Exit(ModuleUninitializer.@lock);
        }
      }
    }
  }
}
