/*
 * Static helpers let managed code drive native C++-style data: vectors, strings, GCHandle slots,
 * aligned allocation, module-callback defaults, and startup and shutdown hooks. Each vector record
 * holds three 4-byte pointers: the first element at offset 0, one past the last at 4, and the end
 * of capacity at 8. A push-back builds the element in place while last differs from the capacity
 * end; otherwise it hands off to a reallocate routine. That routine takes its size from the GrowTo
 * helpers and its memory from the Allocate helpers, which send blocks of 4096 bytes or more
 * through AllocateAligned. Strings are 24-byte records with a 16-byte inline buffer, the length at
 * +16 and the capacity at +20.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;
using Dorrinex.DorrinexIntegration;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Dorrinex.ModelSystem.Common.Core.MetaData;
using Dorrinex.ModelSystem.Core.Version;
using Dorrinex.ModelSystem.Runtime.Core;
using Dorrinex.Service.MessageGateway.LegacyClient;
using DORRINEX.BSTOOL;

internal partial class Module1
{
	/// <summary>
	/// Raises a structured exception with the given code and flags and no arguments: the argument
	/// count is 0 and the argument pointer is null.
	/// </summary>
	internal static unsafe void RaiseAtlException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, 0);
	}

	internal static void ThrowHResult(int hr)
	{
		// Only this HRESULT is routed to AfxThrowMemoryException; every other code is thrown as an
		// OLE exception carrying hr.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal static unsafe void CriticalSectionDestructor(ATL.CComCriticalSection* e)
	{
	}

	internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* e)
	{
		uint lastError;
		int result = 0;
		// A zero return from dys counts as failure, and only then is the thread's last error read.
		if ((int)dys((_RTL_CRITICAL_SECTION*)e, 0u, 0u) == 0)
		{
			lastError = GetLastError();
			// Positive Win32 error codes are folded into an HRESULT by keeping the low 16 bits and
			// setting the failure bit and Win32 facility. For example, lastError 5 gives
			// 0x80070005, while a value whose top bit is already set passes through unchanged.
			uint result2 = ((((int)lastError > 0) ? (lastError & 0xFFFFu | 0x80070000u) : lastError));
			result = (int)result2;
		}
		return result;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal static unsafe sbyte* PtStringToCharPointer(PtString* e)
	{
		return PtString_GetChars(e);
	}

	internal static unsafe void PtDateDestructor(PtDate* e)
	{
	}

	internal static unsafe void PtTimeDestructor(PtTime* e)
	{
	}

	internal static unsafe void PtDateTimeDestructor(PtDateTime* e)
	{
	}

	internal static unsafe ushort PtDateTimeLessThan(PtDateTime* e, PtDateTime* _Right)
	{
		// Returns 1 when the base-time comparison is negative, so e sorts before _Right, and 0
		// when the two are equal or e is later.
		return (ushort)((PtBaseTime_Compare((PtBaseTime*)e, (PtBaseTime*)_Right) < 0) ? 1 : 0);
	}

	internal static void OnStartPortalInfo()
	{
		// Nothing is updated when no portal-info instance exists.
		if (PortalInfoUpdate.Instance() != null)
		{
			PortalInfoUpdate.Instance().OnUpdatePortalInfo();
		}
	}

	internal static void ShutDownCLRObjects()
	{
		// The debug console is hidden only once the application factory is initialized, so an
		// early shutdown skips that step.
		if (ApplicationFactory.IsInitialized)
		{
			ApplicationFactory.Application.DebugConsoleVisible = false;
		}
		// IsShutdownStarted guards the model-system teardown here and the process kill in KillDORRINEX alike.
		if (!IsShutdownStarted())
		{
			ModelSystemInitializer.UninitializeModelSystem();
		}
	}

	internal static void KillDORRINEX()
	{
		// The process is killed only while shutdown has not started; once it has, the call returns
		// and the shutdown continues.
		if (!IsShutdownStarted())
		{
			global::System.Diagnostics.Process.GetCurrentProcess().Kill();
		}
	}

	internal static unsafe void SaveWindowPlacement(tagWINDOWPLACEMENT* pPlacement)
	{
		// A null placement writes nothing to the registry.
		if (pPlacement != null)
		{
			// CreateSubKey opens the key under the current user and creates it if it is missing.
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\DORRINEX\\MFCApp");
			byte[] array = null;
			// The struct is stored as raw bytes: its marshalled size sets the buffer length, and
			// Marshal.Copy reads that many bytes from the native pointer, so the registry value
			// mirrors the native layout byte for byte.
			int num = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagWINDOWPLACEMENT));
			array = new byte[num];
			global::System.IntPtr source = new global::System.IntPtr(pPlacement);
			global::System.Runtime.InteropServices.Marshal.Copy(source, array, 0, num);
			registryKey.SetValue("WindowPlacement", array, RegistryValueKind.Binary);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringIteratorNotEqual(std.dw* e, std.dw* _Right)
	{
		// A string iterator holds one element pointer in its first word, so inequality is a plain
		// pointer comparison.
		return (byte)((*(int*)e != *(int*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe void PortalConfigVectorPushBack(std.cz* e, PortalClientConfiguration* l)
	{
		// Offset 4 is the one-past-last pointer and offset 8 the end of capacity; while they
		// differ there is room to build in place.
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (*(int*)((byte*)e + 8) != (int)num)
		{
			// Copy-constructs the configuration at the free slot, then advances last by one
			// 216-byte element.
			PortalConfigCopyConstruct(num, l);
			*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 216;
		}
		else
		{
			// When the vector is full, the reallocate routine grows the storage and places the new
			// element at position num.
			PortalConfigVectorEmplaceReallocate(e, num, l);
		}
	}

	internal static unsafe void PortalConfigVectorDestructor(std.cz* e)
	{
		PortalConfigVectorTidy(e);
	}

	internal static unsafe void DqContainerDestructor(std.dq* e)
	{
		cnu(e);
	}

	/// <summary>
	/// Frees every GCHandle from first to last, then sets last back to first. The storage and
	/// capacity end stay, so the vector can be refilled without reallocating.
	/// </summary>
	internal static unsafe void GcHandleVectorClear(std.ct* e)
	{
		dy* ptr3;
		dy* ptr = *(dy**)((byte*)e + 4);
		dy* ptr2 = *(dy**)e;
		if ((int)ptr2 != (int)ptr)
		{
			do
			{
				GcHandleFree(ptr2);
				// Each slot is 4 bytes wide and holds one GCHandle value.
				ptr2 = (dy*)((byte*)ptr2 + 4);
			}
			while ((int)ptr2 != (int)ptr);
		}
		// Resetting last to first empties the vector; the freed slots now hold 0.
		ptr3 = (dy*)((byte*)e + 4);
		*(int*)ptr3 = *(int*)e;
	}

	internal static unsafe void GcHandleVectorPushBack(std.ct* e, dy* l)
	{
		// Same in-place-or-reallocate rule as the other push-backs, with 4-byte slots. The copy
		// allocates a fresh handle instead of sharing the source's handle.
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (*(int*)((byte*)e + 8) != (int)num)
		{
			GcHandleCopy((dy*)num, l);
			*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 4;
		}
		else
		{
			GcHandleVectorEmplaceReallocate(e, num, l);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe nint GcHandleGetTarget(dy* l)
	{
		// The int in the slot is turned back into a GCHandle, and that handle's target is
		// returned.
		global::System.IntPtr ptr = new global::System.IntPtr(*(int*)l);
		GCHandle gCHandle = (GCHandle)ptr;
		return (nint)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void GcHandleFree(dy* l)
	{
		global::System.IntPtr ptr = new global::System.IntPtr(*(int*)l);
		GCHandle gCHandle = (GCHandle)ptr;
		// Freeing the handle and then zeroing the slot marks the slot empty, so the released value
		// is not read again as a live handle.
		gCHandle.Free();
		*(int*)l = 0;
	}

	[SpecialName]
	internal static unsafe dy* GcHandleCopy(dy* rd, dy* r)
	{
		global::System.IntPtr ptr = new global::System.IntPtr(*(int*)r);
		global::System.IntPtr value;
		GCHandle gCHandle = (GCHandle)ptr;
		// Allocates a new handle to the same target, so the copy and the source each own a handle
		// that must be freed on its own.
		value = (nint)global::System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
		*(void**)rd = value.ToPointer();
		return rd;
	}

	/// <summary>
	/// End copies the last pointer at offset 4 into the caller's iterator, and Begin copies the
	/// first pointer at offset 0; both return that iterator.
	/// </summary>
	internal static unsafe std.ds* StringVectorEnd(std.dr* e, std.ds* l)
	{
		*(int*)l = *(int*)((byte*)e + 4);
		return l;
	}

	internal static unsafe std.ds* StringVectorBegin(std.dr* e, std.ds* l)
	{
		*(int*)l = *(int*)e;
		return l;
	}

	internal static unsafe void StringVectorPushBack(std.dr* e, std.cv* _Val)
	{
		StringVectorEmplaceBack(e, _Val);
	}

	internal static unsafe void StringVectorEmplaceBack(std.dr* e, std.cv* l)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (*(int*)((byte*)e + 8) != (int)num)
		{
			// The stride is 24 bytes, the size of one string record.
			StringCopyConstruct(num, l);
			*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 24;
		}
		else
		{
			StringVectorEmplaceReallocate(e, num, l);
		}
	}

	internal static unsafe void StringVectorMoveBack(std.dr* e, std.cv* l)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (*(int*)((byte*)e + 8) != (int)num)
		{
			// Builds the new element with cnq instead of a copy construct, and takes the move
			// reallocate path when the vector is full.
			cnq(num, l);
			*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 24;
		}
		else
		{
			StringVectorMoveReallocate(e, num, l);
		}
	}

	internal static unsafe void StringVectorDestructor(std.dr* e)
	{
		StringVectorTidy(e);
	}

	/// <summary>
	/// Zeroes first, last and capacity end, giving an empty vector with no storage.
	/// </summary>
	internal static unsafe std.dr* StringVectorConstruct(std.dr* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringIsEmpty(std.cv* e)
	{
		// A string is empty when its length word at +16 is zero.
		return (byte)((*(int*)((byte*)e + 16) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe sbyte* StringData(std.cv* e)
	{
		sbyte* result = (sbyte*)e;
		// A capacity at +20 of 16 or more means the characters live on the heap, with their
		// pointer at offset 0; below that they sit inline. For example, capacity 15 returns e
		// itself, while capacity 31 returns the stored pointer.
		int num = (((uint)(*(int*)((byte*)e + 20)) >= 16u) ? 1 : 0);
		if ((byte)num != 0)
		{
			result = *(sbyte**)e;
		}
		return result;
	}

	internal static unsafe void EiDestructor(std.ei* e)
	{
	}

	internal static unsafe void EjDestructor(std.ej* e)
	{
	}

	/// <summary>
	/// Frees each handle in [_First, _Last) in 4-byte steps; an empty range does nothing, and the
	/// vector's own pointers are left as they are.
	/// </summary>
	internal static unsafe void GcHandleRangeDestroy(std.ct* e, dy* _First, dy* _Last)
	{
		dy* ptr = _First;
		if ((int)_First != (int)_Last)
		{
			do
			{
				GcHandleFree(ptr);
				ptr = (dy*)((byte*)ptr + 4);
			}
			while ((int)ptr != (int)_Last);
		}
	}

	internal static unsafe void ElBufferDestructor(std.el._Bxty* e)
	{
	}

	internal static unsafe void EmBufferDestructor(std.em._Bxty* e)
	{
	}

	/// <summary>
	/// Capacity 15 and a zero first byte mark the inline buffer as in use and hold an empty,
	/// terminated string, matching the threshold of 16 that StringData tests.
	/// </summary>
	internal static unsafe void StringTidyInit(std.cv* e)
	{
		*(int*)((byte*)e + 16) = 0;
		*(int*)((byte*)e + 20) = 15;
		*(sbyte*)e = 0;
	}

	/// <summary>
	/// A fixed limit of 0x7FFFFFFF; e is not read.
	/// </summary>
	internal static unsafe uint StringMaxSize(std.cv* e)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Each iterator constructor stores only the element pointer, in the iterator's first word.
	/// </summary>
	internal static unsafe std.du* MessageDescriptionIteratorConstruct(std.du* e, DorrinexMessageDescription* _Parg, std._Container_base0* _Pvector)
	{
		*(DorrinexMessageDescription**)e = _Parg;
		return e;
	}

	internal static unsafe std.dv* PortalConfigIteratorConstruct(std.dv* e, PortalClientConfiguration* _Parg, std._Container_base0* _Pvector)
	{
		*(PortalClientConfiguration**)e = _Parg;
		return e;
	}

	internal static unsafe std.dw* StringIteratorConstruct(std.dw* e, std.cv* _Parg, std._Container_base0* _Pvector)
	{
		*(std.cv**)e = _Parg;
		return e;
	}

	internal static unsafe void PortalConfigRangeDestroy(std.cz* e, PortalClientConfiguration* _First, PortalClientConfiguration* _Last)
	{
		PortalClientConfiguration* ptr = _First;
		if ((int)_First != (int)_Last)
		{
			do
			{
				PortalConfigDestructor(ptr);
				ptr = (PortalClientConfiguration*)((byte*)ptr + 216);
			}
			while ((int)ptr != (int)_Last);
		}
	}

	/// <summary>
	/// A fixed limit of 0x7FFFFFFE; e is not read.
	/// </summary>
	internal static unsafe uint CuMaxSize(std.cu* e)
	{
		return 2147483646u;
	}

	internal static unsafe char* AllocateChars(std.es* e, uint _Count)
	{
		// Each char takes two bytes. Counts above 0x7FFFFFFF would overflow the doubling, so the
		// size is pinned to uint.MaxValue. Example: 100 chars is 200 bytes and goes to @new; 3000
		// chars is 6000 bytes and goes through AllocateAligned.
		uint num = _Count * 2;
		if (2147483647u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			// Requests under 4096 bytes use @new directly, and a zero byte count returns null.
			return (num != 0) ? (char*)@new(num) : null;
		}
		return (char*)AllocateAligned(num);
	}

	internal static unsafe uint PortalConfigVectorGrowTo(std.cz* e, uint _Newsize)
	{
		// Capacity in elements is (capacity end − first) / 216, and growth is by half again.
		// Example: capacity 10 with request 11 gives 15, and with request 20 gives 20. If growing
		// would pass the element limit, the requested size is returned.
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 216);
		uint num2 = (num >> 1) + num;
		if (num > 19884107u - (num >> 1))
		{
			return _Newsize;
		}
		return (num2 < _Newsize) ? _Newsize : num2;
	}

	internal static unsafe PortalClientConfiguration* AllocatePortalConfigs(std.en* e, uint _Count)
	{
		// Counts above 19884107 would overflow the 216-byte product, so the size is set to
		// uint.MaxValue.
		uint num = _Count * 216;
		if (19884107u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (num != 0) ? (PortalClientConfiguration*)@new(num) : null;
		}
		return (PortalClientConfiguration*)AllocateAligned(num);
	}

	internal static unsafe uint GcHandleVectorGrowTo(std.ct* e, uint _Newsize)
	{
		// Shifting right by 2 divides the byte span by the 4-byte slot size; growth and limit
		// follow the same 1.5× rule.
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) >> 2);
		uint num2 = (num >> 1) + num;
		if (num > 1073741823u - (num >> 1))
		{
			return _Newsize;
		}
		return (num2 < _Newsize) ? _Newsize : num2;
	}

	internal static unsafe dy* AllocateGcHandles(std.er* e, uint _Count)
	{
		// Shifting left by 2 gives bytes for 4-byte slots; counts above 0x3FFFFFFF are pinned to
		// uint.MaxValue.
		uint num = _Count << 2;
		if (1073741823u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (num != 0) ? (dy*)@new(num) : null;
		}
		return (dy*)AllocateAligned(num);
	}

	internal static unsafe uint StringVectorGrowTo(std.dr* e, uint _Newsize)
	{
		// Same 1.5× growth over 24-byte string records.
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 24);
		uint num2 = (num >> 1) + num;
		if (num > 178956970u - (num >> 1))
		{
			return _Newsize;
		}
		return (num2 < _Newsize) ? _Newsize : num2;
	}

	internal static unsafe std.cv* AllocateStrings(std.eo* e, uint _Count)
	{
		// Counts above 178956970 would overflow the 24-byte product, so the size is pinned to
		// uint.MaxValue.
		uint num = _Count * 24;
		if (178956970u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (num != 0) ? (std.cv*)@new(num) : null;
		}
		return (std.cv*)AllocateAligned(num);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.cv* e, sbyte* _Ptr)
	{
		// Walks _Ptr to its terminating zero to get its length, so _Ptr must be terminated; an
		// empty C string gives length 0.
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((byte*)ptr + 1);
			}
			while (*ptr != 0);
		}
		int length = (int)((nint)ptr - (nint)_Ptr);
		sbyte* data = (sbyte*)e;
		// The data pointer follows the same capacity-16 rule as StringData.
		if ((uint)(*(int*)((byte*)e + 20)) >= 16u)
		{
			data = *(sbyte**)e;
		}
		uint size = (uint)(*(int*)((byte*)e + 16));
		// A length mismatch decides at once; only strings of equal length are compared byte by
		// byte.
		if ((int)size != length)
		{
			return false;
		}
		for (uint index = 0; index < size; index++)
		{
			if (*((byte*)data + index) != *((byte*)_Ptr + index))
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe void* AllocateAligned(uint _Bytes)
	{
		// Adds 35 bytes of slack: 31 to reach a 32-byte boundary and 4 to store the raw address.
		// If the addition wraps, the request saturates to uint.MaxValue.
		uint num = _Bytes + 35;
		uint num2 = ((num > _Bytes) ? num : uint.MaxValue);
		num = num2;
		uint num3 = (uint)@new(num);
		if (num3 != 0)
		{
			// Rounds up to a multiple of 32 and stores the raw block address in the 4 bytes just
			// below the result, which always lie inside the block. Example: raw 0x1004 plus 35 is
			// 0x1027, masked to 0x1020, and 0x1004 is stored at 0x101C.
			void* result = (void*)((num3 + 35) & 0xFFFFFFE0u);
			*(int*)((byte*)result - 4) = (int)num3;
			return result;
		}
		// A null block from @new ends in _invalid_parameter_noinfo_noreturn.
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.cv* e, std.cv* _Right)
	{
		// Each operand picks inline or heap storage by the capacity-16 rule; the lengths at +16
		// are compared before any bytes.
		sbyte* other = (sbyte*)_Right;
		if ((uint)(*(int*)((byte*)_Right + 20)) >= 16u)
		{
			other = *(sbyte**)_Right;
		}
		sbyte* data = (sbyte*)e;
		if ((uint)(*(int*)((byte*)e + 20)) >= 16u)
		{
			data = *(sbyte**)e;
		}
		uint size = (uint)(*(int*)((byte*)e + 16));
		if ((int)size != *(int*)((byte*)_Right + 16))
		{
			return false;
		}
		for (uint index = 0; index < size; index++)
		{
			if (*((byte*)data + index) != *((byte*)other + index))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Frees every handle from first to last of the record at e, without resetting its pointers.
	/// </summary>
	internal static unsafe void GcHandleVectorDestroyElements(std.fe* e)
	{
		dy* ptr = *(dy**)((byte*)e + 4);
		dy* ptr2 = *(dy**)e;
		if ((int)ptr2 != (int)ptr)
		{
			do
			{
				GcHandleFree(ptr2);
				ptr2 = (dy*)((byte*)ptr2 + 4);
			}
			while ((int)ptr2 != (int)ptr);
		}
	}

	/// <summary>
	/// Destructs each 216-byte configuration from first to last, without resetting the record's
	/// pointers.
	/// </summary>
	internal static unsafe void PortalConfigDestroyElements(std.fd* e)
	{
		PortalClientConfiguration* ptr = *(PortalClientConfiguration**)((byte*)e + 4);
		PortalClientConfiguration* ptr2 = *(PortalClientConfiguration**)e;
		if ((int)ptr2 != (int)ptr)
		{
			do
			{
				PortalConfigDestructor(ptr2);
				ptr2 = (PortalClientConfiguration*)((byte*)ptr2 + 216);
			}
			while ((int)ptr2 != (int)ptr);
		}
	}

	internal static unsafe void DeleteBlock(void* p)
	{
		delete(p);
	}

	internal static unsafe PtBase* GetTransactionResource(PtObject* e)
	{
		// The transaction resource handle sits 16 bytes into the object, and its base pointer is
		// returned.
		return PtTransactionResourceHandle_GetBase((PtTransactionResourceHandle*)((byte*)e + 16));
	}

	internal static unsafe int ModulDllReleaseExchangeHandler(TModulDll* e, TExchangeHandler** pHandler)
	{
		TExchangeHandler* ptr;
		// A non-null handler is destructed and freed as a 200-byte block. The caller's pointer is
		// zeroed either way, so a second call finds null and only zeroes it again.
		uint num = (uint)(*(int*)pHandler);
		if (num != 0)
		{
			ptr = (TExchangeHandler*)num;
			ExchangeHandlerDestructor(ptr);
			delete(ptr, 200u);
		}
		*(int*)pHandler = 0;
		return 0;
	}

	internal static unsafe int ModulDllDefaultResult(TModulDll* e)
	{
		return 0;
	}

	internal static unsafe int ModulDllDefaultStatus(TModulDll* e)
	{
		return 0;
	}

	internal static unsafe int NetModuleDefaultResult(Dorrinex.NETModuleDll* e)
	{
		return 0;
	}

	internal static unsafe int NetModuleOnCommand(Dorrinex.NETModuleDll* e, Mandant* pMandant, CNMDIFrameWnd* __unnamed001, uint __unnamed002)
	{
		// Returns -1 whatever the arguments, as NetModuleOnUpdateCommandUI also does.
		return -1;
	}

	internal static unsafe int NetModuleOnUpdateCommandUI(Dorrinex.NETModuleDll* e, Mandant* pMandant, CNMDIFrameWnd* __unnamed001, uint __unnamed002, CCmdUI* __unnamed003)
	{
		return -1;
	}

	internal static unsafe int NetModuleOnMandant(Dorrinex.NETModuleDll* e, Mandant* pMandant)
	{
		return 0;
	}

	internal static unsafe void NetModuleFillPageInfo(Dorrinex.NETModuleDll* e, CNOnePageInfo* rPage, CNDblRec* rRec)
	{
	}

	internal static unsafe void VersionInfoDestructor(TVersionInfo* e)
	{
		eag((ATL.dk*)e);
	}

	internal static unsafe int NetModuleGetProject(Dorrinex.NETModuleDll* e, Mandant* pMandant, MandantenProjekt** __unnamed001, MandantenProjektVj** __unnamed002)
	{
		return NETModuleDll_GetProject(e, pMandant, __unnamed001, __unnamed002);
	}

	internal static unsafe int NetModuleIsMandantChanged(Dorrinex.NETModuleDll* e, Mandant* pOldMandant, int* isChanged)
	{
		*isChanged = *(int*)((byte*)e + 252);
		return 0;
	}

	internal static unsafe int NetModuleOnOpenProject(Dorrinex.NETModuleDll* e, Mandant* pMandant, CNMDIFrameWnd* __unnamed001, MandantenProjektIndex* __unnamed002)
	{
		// The word at +252 is the same flag that NetModuleIsMandantChanged reports; NETModuleDll_OpenProject runs only
		// while it is zero.
		if (*(int*)((byte*)e + 252) == 0)
		{
			NETModuleDll_OpenProject(e, pMandant, __unnamed002, 0);
		}
		return 0;
	}

	internal static unsafe int NetModuleIsModelMissing(Dorrinex.NETModuleDll* e, MandantenProjektVj* pMandProjVjToCheck, MandantenProjektVj* pMandProjVjCurrentProject)
	{
		// Either pointer being null gives 0.
		if (pMandProjVjToCheck != null && pMandProjVjCurrentProject != null)
		{
			// If crl rejects the current project, the answer is 0 without checking the other one.
			if (!crl(e, pMandProjVjCurrentProject))
			{
				return 0;
			}
			// Gives 1 only when crl accepts the checked project and no model metadata matches its
			// project number and year. The project number comes from the text at +116 via atoi,
			// and the year from the string at +124 read as an int.
			int num = ((crl(e, pMandProjVjToCheck) && !ModelExistsForProjectYear(atoi(PtString_GetChars((PtString*)((byte*)pMandProjVjToCheck + 116))), PtString_ToInt((PtString*)((byte*)pMandProjVjToCheck + 124)))) ? 1 : 0);
			return num;
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProjectCommand(int prj, string commandId)
	{
		bool result = false;
		// The cases are offset by one: case 0 is prj 1, case 1 prj 2, case 8 prj 9, case 14 prj 15
		// and case 15 prj 16, and any other prj returns false. Example: prj 2 with "1024" is true,
		// prj 2 with "1094" is false, and "1094" is true for prj 1 and prj 15.
		switch (prj - 1)
		{
		case 14:
			if (commandId == "2225" || commandId == "2221" || commandId == "2222" || commandId == "2223" || commandId == "2228" || commandId == "1094" || commandId == "1095" || commandId == "1096" || commandId == "1097" || commandId == "1098" || commandId == "1100" || commandId == "1114" || commandId == "1115")
			{
				result = true;
			}
			break;
		case 0:
			if (commandId == "56030" || commandId == "14018" || commandId == "14019" || commandId == "14020" || commandId == "14021" || commandId == "14022" || commandId == "14023" || commandId == "14024" || commandId == "14025" || commandId == "14026" || commandId == "14027" || commandId == "56050" || commandId == "56060" || commandId == "56070" || commandId == "1061" || commandId == "1086" || commandId == "1087" || commandId == "1092" || commandId == "1093" || commandId == "1094")
			{
				result = true;
			}
			break;
		case 1:
			if (commandId == "1035" || commandId == "1047" || commandId == "1025" || commandId == "1024")
			{
				result = true;
			}
			break;
		case 8:
			if (commandId == "1077" || commandId == "15305" || commandId == "15306" || commandId == "1076")
			{
				result = true;
			}
			break;
		case 15:
			if (commandId == "1022" || commandId == "1021")
			{
				result = true;
			}
			break;
		}
		return result;
	}

	internal static unsafe int NetModuleOnMandantNumberChange(Dorrinex.NETModuleDll* e, PtObjectSet* __unnamed000, Mandant* __unnamed001, uint ulNewMandNr, int bCheckOnly)
	{
		return 0;
	}

	internal static unsafe CObject* NetModuleGetGuiObject(Dorrinex.NETModuleDll* e, PtString* url, PtString* typ, CWnd* pParent)
	{
		return GetApplicationGUIObjects(url, typ, pParent);
	}

	internal static unsafe int NetModuleHandleAppMessage(Dorrinex.NETModuleDll* e, TAppMessage* pAppMessage)
	{
		// A message takes the tax path only when its words at +4 and +0 match the module's words
		// at +248 and +240 and IsSteutoolHandledNewTaxMessage accepts it.
		if (pAppMessage != null && *(int*)((byte*)pAppMessage + 4) == *(int*)((byte*)e + 248) && *(int*)pAppMessage == *(int*)((byte*)e + 240) && IsSteutoolHandledNewTaxMessage(pAppMessage))
		{
			int num2 = *(int*)((byte*)e + 220);
			// With a zero value at +220, even a matching message falls through to the base module
			// handler.
			if (num2 != 0)
			{
				return SteutoolHandleNewTaxMessage(pAppMessage, (uint)num2);
			}
		}
		return ModulDllHandleAppMessage((TModulDll*)e, pAppMessage);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ModelExistsForProjectYear(int project, int year)
	{
		int num = project;
		// The project number is mapped to a module name, which is matched against every model
		// metadata entry by name and year; the first match returns true.
		string text = Modules.NumberToName(Modules.IntToNumber(num));
		global::System.Collections.Generic.IEnumerator<IKnownModelTypeMetaData> enumerator = ModelSystemServiceLocator.Instance.AllModelMetaData.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				IKnownModelTypeMetaData current = enumerator.Current;
				if (current.Name == text && current.Year == year)
				{
					return true;
				}
			}
		}
		finally
		{
			// The finally block disposes the enumerator on the early true return as well.
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		return false;
	}

	internal static unsafe void ModuleInfoVectorPushBack(std.jb* e, TZMISApplication.TModuleInfo* l)
	{
		// The same push-back rule applied to 56-byte module info elements.
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (*(int*)((byte*)e + 8) != (int)num)
		{
			ModuleInfoCopyConstruct(num, l);
			*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 56;
		}
		else
		{
			ModuleInfoVectorEmplaceReallocate(e, num, l);
		}
	}

	internal static unsafe void ModuleInfoVectorDestructor(std.jb* e)
	{
		ModuleInfoVectorTidy(e);
	}

	internal static unsafe void IntVectorDestructor(std.ja* e)
	{
		IntVectorTidy(e);
	}

	internal static unsafe void ModuleInfoRangeDestroy(std.jb* e, TZMISApplication.TModuleInfo* _First, TZMISApplication.TModuleInfo* _Last)
	{
		DestroyModuleInfos(_First, _Last, (std.je*)e);
	}

	internal static unsafe std.jd* IntIteratorConstruct(std.jd* e, int* _Parg, std._Container_base0* _Pvector)
	{
		*(int**)e = _Parg;
		return e;
	}

	/// <summary>
	/// Ints need no destruction, so the range is left as it is.
	/// </summary>
	internal static unsafe void IntRangeDestroy(std.ja* e, int* _First, int* _Last)
	{
	}

	internal static unsafe uint ModuleInfoVectorGrowTo(std.jb* e, uint _Newsize)
	{
		// Same 1.5× growth over 56-byte module info elements, with the limit at 76695844.
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 56);
		uint num2 = (num >> 1) + num;
		if (num > 76695844u - (num >> 1))
		{
			return _Newsize;
		}
		return (num2 < _Newsize) ? _Newsize : num2;
	}

	internal static unsafe TZMISApplication.TModuleInfo* AllocateModuleInfos(std.je* e, uint _Count)
	{
		// Counts above 76695844 would overflow the 56-byte product, so the size is pinned to
		// uint.MaxValue.
		uint num = _Count * 56;
		if (76695844u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (num != 0) ? (TZMISApplication.TModuleInfo*)@new(num) : null;
		}
		return (TZMISApplication.TModuleInfo*)AllocateAligned(num);
	}

	internal static unsafe uint IntVectorGrowTo(std.ja* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) >> 2);
		uint num2 = (num >> 1) + num;
		if (num > 1073741823u - (num >> 1))
		{
			return _Newsize;
		}
		return (num2 < _Newsize) ? _Newsize : num2;
	}

	internal static unsafe void IntVectorMoveRange(std.ja* e, int* _First, int* _Last, int* _Dest)
	{
		IntMoveRange(_First, _Last, _Dest, (std.jf*)e);
	}

	internal static unsafe int* AllocateInts(std.jf* e, uint _Count)
	{
		uint num = _Count << 2;
		if (1073741823u < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (num != 0) ? (int*)@new(num) : null;
		}
		return (int*)AllocateAligned(num);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntVectorBuy(std.ja* e, uint _Newcapacity)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		// The pointers are cleared first, so a zero capacity leaves a valid empty vector and
		// returns false.
		if (_Newcapacity == 0)
		{
			return false;
		}
		// Capacities above 0x3FFFFFFF would overflow the 4-byte product and are rejected through
		// ThrowVectorTooLong.
		if (_Newcapacity > 1073741823)
		{
			ThrowVectorTooLong();
		}
		// First and last both start at the new block, and capacity end is the block plus capacity
		// × 4; for example, capacity 3 gives ptr + 12.
		int* ptr = AllocateInts((std.jf*)e, _Newcapacity);
		*(int**)e = ptr;
		*(int**)((byte*)e + 4) = ptr;
		*(int*)((byte*)e + 8) = (int)((int)_Newcapacity * 4 + (nint)ptr);
		return true;
	}

	internal static unsafe int* IntMoveRange(int* _First, int* _Last, int* _Dest, std.jf* _Al)
	{
		// Copies the byte span of the range with memmove, which allows source and destination to
		// overlap, and returns the address one past the last int written.
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, num);
		return (int*)((int)num + (nint)_Dest);
	}

	internal static unsafe int* IntCopyRange(int* _First, int* _Last, int* _Dest, std.jf* _Al)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, num);
		return (int*)((int)num + (nint)_Dest);
	}

	internal static unsafe void ModuleInfoTidyGuardDestructor(std.jg* e)
	{
		// The guard's three words are first, last and the allocator record, and they are passed on
		// to DestroyModuleInfos.
		DestroyModuleInfos(*(TZMISApplication.TModuleInfo**)e, *(TZMISApplication.TModuleInfo**)((byte*)e + 4), *(std.je**)((byte*)e + 8));
	}

	internal static unsafe int* IntCopy(int* _First, int* _Last, int* _Dest)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, num);
		return (int*)((int)num + (nint)_Dest);
	}

	/// <summary>
	/// Takes over the three pointers of _Right and zeroes them, leaving _Right empty so that only e
	/// owns the storage.
	/// </summary>
	internal static unsafe std.ja* IntVectorMoveConstruct(std.ja* e, std.ja* _Right)
	{
		*(int*)e = *(int*)_Right;
		*(int*)((byte*)e + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)e + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*((int*)_Right + 1) = 0;
		*((int*)_Right + 2) = 0;
		return e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVersionFlagged(VersionInfo versionInfo)
	{
		// True when bit 0x1 or bit 0x10 of Attributes is set.
		int num = ((((int)versionInfo.Attributes & 1) != 0 || ((int)versionInfo.Attributes & 0x10) != 0) ? 1 : 0);
		return (byte)num != 0;
	}

	internal static void OnGetNotificationInfo()
	{
		if (NotificationInfo.Instance() != null)
		{
			NotificationInfo.Instance().OnUpdateNotificationInfo();
		}
	}

	internal static unsafe void CObjectDestructor(CObject* e)
	{
	}

	internal static unsafe void DeleteObject(void* p)
	{
		delete(p);
	}

	internal static unsafe CWinApp* AfxGetApp()
	{
		// The application pointer is the word at offset 4 of the module state.
		return *(CWinApp**)((byte*)AfxGetModuleState() + 4);
	}

	internal static unsafe CWnd* GetActiveCWnd()
	{
		return CWnd_FromHandle(GetActiveWindow());
	}

	internal static unsafe void DeleteInstance(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// The helper keeps the object pointer in its first word, and ForgetHelperDestructor later
	/// hands it to ForgetObject.
	/// </summary>
	internal static unsafe ForgetHelper* ForgetHelperConstruct(ForgetHelper* e, TObject* p)
	{
		*(TObject**)e = p;
		return e;
	}

	internal static unsafe void ForgetHelperDestructor(ForgetHelper* e)
	{
		// Only a non-null object is passed to ForgetObject when the helper ends.
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			ForgetObject(num);
		}
	}

	/// <summary>
	/// Zeroes eleven words and the byte at offset 44. The container at +48 has both its words
	/// cleared before cxf supplies its first word.
	/// </summary>
	internal static unsafe TsenitDocumentInfo* TsenitDocumentInfoConstruct(TsenitDocumentInfo* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		*(int*)((byte*)e + 12) = 0;
		*(int*)((byte*)e + 16) = 0;
		*(int*)((byte*)e + 20) = 0;
		*(int*)((byte*)e + 24) = 0;
		*(int*)((byte*)e + 28) = 0;
		*(int*)((byte*)e + 32) = 0;
		*(int*)((byte*)e + 36) = 0;
		*(int*)((byte*)e + 40) = 0;
		*(sbyte*)((byte*)e + 44) = 0;
		std.dn* ptr = (std.dn*)((byte*)e + 48);
		*(int*)ptr = 0;
		*((int*)ptr + 1) = 0;
		*(int*)ptr = cxf((std.ep*)ptr);
		return e;
	}

	internal static unsafe void RegisterAppWindowMessage()
	{
		// RegisterWindowMessageA returns the same message ID for the same name to every caller in
		// the session, so windows can compare incoming messages against AppWindowMessage.
		AppWindowMessage = RegisterWindowMessageA(AppWindowMessageName);
	}

	internal static unsafe void RegisterExitHandler()
	{
		// Puts DestroyNativeGlobals on the managed atexit list, so it runs when the process exits.
		_atexit_m(&DestroyNativeGlobals);
	}
}
