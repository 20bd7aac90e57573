/*
 * Holds the fields of one portal message as plain settable properties, with no native object
 * behind it. The constructor sets only the reference. Every other field keeps its default until
 * assigned, so MandantNr is 0, Empfangen is DateTime.MinValue and Id is null. Dispose has nothing
 * to release and only suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace weldevia
{
	using WeldeVia.Definitions;


	internal class PortalNachrichtDaten : IPortalNachrichtDaten
	{
		private uint _mandantNr;

		private bool _isKanzlei;

		private string _beschreibung;

		private DateTime _empfangen;

		private bool _isVerarbeitet;

		private string _typ;

		private string _notiz;

		private string _verweis;

		private string _ersteller;

		private string _bearbeiter;

		private string _datei;

		private ProjektSachgebiet _sachgebiet;

		private string _referenz;

		private Guid? _id;

		public PortalNachrichtDaten(string referenz)
		{
			_referenz = referenz;
		}

		private void _Dispose()
		{
		}

		public virtual uint MandantNr
		{
			get
			{
				return _mandantNr;
			}
			set
			{
				_mandantNr = value;
			}
		}

		public virtual bool IsKanzlei
		{
			// U1 makes the flag marshal as a single byte; the other boolean members here carry the
			// same attribute.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isKanzlei;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_isKanzlei = value;
			}
		}

		public virtual string Beschreibung
		{
			get
			{
				return _beschreibung;
			}
			set
			{
				_beschreibung = value;
			}
		}

		public virtual DateTime Empfangen
		{
			get
			{
				return _empfangen;
			}
			set
			{
				_empfangen = value;
			}
		}

		public virtual bool IsVerarbeitet
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isVerarbeitet;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_isVerarbeitet = value;
			}
		}

		/// <summary>
		/// Read-only view of the same field as Datei, so setting Datei changes this value too.
		/// </summary>
		public virtual string DateianhangFullPath
		{
			get
			{
				return _datei;
			}
		}

		public virtual string Typ
		{
			get
			{
				return _typ;
			}
			set
			{
				_typ = value;
			}
		}

		public virtual string Notiz
		{
			get
			{
				return _notiz;
			}
			set
			{
				_notiz = value;
			}
		}

		public virtual string Verweis
		{
			get
			{
				return _verweis;
			}
			set
			{
				_verweis = value;
			}
		}

		public virtual string Ersteller
		{
			get
			{
				return _ersteller;
			}
			set
			{
				_ersteller = value;
			}
		}

		public virtual string Bearbeiter
		{
			get
			{
				return _bearbeiter;
			}
			set
			{
				_bearbeiter = value;
			}
		}

		public virtual string Datei
		{
			get
			{
				return _datei;
			}
			set
			{
				_datei = value;
			}
		}

		public virtual string Referenz
		{
			get
			{
				return _referenz;
			}
			set
			{
				_referenz = value;
			}
		}

		public virtual Guid? Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public virtual ProjektSachgebiet Sachgebiet
		{
			get
			{
				return _sachgebiet;
			}
			set
			{
				_sachgebiet = value;
			}
		}

		/// <summary>
		/// Empty because the class owns no resources; a derived class can add cleanup by overriding
		/// it.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Calls the virtual Dispose(true) and then stops any finalizer run, following the standard
		/// dispose pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
