/*
 * Provides runtime support for a mixed native module: exception types that report a failed module
 * load, and a process-wide stack of cleanup handlers. ModuleLoadExceptionHandlerException carries
 * a nested exception beside the inner one and writes both into ToString and its serialized state.
 * ModuleUninitializer is a singleton built by its static constructor. It subscribes to domain
 * unload and process exit, collects handlers through AddHandler under a shared lock, and invokes
 * them when either event fires.
 */
namespace ModuleRuntime;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.Core;

[Serializable]
internal class ModuleLoadException : Exception
{
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {}

    public ModuleLoadException(string message, Exception innerException)
        : base(message, innerException)
    {}

    public ModuleLoadException(string message)
        : base(message)
    {}
}

[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    /// <summary>
    /// Composite layout used by ToString: {0} is the type, {1} the message, {2} the primary (inner)
    /// exception text and {3} the nested exception text, with start and end markers around each
    /// block.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

    /// <summary>
    /// Restores NestedException from the same "NestedException" key that GetObjectData writes, so
    /// renaming either key breaks the round trip.
    /// </summary>
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        Type typeFromHandle = typeof(Exception);
        this.NestedException = (Exception)info.GetValue("NestedException", typeFromHandle);
        GC.KeepAlive(this);
    }

    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
        : base(message, innerException)
    {
        this.NestedException = nestedException;
    }

    public Exception NestedException
    {
        get
        {
            return this.nestedException;
        }
        set
        {
            this.nestedException = value;
        }
    }

    /// <summary>
    /// Substitutes empty strings for a null inner exception, nested exception or message. An
    /// exception with only a message still yields all four sections, with blank primary and nested
    /// blocks.
    /// </summary>
    public override string ToString()
    {
        string text;
        if (this.InnerException != null)
        {
            text = this.InnerException.ToString();
        }
        else
        {
            text = string.Empty;
        }
        string text2;
        if (this.NestedException != null)
        {
            text2 = this.NestedException.ToString();
        }
        else
        {
            text2 = string.Empty;
        }
        object[] array = new object[4];
        Type type = base.GetType();
        array[0] = type;
        string message;
        if (this.Message != null)
        {
            message = this.Message;
        }
        else
        {
            message = string.Empty;
        }
        array[1] = message;
        string arg;
        if (text != null)
        {
            arg = text;
        }
        else
        {
            arg = string.Empty;
        }
        array[2] = arg;
        string arg2;
        if (text2 != null)
        {
            arg2 = text2;
        }
        else
        {
            arg2 = string.Empty;
        }
        array[3] = arg2;
        string result = string.Format(formatString, array);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Adds the nested exception to the base serialized state, typed as Exception, under the key
    /// that the deserialization constructor reads back.
    /// </summary>
    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        Type typeFromHandle = typeof(Exception);
        Exception nestedException = this.NestedException;
        info.AddValue("NestedException", nestedException, typeFromHandle);
        GC.KeepAlive(this);
    }

    private Exception nestedException;
}

/// <summary>
/// Derives from the non-generic Stack, so enumeration runs newest first: handlers pushed A then B
/// are invoked B then A.
/// </summary>
internal class ModuleUninitializer : Stack
{
    private static object @lock;

    internal static ModuleUninitializer _ModuleUninitializer;

    [SecurityCritical]
    static ModuleUninitializer()
    {
        @lock = new object();
        ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
    }

    /// <summary>
    /// Subscribes the same method to both DomainUnload and ProcessExit, so the collected handlers
    /// run from whichever of these events is raised.
    /// </summary>
    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
        EventHandler uninitializeEventHandler = new EventHandler(this.SingletonDomainUnload);
        AppDomain.CurrentDomain.DomainUnload += uninitializeEventHandler;
        AppDomain.CurrentDomain.ProcessExit += uninitializeEventHandler;
    }

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
        bool flag = false;
        // PrepareDelegate readies the handler ahead of time so it can later run inside the
        // constrained region of the unload walk. The flag records whether Monitor.Enter actually
        // took the lock, so the finally block releases it only in that case.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            Monitor.Enter(@lock, ref flag);
            RuntimeHelpers.PrepareDelegate(handler);
            this.Push(handler);
        }
        finally
        {
            if (flag)
            {
                Monitor.Exit(@lock);
            }
        }
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The lock keeps handlers from being pushed while the stack is walked. An exception
            // from one handler ends the loop and skips the rest, while finally still releases the
            // lock.
            RuntimeHelpers.PrepareConstrainedRegions();
            Monitor.Enter(@lock, ref flag);
            foreach (EventHandler eventHandler in this)
            {
                eventHandler(source, arguments);
            }
        }
        finally
        {
            if (flag)
            {
                Monitor.Exit(@lock);
            }
        }
    }
}
