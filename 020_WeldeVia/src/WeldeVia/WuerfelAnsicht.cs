/*
 * Represents a view on a native cube. It holds a native client reference, a cached native tool
 * object and a 156-byte native data block that stores the WJ and Abgrenzung dates and the Periode
 * number at fixed byte offsets. The constructor allocates and constructs the block, dispose
 * destructs and frees it, and property accessors read and write it through pointer arithmetic.
 * Spalten and Zeilen ask the tool obtained from GetTool and return 0 when there is none.
 * SetMandant and ReloadCurrentAnsicht drop the cached tool pointer.
 */
using System;
using WeldeVia.Helper;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;

namespace weldevia
{
	public partial class WuerfelAnsicht : DorrinexConnectObject, WeldeVia.Definitions.IWuerfelAnsicht
	{
		// Byte offsets into the native view data block
		private const int WJOffset = 0;
		/// <summary>
		/// The Abgrenzung date starts at byte 4 and takes four bytes: a short year at bytes 4 to 5,
		/// the month at byte 6 and the day at byte 7. WJ uses the same layout at bytes 0 to 3.
		/// </summary>
		private const int AbgrenzungOffset = 4;
		/// <summary>
		/// Periode is a four-byte int at bytes 152 to 155, ending exactly at UnmanagedDataSize (152
		/// + 4 = 156).
		/// </summary>
		private const int PeriodeOffset = 152;
		/// <summary>
		/// The same size is passed to both new and delete, so allocation and release agree.
		/// </summary>
		private const uint UnmanagedDataSize = 156;

		// Attributes
		protected unsafe  TWuerfelAktTool* m_pAktTool;
		/// <summary>
		/// Holds one reference from the constructor. SetMandant and dispose release it and set it
		/// to null.
		/// </summary>
		protected unsafe  TMandant* m_pMandant;
		/// <summary>
		/// Client number set through the Mandant property. It starts at 0 and is stored separately
		/// from m_pMandant.
		/// </summary>
		protected uint m_Mandant;
		protected unsafe  umanagedData* m_pUnmanagedData;
		/// <summary>
		/// Both values are written by SetDefaultKSt, and the constructor starts them at 0.
		/// </summary>
		protected int m_lKostenstelle;
		protected int m_lKostkreis;
		protected int m_lAuswertungskreis;
		// Functions
		protected unsafe void ResetTool()
		{
			// Releases the cached tool and zeroes the field; ReloadCurrentAnsicht does the same.
			TWuerfelAktTool* pAktTool  =  this.m_pAktTool;
			if (pAktTool != null)
			{
				Module1.TObject_Release((TObject*)pAktTool);
			}
			this.m_pAktTool = (TWuerfelAktTool*)0;
		}
		
		protected unsafe int GetPeriode()
		{
			// Reads the int at offset 152 directly. m_pUnmanagedData must point to the block the
			// constructor allocated and dispose has not yet freed.
			return *(int*)((byte*)this.m_pUnmanagedData + PeriodeOffset);
		}
		
		protected unsafe void SetPeriodeX(int value)
		{
			byte* pUnmanagedData = (byte*)this.m_pUnmanagedData;
			*(int*)(pUnmanagedData + PeriodeOffset) = value;
		}
		
		protected unsafe int GetSpalten()
		{
			{
				// GetTool supplies the tool pointer. When it returns null, the column count is 0.
				TWuerfelAktTool* pAktTool  =  this.GetTool();
				if (pAktTool != null)
				{
					int returnValue = Module1.TWuerfelAktTool_GetSpalten(pAktTool);
					System.GC.KeepAlive(this);
					return returnValue;
				}
			}
			System.GC.KeepAlive(this);
			return 0;
		}
		
		protected unsafe int GetZeilen()
		{
			{
				// Same pattern as GetSpalten, but asks for the row count.
				TWuerfelAktTool* pAktTool  =  this.GetTool();
				if (pAktTool != null)
				{
					int returnValue = Module1.TWuerfelAktTool_GetZeilen(pAktTool);
					System.GC.KeepAlive(this);
					return returnValue;
				}
			}
			System.GC.KeepAlive(this);
			return 0;
		}
		
