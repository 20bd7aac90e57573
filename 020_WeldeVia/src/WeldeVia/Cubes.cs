/*
 * Wraps a native cube object and its data interface in a disposable managed object. The
 * constructor takes one native reference on each non-null pointer, and disposal gives each back
 * and zeroes the field. GetPositionsTyp translates the public CubeIdentType values into the native
 * identification position types.
 */
using System;
using WeldeVia.Helper;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;

namespace weldevia
{
	public partial class Cube : DorrinexConnectObject, WeldeVia.Definitions.ICube
	{
		/// <summary>
		/// Null is allowed and stays null; dispose then skips the release for this field.
		/// </summary>
		private unsafe TWuerfel* m_pTWuerfel;
		private unsafe TDataInterface* m_pTInterface;
		
		/// <summary>
		/// Each non-null native object gets TObject_AddRef on construction; Cube_Dispose_Impl balances each
		/// one with TObject_Release, so every stored pointer must have passed through here.
		/// </summary>
		public unsafe Cube(TWuerfel* pTWuerfel, TDataInterface* pTInterface)
		{
			try {
				m_pTWuerfel = pTWuerfel;
				if (pTWuerfel != null)
					Module1.TObject_AddRef((TObject*)pTWuerfel);
				m_pTInterface = pTInterface;
				if (pTInterface != null)
					Module1.TObject_AddRef((TObject*)pTInterface);

				// Keeps this wrapper reachable until the references have been taken, so its
				// finalizer cannot release the pointers while construction is still running.
				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				// Rethrows after the base cleanup so the caller still sees the original failure.
				throw;
			}
		}
		
		private unsafe void Cube_Dispose_Impl(global::System.Boolean bForce)
		{
			// Both pointers are zeroed after release so a second dispose skips TObject_Release instead of
			// releasing twice.
			TDataInterface* pTInterface = this.m_pTInterface;
			if (pTInterface != null)
			{
				Module1.TObject_Release((TObject*)pTInterface);
			}
			this.m_pTInterface = (TDataInterface*)0;
			TWuerfel* pTWuerfel = this.m_pTWuerfel;
			if (pTWuerfel != null)
			{
				Module1.TObject_Release((TObject*)pTWuerfel);
			}
			this.m_pTWuerfel = (TWuerfel*)0;
		}
		
		private void Cube_Dispose_Override(global::System.Boolean disposing)
		{
			Cube_Dispose_Impl(disposing);
		}
	
		/// <summary>
		/// Maps each of the 18 listed CubeIdentType values one to one onto a native position type,
		/// and the names do not always match: for example, CubeIdentOrt yields pideFinanzamt. Any
		/// other value, including an integer cast to the enum, throws ArgumentOutOfRangeException,
		/// so each added enum member needs its own case here.
		/// </summary>
		private TIdentifikation.PositionsTyp GetPositionsTyp(CubeIdentType cubeIdentType)
		{
			switch (cubeIdentType)
			{
				case CubeIdentType.CubeIdentOrt:
					return TIdentifikation.PositionsTyp.pideFinanzamt;
				case CubeIdentType.CubeIdentOrtTyp:
					return TIdentifikation.PositionsTyp.pideFinanzamtTyp;
				case CubeIdentType.CubeIdentLSTStkl:
					return TIdentifikation.PositionsTyp.pideLSTStkl;
				case CubeIdentType.CubeIdentVememp:
					return TIdentifikation.PositionsTyp.pideVememp;
				case CubeIdentType.CubeIdentVorjahr:
					return TIdentifikation.PositionsTyp.pideVorjahr;
				case CubeIdentType.CubeIdentTaetigAnfang:
					return TIdentifikation.PositionsTyp.pideTaetigAnfang;
				case CubeIdentType.CubeIdentTaetigEnde:
					return TIdentifikation.PositionsTyp.pideTaetigEnde;
				case CubeIdentType.CubeIdentVomAnfang:
					return TIdentifikation.PositionsTyp.pideVomAnfang;
				case CubeIdentType.CubeIdentVomEnde:
					return TIdentifikation.PositionsTyp.pideVomEnde;
				case CubeIdentType.CubeIdentBankverbindung:
					return TIdentifikation.PositionsTyp.pideBankverbindung;
				case CubeIdentType.CubeIdentSchluessel:
					return TIdentifikation.PositionsTyp.pideSchluessel;
				case CubeIdentType.CubeIdentUStPfl:
					return TIdentifikation.PositionsTyp.pideUStPfl;
				case CubeIdentType.CubeIdentKreditor:
					return TIdentifikation.PositionsTyp.pideKreditor;
				case CubeIdentType.CubeIdentProj:
					return TIdentifikation.PositionsTyp.pideProj;
				case CubeIdentType.CubeIdentKST:
					return TIdentifikation.PositionsTyp.pideKST;
				case CubeIdentType.CubeIdentNummerFG:
					return TIdentifikation.PositionsTyp.pideNummerFG;
				case CubeIdentType.CubeIdentFibuKonto:
					return TIdentifikation.PositionsTyp.pideFibuKonto;
				case CubeIdentType.CubeIdentVeranlagungsjahr:
					return TIdentifikation.PositionsTyp.pideVeranlagungsjahr;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Both branches run the cube's own release first and then base.Dispose in a finally block,
		/// so the base cleanup still happens if a native release throws.
		/// </summary>
		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Cube_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Cube_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
