/*
 * Presents one report line of a native analyzer as an asset position. The base AuswPosition is
 * built with an AnlAuswertungEbene of kind POSART_WG and additional id 0, and the properties read
 * fields of the report line held by the base. AbschreibungsArt translates the native code through
 * a fixed table. AnschaffungsDatum builds a DateTime from separate year, month and day fields.
 * AfASatz is computed on the native side by AnlNative.GetAfASatz.
 */
using System;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviaanl
{
    public unsafe class AuswPositionWirtschaftsgut : AuswPosition,
                                                     IAuswPositionWirtschaftsgut
    {
        public AuswPositionWirtschaftsgut(ANL.TAnlWeldeViaRepAnalyzer* pRepAnalyzer, ANL.TAnlWeldeViaReportLine* pReportLine)
            : base(pRepAnalyzer, pReportLine, new AnlAuswertungEbene(PositionsArt.POSART_WG, 0))
        {
            try
            {
                // Copies the additional number from the passed line into the line held through
                // m_pReportLine. If this throws, the base object is disposed and the exception is
                // rethrown.
                m_pReportLine->lZNummer = pReportLine->lZNummer;
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeManaged()
        {
            Class_Destructor();
        }

        private void Class_Destructor()
        {
        }

        public virtual UInt64 ZusatzNummer
        {
            get
            {
                // Casting to UInt32 first zero-extends instead of sign-extending, so a stored
                // 32-bit -1 reads as 4294967295 rather than 18446744073709551615.
                return (UInt64)(UInt32)m_pReportLine->lZNummer;
            }
        }

        public virtual AfAArt AbschreibungsArt
        {
            get
            {
                // The table is not ordered by result: for example, native 2 gives AfAArt 3 and
                // native 8 gives AfAArt 2. Codes without a case, such as 6, 7 or 20, fall to the
                // default and give AfAArt 0, the same as native 0, so afterwards they cannot be
                // told apart from it.
                switch (m_pReportLine->lAfAArt)
                {
                    case 0:
                        return (AfAArt)0;
                    case 1:
                        return (AfAArt)1;
                    case 2:
                        return (AfAArt)3;
                    case 3:
                        return (AfAArt)4;
                    case 4:
                        return (AfAArt)5;
                    case 5:
                        return (AfAArt)6;
                    case 8:
                        return (AfAArt)2;
                    case 9:
                        return (AfAArt)16;
                    case 10:
                        return (AfAArt)17;
                    case 11:
                        return (AfAArt)18;
                    case 12:
                        return (AfAArt)19;
                    case 13:
                        return (AfAArt)21;
                    case 14:
                        return (AfAArt)22;
                    case 15:
                        return (AfAArt)27;
                    case 16:
                        return (AfAArt)25;
                    case 17:
                        return (AfAArt)28;
                    case 18:
                        return (AfAArt)29;
                    case 19:
                        return (AfAArt)30;
                    case 262:
                        return (AfAArt)7;
                    case 263:
                        return (AfAArt)11;
                    case 268:
                        return (AfAArt)20;
                    case 270:
                        return (AfAArt)23;
                    case 272:
                        return (AfAArt)26;
                    case 518:
                        return (AfAArt)8;
                    case 519:
                        return (AfAArt)12;
                    case 526:
                        return (AfAArt)24;
                    case 774:
                        return (AfAArt)9;
                    case 775:
                        return (AfAArt)13;
                    case 1030:
                        return (AfAArt)10;
                    case 1031:
                        return (AfAArt)14;
                    case 1287:
                        return (AfAArt)15;

                    default:
                        return (AfAArt)0;
                }
            }
        }

        public virtual DateTime AnschaffungsDatum
        {
            get
            {
                DateTime dateTimeTmp;

                // The DateTime constructor throws ArgumentOutOfRangeException when a part is out
                // of range, so a line whose year, month or day is 0 makes this getter throw
                // instead of returning a value.
                dateTimeTmp = new DateTime((int)m_pReportLine->iAnschJahr,
                                           (int)m_pReportLine->cAnschMonat,
                                           (int)m_pReportLine->cAnschTag);

                GC.KeepAlive(this);
                return dateTimeTmp;
            }
        }

        public virtual int NutzungsDauer
        {
            get
            {
                return m_pReportLine->lNutzDau;
            }
        }

        public virtual double AfASatz
        {
            get
            {
                // The line is passed as the general TAnlReportLine type. The rate comes from the
                // native side and is not derived from NutzungsDauer here.
                double afaSatz = AnlNative.GetAfASatz((ANL.TAnlReportLine*)m_pReportLine);

                GC.KeepAlive(this);
                return afaSatz;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Class_Destructor is empty, so both paths only hand on to AuswPosition.Dispose with
            // the same flag.
            if ((disposing))
            {
                try {
                    DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    Class_Destructor();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    } // AuswPositionWirtschaftsgut
}
