using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using weldevia;

namespace Dorrinex.CLI.Base;

/// <summary>A common base class providing bare minimum support for marshalling
/// to and from unmanaged code data in this project.
/// Not to be used manually.
/// </summary>
[DebuggerStepThrough]
internal abstract partial class StringConvertBase : IDisposable
{
	/// <summary>An unmanaged vector which was allocated globally
	/// for conversions.
	/// </summary>
	protected unsafe std.dj* m_vec_hglobal;

	/// <summary>An unmanaged vector which was allocated globally
	/// for conversions.
	/// </summary>
	protected unsafe std.dj* m_vec_bstr;

	[DebuggerStepThrough]
	protected StringConvertBase()
	{
		InternalInit();
	}

	[DebuggerStepThrough]
	private void DisposeManaged()
	{
		InternalCleanUp();
	}

	[DebuggerStepThrough]
	private void ReleaseNative()
	{
		InternalCleanUp();
	}

	/// <summary>Perform initial marshalling support. Not to be used manually.</summary>
	[DebuggerStepThrough]
	protected unsafe void InternalInit()
	{
		// Two 12-byte vectors are allocated and their three words zeroed, giving empty vectors; a
		// null allocation is stored as is.
		std.dj* d = (std.dj*)Module1.@new(12u);
		if (d != null)
		{
			*(int*)d = 0;
			*(int*)((byte*)d + 4) = 0;
			*(int*)((byte*)d + 8) = 0;
		}
		m_vec_hglobal = d;
		std.dj* c = (std.dj*)Module1.@new(12u);
		if (c != null)
		{
			*(int*)c = 0;
			*(int*)((byte*)c + 4) = 0;
			*(int*)((byte*)c + 8) = 0;
		}
		m_vec_bstr = c;
	}

	/// <summary>
	/// Both paths run the same cleanup, so disposing and finalizing release the same vectors.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		// Finalization is suppressed only after the cleanup has run, so the vectors are not
		// released a second time.
		GC.SuppressFinalize(this);
	}
}

/// <summary>Marshalling support for unmanaged string pointers.
/// Not to be used manually.
/// </summary>
[DebuggerStepThrough]
internal class StringConvert : StringConvertBase
{
	/// <summary>End result of marshalling operations.</summary>
	protected string m_String;

	/// <param name="s">A BSTR which will be converted
	/// into <see cref="T:System.String" />.
	/// </param>
	[DebuggerStepThrough]
	public unsafe StringConvert(ushort* s)
	{
		// The flag stays false only when the conversion throws; then the finally block disposes
		// the half-built object before the exception leaves.
		bool flag = false;
		try
		{
			// A null BSTR is rejected here, whereas the char and sbyte pointer overloads map null
			// to an empty string.
			if (s == null)
			{
				throw new Exception("You need to pass a non-null BSTR");
			}
			// The characters are read up to the first null terminator; any length prefix of the
			// BSTR is not used.
			m_String = new string((char*)s);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <param name="s">A unmanaged source string which will be converted
	/// into <see cref="T:System.String" />.
	/// </param>
	[DebuggerStepThrough]
	public StringConvert(char[] s)
	{
		bool flag = false;
		try
		{
			m_String = new string(s);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <param name="s">A unmanaged source string which will be converted
	/// into <see cref="T:System.String" />.
	/// </param>
	[DebuggerStepThrough]
	public unsafe StringConvert(PtString* s)
	{
		bool flag = false;
		try
		{
			// The native string exposes its characters as a null-terminated 8-bit buffer, decoded
			// with the default code page.
			sbyte* ptr = Module1.PtString_GetChars(s);
			m_String = new string(ptr);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <param name="s">A unmanaged source string which will be converted
	/// into <see cref="T:System.String" />.
	/// </param>
	[DebuggerStepThrough]
	public unsafe StringConvert(char* s)
	{
		bool flag = false;
		try
		{
			// A null pointer gives an empty string rather than an exception.
			if (s == null)
			{
				m_String = "";
				flag = true;
				return;
			}
			m_String = new string(s);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <param name="s">A unmanaged source string which will be converted
	/// into <see cref="T:System.String" />.
	/// </param>
	[DebuggerStepThrough]
	public unsafe StringConvert(sbyte* s)
	{
		bool flag = false;
		try
		{
			if (s == null)
			{
				m_String = "";
				flag = true;
				return;
			}
			m_String = new string(s);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <param name="s">A managed source string which will be converted
	/// to unmanaged data type(s).
	/// </param>
	[DebuggerStepThrough]
	public StringConvert(string s)
	{
		m_String = s;
		bool flag = false;
		try
		{
			// A null managed string is stored as an empty string, so the accessors below never see
			// null.
			if (m_String != null)
			{
				flag = true;
				return;
			}
			m_String = "";
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>Deliver the result of the conversion via ToString().</summary>
	[DebuggerStepThrough]
	public override string ToString()
	{
		return m_String;
	}

	/// <summary>Deliver the result of the conversion implicitly.</summary>
	[SpecialName]
	[DebuggerStepThrough]
	public static implicit operator string(StringConvert s)
	{
		return s.m_String;
	}

	/// <summary>
	/// This returns an interior reference into the managed string, valid only while the string is
	/// pinned or not moved.
	/// </summary>
	public ref char InteriorConstCharPtr => ref Module1.PtrToStringChars(m_String);

	public ref char InteriorCharPtr => ref InteriorConstCharPtr;

	/// <summary>
	/// A fresh copy on each call, so writing to it never alters the stored string.
	/// </summary>
	public char[] CharArray => m_String.ToCharArray();
}
