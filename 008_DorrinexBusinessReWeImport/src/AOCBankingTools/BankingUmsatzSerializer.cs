/*
 * Reads and writes fetch files with protobuf-net: the public overloads for version 1, version 2
 * and PayPal all forward to the generic Lesen and Schreiben. Lesen returns false without throwing
 * when the file is missing and otherwise reports whether an object came out.
 */
using System;
using System.IO;
using ProtoBuf;

namespace Common.Business.Rechnungswesen.AOCBankingTools
{
    /// <summary>
    /// Liest und schreibt Abrufdateien im Protocol-Buffers-Format. Eine Datei, die kein Abruf ist,
    /// gibt eine ProtoException.
    /// </summary>
    public static class BankingUmsatzSerializer
    {
        public static bool Deserialize(string file, ref Bankkontoumsaetze umsaetze)
        {
            return Lesen(file, ref umsaetze);
        }

        public static bool Deserialize(string file, ref BankTurnovers umsaetze)
        {
            return Lesen(file, ref umsaetze);
        }

        public static void Serialize(Bankkontoumsaetze umsaetze, string file)
        {
            Schreiben(umsaetze, file);
        }

        public static void Serialize(BankTurnovers umsaetze, string file)
        {
            Schreiben(umsaetze, file);
        }

        /// <summary>
        /// ref leaves the caller's value untouched when the file does not exist, and the method
        /// returns false then.
        /// </summary>
        internal static bool Lesen<T>(string file, ref T daten)
        {
            if (!File.Exists(file))
                return false;
            using (FileStream fs = File.OpenRead(file))
            {
                try
                {
                    // Any exception other than ProtoException, such as an I/O error while reading,
                    // is wrapped into a ProtoException with the same message, so callers handle
                    // one exception type; a ProtoException passes through unchanged.
                    daten = Serializer.Deserialize<T>(fs);
                }
                catch (Exception ex) when (!(ex is ProtoException))
                {
                    throw new ProtoException(ex.Message, ex);
                }
            }
            // True only when deserialising produced a non-null object.
            return daten != null;
        }

        internal static void Schreiben<T>(T daten, string file)
        {
            // File.Create truncates an existing file, so an exception in Serialize leaves the old
            // content lost and a partial file behind.
            using (FileStream fs = File.Create(file))
            {
                Serializer.Serialize(fs, daten);
            }
        }
    }

    public static class PayPalTurnoverSerializer
    {
        public static bool Deserialize(string file, ref PayPalTurnovers umsaetze)
        {
            return BankingUmsatzSerializer.Lesen(file, ref umsaetze);
        }

        public static void Serialize(PayPalTurnovers umsaetze, string file)
        {
            BankingUmsatzSerializer.Schreiben(umsaetze, file);
        }
    }
}
