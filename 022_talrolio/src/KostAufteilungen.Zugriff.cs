/*
 * Gives indexed access to a native list of cost splits and destroys that list when released;
 * Current wraps the item at m_nPos in a new KostAufteilung.
 */
using System;
using System.Runtime.InteropServices;

namespace talrolio
{
public unsafe partial class KostAufteilungen
{
  public KostAufteilungen(std.fb* pKostVerteilungen)
  {
	this.m_pKostVerteilungen = pKostVerteilungen;
  }

  public virtual object Current
  {
	get
	{
	  std.fb* o = this.m_pKostVerteilungen;
	  // The bound is Last minus First shifted right by two: with a difference of 12, positions 0
	  // to 2 are valid and any other position throws.
	  if (o == null || this.m_nPos < 0 || this.m_nPos >= ((o->Last - o->First) >> 2))
	  {
		throw new InvalidOperationException();
	  }
	  return new KostAufteilung(o->Items[this.m_nPos]);
	}
  }

  private void ReleaseNative()
  {
	std.fb* o = this.m_pKostVerteilungen;
	if (o != null)
	{
	  Module1.KostVerteilungen_Destroy(o);
	}
	this.m_pKostVerteilungen = null;
  }
}
}
