/*
 * Reads and writes the cash-management data of a project. Bank allocations and bank transactions
 * are addressed by calendar week together with a date, each with a matching get and set pair.
 * Kennzahlen can be set as a whole list or one at a time, with an int status. The bank connection
 * set comes from GetKontenVerwaltung.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    public interface ICashManagement
    {
        List<CashKennzahl> GetKennzahlen();
        int SetKennzahlen(List<CashKennzahl> listKennzahlen);
        int SetKennzahl(CashKennzahl kennzahl);

        ICashKontenVerwaltung GetKontenVerwaltung();

        List<CashKwBankAnteil> GetBankenAufteilung(int kalenderwoche, DateTime date);
        void SetBankAufteilung(int kalenderwoche, DateTime date, List<CashKwBankAnteil> listAnteile);

        List<CashKontoTransaktion> GetBankTransaktionen(int kalenderwoche, DateTime date);
        void SetBankTransaktionen(
            int kalenderwoche,
            DateTime date,
            List<CashKontoTransaktion> listTransaktion);

        List<KurzfristKorrektur> GetKurzfristKorrekturen();
        void SetKurzfristKorrekturen(List<KurzfristKorrektur> listKurzfristKorrektur);

        string GetProperty();
        void SetProperty(string str);
    }
}