		protected unsafe System.DateTime  GetAbgrenzung()
		{
			byte* pData = (byte*)this.m_pUnmanagedData + AbgrenzungOffset;
			// The year comes from the short at offset 4, and the month and day from the signed
			// bytes at offsets 6 and 7. Fields that do not form a valid date make the DateTime
			// constructor throw ArgumentOutOfRangeException.
			System.DateTime returnValue  =  new System.DateTime(*(short*)pData, *(sbyte*)(pData + 2), *(sbyte*)(pData + 3));
			System.GC.KeepAlive(this);
			return returnValue;
		}
		
		protected unsafe void SetAbgrenzung(System.DateTime value)
		{
			// Writes year, month and day into the three fields GetAbgrenzung reads. The time of
			// day is dropped, so a round trip keeps only the date.
			short year  =  ((short)value.Year);
			*(short*)((byte*)this.m_pUnmanagedData + AbgrenzungOffset) = year;
			sbyte month  =  ((sbyte)value.Month);
			*(sbyte*)((byte*)this.m_pUnmanagedData + AbgrenzungOffset + 2) = month;
			sbyte day  =  ((sbyte)value.Day);
			*(sbyte*)((byte*)this.m_pUnmanagedData + AbgrenzungOffset + 3) = day;
			System.GC.KeepAlive(this);
		}
		
		protected unsafe System.DateTime  GetWJ()
		{
			byte* pData = (byte*)this.m_pUnmanagedData + WJOffset;
			// Same layout as GetAbgrenzung, read from offset 0.
			System.DateTime returnValue  =  new System.DateTime(*(short*)pData, *(sbyte*)(pData + 2), *(sbyte*)(pData + 3));
			System.GC.KeepAlive(this);
			return returnValue;
		}
		
		protected unsafe void SetWJ(global::System.DateTime value)
		{
			short year  =  ((short)value.Year);
			*(short*)((byte*)this.m_pUnmanagedData + WJOffset) = year;
			sbyte month  =  ((sbyte)value.Month);
			*(sbyte*)((byte*)this.m_pUnmanagedData + WJOffset + 2) = month;
			sbyte day  =  ((sbyte)value.Day);
			*(sbyte*)((byte*)this.m_pUnmanagedData + WJOffset + 3) = day;
			System.GC.KeepAlive(this);
		}
		
		protected uint GetMandant()
		{
			return this.m_Mandant;
		}
		
		/// <summary>
		/// Stores the new number and drops both the client reference and the cached tool, so
		/// neither pointer from the previous client stays held. m_pMandant remains null afterwards.
		/// </summary>
		protected unsafe void SetMandant(uint value)
		{
			m_Mandant = value;
			
			TMandant* tMandant  =  m_pMandant;
			if (tMandant != null)
			{
				Module1.TObject_Release((TObject*)tMandant);
			}
			m_pMandant = (TMandant*)0;
			
			TWuerfelAktTool* pAktTool  =  this.m_pAktTool;
			if (pAktTool != null)
			{
				Module1.TObject_Release((TObject*)pAktTool);
			}
			this.m_pAktTool = (TWuerfelAktTool*)0;
		}
	
		protected uint GetAuswertungskreis()
		{
			return (uint)m_lAuswertungskreis;
		}

		/// <summary>
		/// Stores the uint as an int. Values above int.MaxValue become negative, but the cast back
		/// in GetAuswertungskreis restores them: 4294967295 is stored as -1 and read back as
		/// 4294967295.
		/// </summary>
		protected void SetAuswertungskreis(uint value)
		{
			 m_lAuswertungskreis = (int)value;
		}
	
