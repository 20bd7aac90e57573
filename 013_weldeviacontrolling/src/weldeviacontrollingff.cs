using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Dorrinex.CLI.Base;

using weldevia;

using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling;

public partial class ControllingProject : DorrinexConnectObject, IControllingProject
{
	/// <summary>
	/// This wrapper never takes a reference itself: the pointer starts null and no code shown here
	/// assigns it, yet it is released on dispose.
	/// </summary>
	private unsafe TKostProjectImp* m_pTProject;

	public unsafe ControllingProject()
	{
		bool flag = false;
		try
		{
			m_pTProject = null;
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

	private unsafe void ReleaseNative()
	{
		TKostProjectImp* ptr = m_pTProject;
		if (ptr != null)
		{
			// Gives back one reference on the native object; the field is then cleared so a second
			// dispose does nothing.
			Module1.TObject_Release((TObject*)ptr);
		}
		m_pTProject = null;
	}

	private void DisposeManaged()
	{
		ReleaseNative();
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// AnzahlKostkreise.</summary>
	/// <value>AnzahlKostkreise is a read-only property.</value>
	public unsafe int AnzahlKostkreise => Module1.TKostProjectImp_GetAnzahlKostkreise(m_pTProject);

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// AnzahlWJ.</summary>
	/// <value>AnzahlWJ is a read-only property.</value>
	public unsafe int AnzahlWJ => Module1.TKostProjectImp_GetAnzahlWJ(m_pTProject);

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// IsAbstract.</summary>
	/// <value>IsAbstract is a read-only property.</value>
	public bool IsAbstract
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// ProjectID.</summary>
	/// <value>ProjectID is a read-only property.</value>
	public ProjektSachgebiet ProjectID => ProjektSachgebiet.Controlling;

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// ProjektKuerzel.</summary>
	/// <value>ProjektKuerzel is a read-only property.</value>
	public string ProjektKuerzel => "Controlling";

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// ProjektName.</summary>
	/// <value>ProjektName is a read-only property.</value>
	public string ProjektName => "Controlling";

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Veranlagungsjahr.</summary>
	/// <value>Veranlagungsjahr is a read-only property.</value>
	public int Veranlagungsjahr => 0;

	/// <summary>Method: Implementation of the weldeVia Interface member
	/// GetCashManagement.</summary>
	public virtual unsafe ICashManagement GetCashManagement()
	{
		TKostProjectImp* ptr = m_pTProject;
		if (ptr != null)
		{
			return new ControllingCashManagement(ptr);
		}
		return null;
	}

	/// <summary>
	/// Unlike the plain data classes, the native pointer is released on both the dispose and the
	/// finalizer path.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			ReleaseNative();
		}
		finally
		{
			base.Dispose(false);
		}
	}
}

/// <summary>Implementation of <see cref="T:WeldeVia.Definitions.Controlling.IKostkreis" />.
/// </summary>
public partial class Kostkreis : DorrinexConnectObject, IKostkreis
{
	private unsafe TBasisKostKreis* m_pTKK;

	private unsafe TKostSpaltenCalc* m_pTCalc;

	public unsafe Kostkreis(TBasisKostKreis* pTKK)
	{
		bool flag = false;
		try
		{
			m_pTKK = pTKK;
			// One reference is taken on the native cost circle, matched by the release in
			// ReleaseNative.
			if (pTKK != null)
			{
				Module1.TObject_AddRef((TObject*)pTKK);
			}
			m_pTCalc = null;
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

	private unsafe void ReleaseNative()
	{
		// The calculation object is released before the cost circle, keeping the reverse order of
		// the references.
		if (m_pTCalc != null)
		{
			Module1.TObject_Release((TObject*)m_pTCalc);
		}
		m_pTCalc = null;
		TBasisKostKreis* ptr = m_pTKK;
		if (ptr != null)
		{
			Module1.TObject_Release((TObject*)ptr);
		}
		m_pTKK = null;
	}

	private void DisposeManaged()
	{
		ReleaseNative();
	}

	public virtual unsafe IZeilenVerwaltung GetZeilen(DateTime? wj)
	{
		// The fiscal-year argument is ignored; rows always come from the whole cost circle.
		return new ZeilenVerwaltung(m_pTKK);
	}

	public virtual unsafe IAuswertung GetAuswertung(AuswertungsTyp typ, AuswertungsDefinition definition)
	{
		Auswertung result = null;
		// Only the cost-circle report type is supported; any other type returns null.
		if (typ == AuswertungsTyp.Kostkreis)
		{
			result = new Auswertung(AuswertungsTyp.Kostkreis, definition, GetTKostKreis());
		}
		return result;
	}

	/// <summary>
	/// The pointer is returned without taking a reference, so it is valid only while this wrapper
	/// lives.
	/// </summary>
	public unsafe TBasisKostKreis* GetTBasisKostKreis()
	{
		return m_pTKK;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			ReleaseNative();
		}
		finally
		{
			base.Dispose(false);
		}
	}
}

/// <summary>Implementation of <see cref="T:WeldeVia.Definitions.Controlling.IWirtschaftsjahr" />.
/// </summary>
public class Wirtschaftsjahr : DorrinexConnectObject, IWirtschaftsjahr
{
	private int _aktuellePeriode;

	private DateTime _beginn;

	private DateTime _ende;

	private bool _isBebucht;

	private bool _planjahr;

