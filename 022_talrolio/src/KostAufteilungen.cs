/*
 * Steps through native std.fb data by index, keeping only the current position. The position
 * starts at -1, and Reset puts it back there so that the next MoveNext lands on index 0.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Fibu;
using DWTSLE;

namespace talrolio
{
public unsafe partial class KostAufteilungen : System.Collections.IEnumerator, IDisposable
{
  ~KostAufteilungen()
  {
	Dispose(false);
  }
  

	protected int m_nPos = -1;
	protected std.fb* m_pKostVerteilungen = null;

	protected KostAufteilungen()
  {
  }

  private void DisposeManaged()
  {
	ReleaseNative();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public virtual bool MoveNext()
  {
	bool flag = false;
	std.fb* onArithmeticShift = this.m_pKostVerteilungen;
	if (onArithmeticShift != null)
	{
	  std.fb* o = onArithmeticShift;
	  int nPos = this.m_nPos + 1;
	  // The element count is the int at offset 4 minus the int at offset 0, shifted right by 2.
	  // For example, 1000 and 1012 give 3, so positions 0 to 2 succeed and a fourth MoveNext
	  // returns false without moving. The unsigned compare also rejects negative positions.
	  if ((uint) nPos < (uint) ((*(int*) ((IntPtr) o + 4) - *(int*) o) >> 2))
	  {
		this.m_nPos = nPos;
		flag = true;
	  }
	}
	return flag;
  }

  public virtual void Reset()
  {
	this.m_nPos = -1;
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
	if (disposing)
	{
	  DisposeManaged();
	}
	else
	{
	  ReleaseNative();
	}
  }

  public void Dispose()
  {
	Dispose(true);
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
  }
}
}
