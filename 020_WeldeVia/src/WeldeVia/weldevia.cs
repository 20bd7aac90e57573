/*
 * Wraps native ELSTER message objects behind a managed container. GetElsterNachrichten returns an
 * enumerable bound to this container and passes back the query status through a ref parameter.
 * MapAuftragsstatus turns numeric order states into managed message states.
 * GenerateNativeNachricht builds one of three native message kinds from a pointer held by the
 * current BOManager, then assigns it to a Topf. Both dispose paths go through ReleaseNative before
 * the base dispose runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;

/// <summary>
/// Has a fixed 12-byte sequential layout, and copying and destruction are handed to Module1 instead
/// of being done field by field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
internal struct BOString
{
	[SpecialName]
	public unsafe static void CopyConstruct(BOString* target, BOString* source)
	{
		Module1.BOString_CopyConstruct(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(BOString* target)
	{
		Module1.BOString_Destruct(target);
	}
}
namespace weldevia
{
	public class ElsterNachrichtenContainer : DorrinexConnectObject, IElsterMessageContainer, IDisposable
	{
		public ElsterNachrichtenContainer()
		{
		}

		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private void ReleaseNative()
		{
		}

		/// <summary>
		/// The enumerable is returned whatever SetQuery reports, so callers must check result
		/// before using it.
		/// </summary>
		public virtual IEnumerable<eCommunicationBase> GetElsterNachrichten(int kanzleiTopfId, string selektion, ref int result)
		{
			CommunicationBaseEnumerable communicationBaseEnumerable = new CommunicationBaseEnumerable(this);
			result = communicationBaseEnumerable.SetQuery(kanzleiTopfId, selektion);
			return communicationBaseEnumerable;
		}

		/// <summary>
		/// 16 maps to NeedsWork and 32 to InProcess. Every other value, including 0 or a negative
		/// number, becomes Acknowledged.
		/// </summary>
		public eMessageBase.ElsterMsgStatus MapAuftragsstatus(int auftragsStatus)
		{
			return auftragsStatus switch
			{
				16 => eMessageBase.ElsterMsgStatus.NeedsWork,
				32 => eMessageBase.ElsterMsgStatus.InProcess,
				_ => eMessageBase.ElsterMsgStatus.Acknowledged,
			};
		}

		/// <summary>
		/// Returns null if there is no current BOManager, if the pointer read from it is null, or
		/// if allocation yields null. An unknown type throws only after a non-null ptBase has been
		/// found.
		/// </summary>
		protected unsafe virtual TeElsterNachricht* GenerateNativeNachricht(int kanzleiTopfId, eMessageBase.ElsterNachrichtenTyp typ)
		{
			TeElsterNachricht* nachricht = null;
			BOManager* currentBOManager = Module1.GetCurrentBOManager();
			if (currentBOManager != null)
			{
				// Reads a pointer stored at a fixed byte offset inside the manager object.
				PtBase* ptBase = (PtBase*)(*(nint*)((nint)currentBOManager + (nint)76));
				if (ptBase != null)
				{
					switch (typ)
					{
					case eMessageBase.ElsterNachrichtenTyp.Sonstig:
					{
						TeSonstigeNachricht* sonstigeSpeicher = (TeSonstigeNachricht*)Module1.@new(52u);
						// The flag is set only after gts returns. If gts throws, the flag stays
						// false and the finally block frees the block with the same size it was
						// allocated with; the exception then propagates.
						bool sonstigeErzeugt = false;
						TeSonstigeNachricht* sonstigeNachricht;
						try
						{
							if (sonstigeSpeicher != null)
							{
								sonstigeNachricht = Module1.gts(sonstigeSpeicher, ptBase);
								sonstigeErzeugt = true;
							}
							else
							{
								sonstigeNachricht = null;
								sonstigeErzeugt = true;
							}
						}
						finally
						{
							if (!sonstigeErzeugt)
							{
								Module1.delete(sonstigeSpeicher, 52u);
							}
						}
						nachricht = (TeElsterNachricht*)sonstigeNachricht;
						break;
					}
					case eMessageBase.ElsterNachrichtenTyp.Fristverlaengerung:
					{
						TeFristverlaengerung* fristSpeicher = (TeFristverlaengerung*)Module1.@new(64u);
						// Uses the same allocate, construct, or free-on-throw pattern as the
						// Sonstig case, with its own block size.
						bool fristErzeugt = false;
						TeFristverlaengerung* fristverlaengerung;
						try
						{
							if (fristSpeicher != null)
							{
								fristverlaengerung = Module1.gtr(fristSpeicher, ptBase);
								fristErzeugt = true;
							}
							else
							{
								fristverlaengerung = null;
								fristErzeugt = true;
							}
						}
						finally
						{
							if (!fristErzeugt)
							{
								Module1.delete(fristSpeicher, 64u);
							}
						}
						nachricht = (TeElsterNachricht*)fristverlaengerung;
						break;
					}
					case eMessageBase.ElsterNachrichtenTyp.AnpassungVorauszahlung:
					{
						// Uses the same pattern again, sized for this message kind.
						TeAnpassungVorauszahlung* anpassungSpeicher = (TeAnpassungVorauszahlung*)Module1.@new(76u);
						bool anpassungErzeugt = false;
						TeAnpassungVorauszahlung* anpassung;
						try
						{
							if (anpassungSpeicher != null)
							{
								anpassung = Module1.gtq(anpassungSpeicher, ptBase);
								anpassungErzeugt = true;
							}
							else
							{
								anpassung = null;
								anpassungErzeugt = true;
							}
						}
						finally
						{
							if (!anpassungErzeugt)
							{
								Module1.delete(anpassungSpeicher, 76u);
							}
						}
						nachricht = (TeElsterNachricht*)anpassung;
						break;
					}
					default:
						throw new ArgumentException("Der Typ der Elsternachricht ist unbekannt.");
					}
					// The cast to uint wraps negative ids, so -1 becomes 4294967295.
					if (nachricht != null)
					{
						Module1.TeElsterNachricht_SetTopf(nachricht, (uint)kanzleiTopfId);
					}
				}
			}
			return nachricht;
		}

		/// <summary>
		/// Both branches release native state. The finally blocks make sure the base dispose runs
		/// even if that release throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeManaged();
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
					this.ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace std
{
	/// <summary>
	/// Copying and destruction are forwarded to Module1 so the exception reference is handled by
	/// native code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct exception_ptr
	{
		[SpecialName]
		public unsafe static void CopyConstruct(exception_ptr* target, exception_ptr* source)
		{
			Module1.__ExceptionPtrCopy((void*)target, (void*)source);
		}

		[SpecialName]
		public unsafe static void Destruct(exception_ptr* target)
		{
			Module1.__ExceptionPtrDestroy((void*)target);
		}
	}
}
namespace CrtImplementationDetails
{
	[Serializable]
	internal class Exception : System.Exception
	{
		protected Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public Exception(string message, System.Exception innerException) : base(message, innerException)
		{
		}

		public Exception(string message) : base(message)
		{
		}
	}
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : System.Exception
	{
		protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}
namespace weldevia
{
	/// <summary>
	/// SetAuftrag gives an implementation a native order pointer. The other three members report
	/// their outcome as int codes.
	/// </summary>
	public interface IeDorrinexNachrichtImpl
	{
		unsafe void SetAuftrag(TAuftrag* pTAuftrag);

		int LockUpdate([MarshalAs(UnmanagedType.U1)] bool bRefresh);

		int UnlockUpdate();

		int Store();
	}
}
