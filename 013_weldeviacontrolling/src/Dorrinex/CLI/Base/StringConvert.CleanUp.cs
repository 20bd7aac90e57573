using System.Diagnostics;

namespace Dorrinex.CLI.Base;

internal abstract partial class StringConvertBase
{
	/// <summary>Releases the two vectors InternalInit allocated. Not to be used manually.</summary>
	[DebuggerStepThrough]
	protected unsafe void InternalCleanUp()
	{
		if (m_vec_hglobal != null)
		{
			Module1.delete(m_vec_hglobal);
		}
		m_vec_hglobal = null;
		if (m_vec_bstr != null)
		{
			Module1.delete(m_vec_bstr);
		}
		m_vec_bstr = null;
	}
}
