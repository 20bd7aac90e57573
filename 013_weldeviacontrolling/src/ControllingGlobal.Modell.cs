/*
 * Reads the model cost circles from the native model. Every call fetches the model anew and
 * deletes it after use, so a count and each GetModellKostkreisAt call work on separate fetches.
 */
using System.Runtime.InteropServices;

using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling;

/// <summary>
/// Second half: the model cost circles every client's controlling starts from; created by
/// weldevia's BOLibrary.GetGlobalProjectData.
/// </summary>
public partial class ControllingGlobal
{
	public bool IsAbstract
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	private void DisposeManaged()
	{
	}

	public virtual unsafe int AnzahlModellKostkreise
	{
		get
		{
			TKostProjectImp* ptr = Module1.Modell();
			int result = ptr == null ? 0 : Module1.TKostProjectImp_GetAnzahlKostkreise(ptr);
			Module1.delete(ptr);
			return result;
		}
	}

	public virtual unsafe IKostkreis GetModellKostkreisAt(int index)
	{
		TKostProjectImp* ptr = Module1.Modell();
		// With no model, or no child at index, the result is null rather than an exception.
		TBasisKostKreis* kreis = ptr == null ? null : Module1.Kind<TBasisKostKreis>(ptr, "Kostkreis", index);
		Module1.delete(ptr);
		if (kreis != null)
		{
			return new Kostkreis(kreis);
		}
		return null;
	}
}
