internal partial class Module1
 {
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one fixed address; _uninitialized
    /// is an int so DomainUnload can test and set it with Interlocked.Exchange, and the Reset
    /// methods below return each field to zero, false or NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress _vtablesInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int _uninitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress _nativeInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int _initialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress _perProcessInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool _isDefaultDomain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress _perAppDomainInitialized;
    /// <summary>
    /// Sized delete; RegisterFacet calls it with 8 to release a node when an exception leaves the
    /// node half built.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(
      void* p0,
      uint p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(
      void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Keeps both the exception that stopped loading and the one raised while cleaning up after it;
    /// Cleanup throws this when its own steps fail.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(
      System.Exception innerException,
      System.Exception nestedException)
    {
      throw (new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n" , innerException , nestedException));
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
      throw (new b.ModuleLoadException(errorMessage));
    }

    internal static void ThrowModuleLoadException(string errorMessage,
      System.Exception innerException)
    {
      throw (new b.ModuleLoadException(errorMessage , innerException));
    }

    /// <summary>
    /// InitializeUninitializer adds DomainUnload through here to the handlers of
    /// b.ModuleUninitializer._ModuleUninitializer.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
      b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the 16-byte native GUID in place: a 4-byte field at offset 0 reinterpreted as uint
    /// without changing its bits, 2-byte fields at offsets 4 and 6, and single bytes at offsets 8
    /// through 15, passed in that order to the Guid constructor.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Guid FromGUID(_GUID* guid)
    {
      return (new System.Guid((uint)*((int*)guid) , *((ushort*)((byte*)guid + 4)) , *((ushort*)((byte*)guid + 6)) , *((byte*)guid + 8) , *((byte*)guid + 9) , *((byte*)guid + 10) , *((byte*)guid + 11) , *((byte*)guid + 12) , *((byte*)guid + 13) , *((byte*)guid + 14) , *((byte*)guid + 15)));
    }

    /// <summary>
    /// True only when __scrt_native_dllmain_reason is above 1; values 0 and 1 give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
      int num;
      if (__scrt_native_dllmain_reason > 1u)
        num = 1;
      else
        num = 0;
      return num != 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int DoNothing(void* cookie)
    {
      System.GC.KeepAlive((object)int.MaxValue);
      return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so the startup-state test applies only to the dxj()
    /// branch: dxi() true with cjv false is enough on its own, while dxj() true with ckc false also
    /// needs the native startup state to be uninitialized.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
      int num;
      if (dxi() && !cjv || dxj() && !ckc && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
        num = 1;
      else
        num = 0;
      return num != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
      return cjt;
    }

    internal static void ResetInitialized()
    {
      _initialized = 0;
    }

    internal static void ResetUninitialized()
    {
      _uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
      _isDefaultDomain = false;
    }

    internal static void ResetPerAppDomainProgress()
    {
      _perAppDomainInitialized = b.Progress.NotStarted;
    }

    internal static void ResetPerProcessProgress()
    {
      _perProcessInitialized = b.Progress.NotStarted;
    }

    internal static void ResetVtablesProgress()
    {
      _vtablesInitialized = b.Progress.NotStarted;
    }

    internal static void ResetNativeProgress()
    {
      _nativeInitialized = b.Progress.NotStarted;
    }

    /// <summary>
    /// Storing the message before dxm means that if dxm throws, GetMessage on the same holder
    /// reports this stage rather than an earlier one.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* languageSupport)
    {
      SetMessage((qa*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
      dxm();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* languageSupport)
    {
      SetMessage((qa*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
      RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }

    [System.Security.SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
      _app_exit_callback();
    }

    /// <summary>
    /// cookie is not used and 0 is always returned; _cexit runs and the startup state goes back to
    /// uninitialized only while cjz is set, and clearing cjz makes a repeated call skip that block.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
      _exit_callback();
      cjv = false;
      if (cjz)
      {
        _cexit();
        __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
        cjz = false;
      }
      ckc = false;
      return 0;
    }

    /// <summary>
    /// The body needs _initialized nonzero, and Interlocked.Exchange lets only the caller that
    /// swaps _uninitialized from 0 to 1 go on, so it runs once until ResetUninitialized clears the
    /// flag.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    internal static void DomainUnload(object sender , System.EventArgs e)
    {
        if (_initialized != 0 && System.Threading.Interlocked.Exchange( ref _uninitialized , 1 ) == 0)
        {
            // cjw is decremented before the exit callbacks, but dyd runs after them and only when
            // this decrement brought cjw to zero; e.g. with cjw at 2 the count drops to 1 and dyd
            // is skipped.
            bool flag = System.Threading.Interlocked.Decrement(ref cjw) == 0;
            RunAppExitCallbacks();
			if (flag)
				dyd();
        }
    }

    /// <summary>
    /// Undoes the cjw increment made in InitializeLanguageSupport, in the same order as
    /// DomainUnload but with no once-only guard; any exception during it becomes a nested
    /// module-load exception carrying innerException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(b.LanguageSupport* languageSupport,
      System.Exception innerException)
    {
		try
		{
			bool flag = System.Threading.Interlocked.Decrement( ref cjw) == 0;
			RunAppExitCallbacks();
			if (flag)
				dyd();
		}
		catch (System.Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
    }

    /// <summary>
    /// The first 4 bytes of languageSupport hold a GCHandle as an int; this allocates it,
    /// SetMessage and GetMessage need it in place, and DestroyLanguageSupport frees it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* languageSupport)
    {
      AllocHandle((qa*)languageSupport);
      return languageSupport;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* languageSupport)
    {
      FreeHandle((qa*)languageSupport);
    }

    /// <summary>
    /// An exception from dya is rethrown as a module-load exception whose message is the stage
    /// message last stored in languageSupport, after Cleanup has run when cleanupNeeded is set; if
    /// Cleanup itself fails, the nested exception is thrown instead.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeLanguageSupport(b.LanguageSupport* languageSupport)
    {
      bool cleanupNeeded = false;
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        SetMessage((qa*)languageSupport, "The C++ module failed to load.\n");
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        }
        finally
        {
          // Done in the finally of an empty try inside a constrained region, so a thread abort
          // cannot split the increment from setting cleanupNeeded; cleanupNeeded is thus true
          // exactly when cjw was raised.
          System.Threading.Interlocked.Increment(ref cjw);
          cleanupNeeded = true;
        }
        dya(languageSupport);
      }
      catch (System.Exception exception)
      {
        if (cleanupNeeded)
          Cleanup(languageSupport, exception);
        ThrowModuleLoadException(GetMessage((qa*)languageSupport), exception);
      }
    }

    /// <summary>
    /// The holder's first 4 bytes are read as the GCHandle value and its target is returned as a
    /// string; AllocHandle must have run first.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetMessage(qa* messageHolder)
    {
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)messageHolder);
      return (string)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle instead of allocating a new one, so every stage
    /// message shares one handle and the holder pointer comes back unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe qa* SetMessage(qa* messageHolder, string message)
    {
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)messageHolder);
      handle.Target = message;
      return messageHolder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(qa* messageHolder)
    {
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)messageHolder);
      handle.Free();
      *(int*)messageHolder = 0;
    }

    /// <summary>
    /// The handle starts with a null target; IntPtr.ToInt32 throws OverflowException if the handle
    /// value does not fit in 32 bits.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe qa* AllocHandle(qa* messageHolder)
    {
      System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
      *(int*)messageHolder = handle.ToInt32();
      return messageHolder;
    }

    internal static unsafe void RegisterExitHandler()
    {
      _atexit_m(&dyo);
    }

    /// <summary>
    /// Prepends a node to the list headed by cko: the 8-byte node holds the previous head at offset
    /// 0 and the facet at offset 4; e.g. registering A then B leaves cko pointing to B's node,
    /// whose first field points to A's node.
    /// </summary>
    internal static unsafe void RegisterFacet(std._Facet_base* facet)
    {
      std._Fac_node* node = (std._Fac_node*)@new(8u);
      bool constructed = false;
      std._Fac_node* head;
      try
      {
        if (node != null)
        {
          *(std._Fac_node**)node = cko;
          *(std._Facet_base**)((byte*)node + 4) = facet;
          head = node;
        }
        else
          head = null;
        constructed = true;
      }
      finally
      {
        // If an exception leaves the try before constructed is set, the node is released with the
        // sized delete; cko changes only after the try completes.
        if (!constructed)
          delete((void*)node, 8u);
      }
      cko = head;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetModuleHandle()
    {
      return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming pointer value is used as a metadata token, resolved in the module of
    /// b.ThisModule, and the method's native entry point is returned as a function pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
      System.ModuleHandle module = GetModuleHandle();
      System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
      System.IntPtr functionPointer = method.GetFunctionPointer();
      return (delegate*<void*>)functionPointer.ToPointer();
    }
}
