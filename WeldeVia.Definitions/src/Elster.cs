/*
 * Contracts for electronic tax filing (ELSTER) messages and orders. They cover an abstract message
 * hierarchy with deadline extensions and prepayment adjustments, a transfer call for a list of
 * orders, and containers that load messages and orders. Each order reports its form, status,
 * project area and tax notices.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public abstract class eMessageBase : IDisposable
    {
        public enum ElsterMsgStatus { NeedsWork, InProcess, Acknowledged }
        public enum ElsterNachrichtenTyp { Sonstig, Fristverlaengerung, AnpassungVorauszahlung }
        public enum ElsterSteuerart { }

        /// <summary>
        /// Abstract, so every concrete message class must supply its own Dispose; eMessageBase
        /// holds no fields of its own.
        /// </summary>
        public abstract void Dispose();
    }

    public abstract class eCommunicationBase : eMessageBase { }
    public abstract class eSonstigeNachricht : eCommunicationBase { }

    public abstract class eFristverlaengerung : eCommunicationBase
    {
        public abstract List<ElsterSteuerart> Steuerarten { get; set; }
    }

    public abstract class eAnpassungVorauszahlung : eCommunicationBase
    {
        public enum AntragSteuerart { }

        public abstract List<AntragSteuerart> Antraege { get; set; }
    }

    public interface IElster
    {
        /// <summary>
        /// meldungen is passed by ref, so Uebertragung may replace the caller's list object instead
        /// of only adding to it; read the variable after the call returns.
        /// </summary>
        int Uebertragung(IList<IAuftrag> auftraege, ref IList<string> meldungen, int modus);
    }

    public interface IElsterMessageContainer
    {
        /// <summary>
        /// result is passed by ref, so the caller gets a number back beside the returned sequence.
        /// </summary>
        IEnumerable<eCommunicationBase> GetElsterNachrichten(int kanzleiTopfId, string selektion, ref int result);
    }

    public interface IAuftrag
    {
        uint AuftragForm { get; }
        Enums.AuftragStatus Status { get; set; }
        ProjektSachgebiet Projekt { get; }
        int DocId { set; }
        List<IBescheid> Bescheide { get; }
        void Refresh();
    }

    public interface IAuftragContainer
    {
        uint GetCount();
        IList<IAuftrag> GetAuftraege(IDictionary<string, string> variablen);
    }

    public interface IAuftragValidator { }

    public interface IBescheid
    {
        string Status { get; }
    }

    public interface IBescheidHandler { }

    public interface IDivaHandler
    {
        bool DarfDivaPdfAnzeigen(IMandant mandant);
    }

    public class DivaBescheid
    {
        public DivaBescheidReturnCode ReturnCode { get; set; }
    }

    public enum DivaBescheidReturnCode { RetKeineDivaBerechtigung, RetSpeicherfehler }
}