	public Wirtschaftsjahr()
	{
		bool flag = false;
		try
		{
			// MinValue dates and period 0 mean the fiscal year has not been filled in yet.
			_aktuellePeriode = 0;
			_beginn = DateTime.MinValue;
			_ende = DateTime.MinValue;
			_isBebucht = false;
			_planjahr = false;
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

	private void DisposeManaged()
	{
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// AktuellePeriode.</summary>
	public int AktuellePeriode
	{
		get
		{
			return _aktuellePeriode;
		}
		set
		{
			_aktuellePeriode = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Beginn.</summary>
	public DateTime Beginn
	{
		get
		{
			return _beginn;
		}
		set
		{
			_beginn = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Ende.</summary>
	public DateTime Ende
	{
		get
		{
			return _ende;
		}
		set
		{
			_ende = value;
		}
	}

	/// <summary>Method: Implementation of the weldeVia Interface member
	/// IsBebucht.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsBebucht(IKostkreis kostkreis)
	{
		// The cost-circle argument is ignored; the stored flag is returned for any circle.
		return _isBebucht;
	}

	public void SetBebucht([MarshalAs(UnmanagedType.U1)] bool value)
	{
		_isBebucht = value;
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Planjahr.</summary>
	public bool Planjahr
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _planjahr;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_planjahr = value;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		base.Dispose(false);
	}
}

/// <summary>Implementation of <see cref="T:WeldeVia.Definitions.Controlling.ICashManagement" />.
/// </summary>
public partial class ControllingCashManagement : DorrinexConnectObject, ICashManagement
{
	private unsafe TKostProjectImp* m_pTProject;

	public unsafe ControllingCashManagement(TKostProjectImp* pTProject)
	{
		bool flag = false;
		try
		{
			m_pTProject = pTProject;
			// A null project is allowed and leaves the wrapper empty, so GetKontenVerwaltung then
			// returns null.
			if (pTProject == null)
			{
				flag = true;
				return;
			}
			// Takes a reference so the project outlives the wrapper that created this object.
			Module1.TObject_AddRef((TObject*)pTProject);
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

	private unsafe void ReleaseNative()
	{
		TKostProjectImp* ptr = m_pTProject;
		if (ptr != null)
		{
			Module1.TObject_Release((TObject*)ptr);
		}
		m_pTProject = null;
	}

	private void DisposeManaged()
	{
		ReleaseNative();
	}

	public virtual unsafe ICashKontenVerwaltung GetKontenVerwaltung()
	{
		TKostProjectImp* ptr = m_pTProject;
		if (ptr != null)
		{
			// The second argument is passed as null; the result is cast to a cost circle for the
			// account manager.
			return new KontenVerwaltung((TBasisKostKreis*)Module1.TKostProjectImp_GetKontenVerwaltung(ptr, (TObject*)0));
		}
		return null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			ReleaseNative();
		}
		finally
		{
			base.Dispose(false);
		}
	}
}

/// <summary>Implementation of <see cref="T:WeldeVia.Definitions.Controlling.IAlternativPlan" />.
/// </summary>
public class AlternativPlan : DorrinexConnectObject, IAlternativPlan
{
	private int _nummer;

	private string _bezeichnung;

	private string _kurzBezeichnung;

	private int _synchronisiert;

	private bool _gesperrt;

	private DateTime _datumGesperrt;

	private int _index;

	private bool _isRisikosimulation;

	private int _basisPlan;

	public AlternativPlan()
	{
		bool flag = false;
		try
		{
			// Minus one marks an unset number, sync state, index and base plan.
			_nummer = -1;
			_bezeichnung = string.Empty;
			_kurzBezeichnung = string.Empty;
			_synchronisiert = -1;
			_gesperrt = false;
			_datumGesperrt = DateTime.MinValue;
			_index = -1;
			_isRisikosimulation = false;
			_basisPlan = -1;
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

	private void DisposeManaged()
	{
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Nummer.</summary>
	public int Nummer
	{
		get
		{
			return _nummer;
		}
		set
		{
			_nummer = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Bezeichnung.</summary>
	public string Bezeichnung
	{
		get
		{
			return _bezeichnung;
		}
		set
		{
			_bezeichnung = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// KurzBezeichnung.</summary>
	public string KurzBezeichnung
	{
		get
		{
			return _kurzBezeichnung;
		}
		set
		{
			_kurzBezeichnung = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Synchronisiert.</summary>
	public int Synchronisiert
	{
		get
		{
			return _synchronisiert;
		}
		set
		{
			_synchronisiert = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Gesperrt.</summary>
	public bool Gesperrt
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _gesperrt;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_gesperrt = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// DatumGesperrt.</summary>
	public DateTime DatumGesperrt
	{
		get
		{
			return _datumGesperrt;
		}
		set
		{
			_datumGesperrt = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// Index.</summary>
	public int Index
	{
		get
		{
			return _index;
		}
		set
		{
			_index = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// IsRisikoSimulation.</summary>
	public bool IsRisikoSimulation
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _isRisikosimulation;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_isRisikosimulation = value;
		}
	}

	/// <summary>Property Method: Implementation of the weldeVia Interface member
	/// BasisPlan.</summary>
	public int BasisPlan
	{
		get
		{
			return _basisPlan;
		}
		set
		{
			_basisPlan = value;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		base.Dispose(false);
	}
}