		public unsafe WuerfelAnsicht(TMandant* pMandant)
		{
			try
			{
				m_pAktTool = null;
				m_Mandant=0;
				m_pMandant = pMandant;
				
				if (pMandant != null)
					Module1.TObject_AddRef((TObject*)pMandant);
				
				// The raw block is freed here only when ConstructUmanagedData throws; after that, dispose owns it
				// through m_pUnmanagedData.
				umanagedData* unmanagedData
					= (umanagedData*)Module1.@new(UnmanagedDataSize);
				// A null result from new leaves m_pUnmanagedData null and skips construction.
				// Otherwise the pointer returned by ConstructUmanagedData is the one stored.
				try
				{
					m_pUnmanagedData = (unmanagedData != null) ? Module1.ConstructUmanagedData(unmanagedData) : (umanagedData*)0;
				}
				catch
				{
					// Release resources already allocated
					Module1.delete(unmanagedData, UnmanagedDataSize);
					throw;
				}
				
				m_lKostenstelle = 0;
				m_lKostkreis = 0;
				m_lAuswertungskreis=0;
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// DestructUmanagedData must run on the block before delete gives back its UnmanagedDataSize bytes.
		/// </summary>
		private unsafe void WuerfelAnsicht_Dispose_Impl(global::System.Boolean bForce)
		{
			umanagedData* pUnmanagedData  =  m_pUnmanagedData;
			if (pUnmanagedData != null)
			{
				Module1.DestructUmanagedData(pUnmanagedData);
				Module1.delete(pUnmanagedData, UnmanagedDataSize);
				m_pUnmanagedData = (umanagedData*)0;
			}

			// Dispose releases the data block first, then the tool, then the client. Each field is
			// cleared, so a second dispose skips it.
			TWuerfelAktTool* pAktTool  =  this.m_pAktTool;
			if (pAktTool != null)
			{
				Module1.TObject_Release((TObject*)pAktTool);
			}
			this.m_pAktTool = (TWuerfelAktTool*)0;
			
			TMandant* pMandant  =  m_pMandant;
			if (pMandant != null)
			{
				Module1.TObject_Release((TObject*)pMandant);
			}
			m_pMandant = null;
		}
		
		private void WuerfelAnsicht_Dispose_Override(global::System.Boolean disposing)
		{
			
			WuerfelAnsicht_Dispose_Impl(disposing);
		}
		
		// Property: Periode
		public virtual global::System.Int32 Periode
		{
			get
			{
				return GetPeriode();	
			}
			
			set
			{
				SetPeriodeX(value);
			}
			
		}
		
		// Property: Spalten
		public virtual global::System.Int32 Spalten
		{
			get
			{
				return this.GetSpalten();	
			}
			
		}
		
		// Property: Zeilen
		public virtual global::System.Int32 Zeilen
		{
			get
			{
				return GetZeilen();	
			}
			
		}
		
		// Property: Abgrenzung
		public virtual global::System.DateTime Abgrenzung
		{
			get
			{
				return this.GetAbgrenzung();	
			}
			set
			{
				this.SetAbgrenzung(value);
			}
			
		}
		
		// Property: WJ
		public virtual global::System.DateTime WJ
		{
			get
			{
				return this.GetWJ();	
			}
			set
			{
				this.SetWJ(value);
			}
			
		}
		
		// Property: Mandant
		public virtual global::System.UInt32 Mandant
		{
			get
			{
				return GetMandant();	
			}
			set
			{
				SetMandant(value);
			}
			
		}
		
		// Property: Auswertungskreis
		public virtual global::System.UInt32 Auswertungskreis
		{
			get
			{
				return (uint)(this.GetAuswertungskreis());
			}
			
			set
			{
				SetAuswertungskreis(value);
			}
		}
	
		
		/// <summary>
		/// Both values are cast to int, which in an unchecked context keeps only the low 32 bits:
		/// 4294967297 becomes 1.
		/// </summary>
		public virtual void SetDefaultKSt(global::System.UInt64 kst , global::System.UInt64 kostkreis)
		{
			this.m_lKostenstelle = ((int) kst);
			this.m_lKostkreis = ((int) kostkreis);
		}
		
		public virtual global::System.Boolean IsZellenWertText(global::System.Int32 col)
		{
			// Ignores col and answers true for every column.
			return true;
		}
		
		/// <summary>
		/// Drops only the cached tool reference. The data block and the client reference stay, and
		/// Spalten and Zeilen then depend on what GetTool returns next.
		/// </summary>
		public virtual unsafe void ReloadCurrentAnsicht()
		{
			TWuerfelAktTool* pAktTool  =  m_pAktTool;
			if (pAktTool != null)
			{
				Module1.TObject_Release((TObject*)pAktTool);
			}
			m_pAktTool = (TWuerfelAktTool*)0;
		}

		/// <summary>
		/// Runs the view's own release before base.Dispose, which sits in a finally block so it
		/// still runs if a native release throws.
		/// </summary>
		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					WuerfelAnsicht_Dispose_Override(true);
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
					WuerfelAnsicht_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
