using System;

namespace weldeviaanl
{
	using ANL;

	public partial class AnlWirtschaftsjahr
	{
		/// <summary>
		/// Beginn des Wirtschaftsjahres.
		/// </summary>
		public virtual unsafe DateTime Beginn
		{
			get
			{
				DateTime beginn = m_pTAnlWj->GibBeginn();
				GC.KeepAlive(this);
				return beginn;
			}
		}

		/// <summary>
		/// Ende des Wirtschaftsjahres.
		/// </summary>
		public virtual unsafe DateTime Ende
		{
			get
			{
				DateTime ende = m_pTAnlWj->GibEnde();
				GC.KeepAlive(this);
				return ende;
			}
		}
	}
}
