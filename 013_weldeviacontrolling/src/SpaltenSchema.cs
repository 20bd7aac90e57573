/*
 * Wraps a native TKostSpaltenSchema object held through a raw pointer and exposes its number,
 * format, row settings, flags and column list as managed properties. The constructor stores the
 * pointer, passes it through Module1 calls and records its number. Every accessor then reads the
 * pointer field, calls into Module1 only when it is non-null, and ends with GC.KeepAlive. The
 * column list is not fetched through Module1: GetList reads it straight out of native memory,
 * walking a linked list and copying fixed offsets into SpaltenItem objects. Disposal hands the
 * pointer to Module1.mo and clears the field, after which getters return default values and
 * setters do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using System.ComponentModel;
using Dorrinex.CLI.Base;
using weldevia;

namespace weldeviacontrolling
{
    public class SpaltenSchema: DorrinexConnectObject, ISpaltenSchema
    {
        /// <summary>
        /// Filled once in the constructor from the same Module1.ux call that backs the Nummer
        /// getter, so it keeps the value from creation even after Nummer is set to something else.
        /// </summary>
        private uint _originalCreatedNumber;
        /// <summary>
        /// Null either when the constructor received null or after FreeHandleData has run, and
        /// every member checks it before touching native memory.
        /// </summary>
        private unsafe TKostSpaltenSchema* m_pTKostSpaltenSchema = null;

        /// <summary>
        /// Wraps the native string in a StringConvert, takes its text through the conversion to
        /// string, and disposes the converter once the text has been copied out.
        /// </summary>
        private static unsafe string ReadString(PtString* pString)
        {
            using (var stringConvert = new StringConvert(pString))
            {
                string text = stringConvert;
                return text;
            }
        }

        /// <summary>
        /// Builds a new list on every call by copying values out of native memory, so nothing in
        /// this class writes changes made to the returned list back to the native object. A null
        /// list pointer or an empty list both give an empty list rather than null.
        /// </summary>
        private unsafe BindingList<SpaltenItem> GetList(TPtrList* pTPtrList)
        {
            var result = new BindingList<SpaltenItem>();
            
            // liste am anfang ermitteln
            if (pTPtrList == null) return result;
            // The list's first 32-bit word holds the address of the first node, and a zero there
            // means there are no nodes.
            void* item = (void*)*(int*)pTPtrList;
            if (item == null) return result;

            do
            {
                // listenitem eingänge
                void* curItem = item;
                // The next node is read before the payload, so the continue below, which jumps to
                // the loop condition, still moves on after a null record. The loop ends when a
                // node's first word is zero.
                item = (void*)*(int*)item;

                // Each node keeps the address of its column record 8 bytes in, and nodes whose
                // record address is zero are skipped.
                var sp = (byte*)*(int*)((byte*)curItem + 8);
                if (sp == null) continue;

                // Numbers are copied by value from fixed byte offsets in the record. The six
                // strings go through ReadString, and IsHide is true for any nonzero byte at offset
                // 176.
                var spaltenItem = new SpaltenItem
                {
                    Wertart = *(ushort*)((byte*) sp + 0),
                    IstPlan = *(ushort*) ((byte*) sp + 2),
                    IstPlanOp = *(ushort*)((byte*)sp + 4),
                    PlanIdx = *(short*)((byte*)sp + 6),
                    PlanIdxOp = *(short*)((byte*)sp + 8),
                    BetragMenge = *(ushort*) ((byte*)sp + 10),
                    BetragMengeOp = *(ushort*)((byte*)sp + 12),
                    Periode = *(ushort*)((byte*)sp + 14),
                    PeriodeOp = *(ushort*)((byte*)sp + 16),
                    Monat = *(ushort*)((byte*)sp + 18),
                    MonatOp = *(ushort*)((byte*)sp + 20),
                    MonatOffset = *(short*)((byte*)sp + 22),
                    MonatOffsetOp = *(short*)((byte*)sp + 24),
                    Formula = ReadString((PtString*)((byte*)sp + 28)),
                    FormulaOp = ReadString((PtString*)((byte*)sp + 36)),
                    Konstante = *(double*)((byte*)sp + 48),
                    KonstanteOp = *(double*)((byte*)sp + 56),
                    AnzVorkomma = *(ushort*)((byte*)sp + 64),
                    AnzNachkomma = *(ushort*)((byte*)sp + 66),
                    Potenz = *(ushort*)((byte*)sp + 68),
                    Grafik = *(ushort*)((byte*)sp + 70),
                    Titel1 = ReadString((PtString*)((byte*)sp + 72)),
                    Titel2 = ReadString((PtString*)((byte*)sp + 80)),
                    Titel3 = ReadString((PtString*)((byte*)sp + 104)),
                    Titel4 = ReadString((PtString*)((byte*)sp + 112)),
                    IsHide = (*((byte*) sp + 176) != 0)
                };

                result.Add(spaltenItem);

            } while (item != null);

            // Keeps this object reachable until the native reads are done, so it cannot be
            // collected while pointers derived from its field are still in use.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A null pointer gives a valid object with no handle, whose getters return 0, false or
        /// null and whose Save returns -1.
        /// </summary>
        public unsafe SpaltenSchema(TKostSpaltenSchema* pTKostSpaltenSchema)
        {
            bool initialized = false;
            try
            {
                // Counts as successful initialization, so the finally block does not dispose the
                // object and Module1 is never called.
                if (pTKostSpaltenSchema == null)
                {
                    initialized = true;
                    return;
                }
                m_pTKostSpaltenSchema = pTKostSpaltenSchema;
                
                Module1.nq((TObject*)pTKostSpaltenSchema);
                Module1.uy(m_pTKostSpaltenSchema); // TKostSpaltenSchema.CheckNummer

                // Reads the number through the same call as the Nummer getter; for example, if it
                // is 3000000000, the cast to int in OriginalCreatedNumber turns it into
                // -1294967296.
                _originalCreatedNumber = (uint) Module1.ux(m_pTKostSpaltenSchema);;
                GC.KeepAlive(this);
                initialized = true;
            }
            finally
            {
                // Reached only when a Module1 call above threw, and this runs the base class
                // cleanup before the exception leaves the constructor.
                if (!initialized)
                    // Delete unmanaged resources
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Clearing the field after the call means a second call skips Module1.mo and that every
        /// later property access takes its null-handle path.
        /// </summary>
        private unsafe void FreeHandleData()
        {
            // TObject.Release
            TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
            if (pTKostSpaltenSchema != null)
                Module1.mo((TObject*)pTKostSpaltenSchema);
            this.m_pTKostSpaltenSchema = null;
        }

        private void DisposeHandle()
        {
            this.FreeHandleData();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing)
        {
            // Both branches free the handle first and then run base.Dispose from a finally block,
            // so the base cleanup still happens if freeing throws.
            if (disposing)
            {
                try
                {
                    this.DisposeHandle();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.FreeHandleData();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Module1.ux reads the value and Module1.uw writes it. The setter casts to uint, so
        /// setting -1 passes 4294967295.
        /// </summary>
        public virtual unsafe int Nummer
        {
            get
            {
                int result = 0;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._NummerGet
                if (pTKostSpaltenSchema != null)
                {
                    result = (int)Module1.ux(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._NummerSet
                if (pTKostSpaltenSchema != null)
                    Module1.uw(pTKostSpaltenSchema, (uint)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stays fixed after construction, so comparing it with Nummer shows whether the number has
        /// been changed since the object was wrapped.
        /// </summary>
        public virtual int OriginalCreatedNumber
        {
            get { return ((int) this._originalCreatedNumber); }
        }
        
        public virtual unsafe int Format
        {
            get
            {
                int result = 0;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._FormatGet
                if (pTKostSpaltenSchema != null)
                {
                    result = (int)Module1.ut(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._FormatSet
                if (pTKostSpaltenSchema != null)
                    Module1.us(pTKostSpaltenSchema, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read as int and then cast back to uint, and writes go through Module1.uq. A missing
        /// handle reads as 0.
        /// </summary>
        public virtual unsafe uint BasisBereich
        {
            get
            {
                int result = 0;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._BasisBereichGet
                if (pTKostSpaltenSchema != null)
                {
                    result = (int)Module1.ur(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint) result;
            }
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._BasisBereichSet
                if (pTKostSpaltenSchema != null)
                    Module1.uq(pTKostSpaltenSchema, (uint)value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint VergleichsZeile
        {
            get
            {
                int result = 0;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._VergleichsZeileGet
                if (pTKostSpaltenSchema != null)
                {
                    result = (int)Module1.up(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint) result;
            }
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._VergleichsZeileSet
                if (pTKostSpaltenSchema != null)
                    Module1.uo(pTKostSpaltenSchema, (uint)value);
                GC.KeepAlive(this);
            }
        }
        public virtual unsafe uint DurchschnittZeile
        {
            get
            {
                int result = 0;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._DurchschnittZeileGet
                if (pTKostSpaltenSchema != null)
                {
                    result = (int)Module1.un(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint) result;
            }
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._DurchschnittZeileSet
                if (pTKostSpaltenSchema != null)
                    Module1.um(pTKostSpaltenSchema, (uint)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same pattern as IsNrSpalte and IsKStGrouping: a missing handle reads as false and a set
        /// is ignored.
        /// </summary>
        public virtual unsafe bool IsWaechter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsWaechterGet
                if (pTKostSpaltenSchema != null)
                {
                    result = Module1.ul(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsWaechterSet
                if (pTKostSpaltenSchema != null)
                    Module1.uk(pTKostSpaltenSchema, value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool IsNrSpalte
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsNrSpalteGet
                if (pTKostSpaltenSchema != null)
                {
                    result = Module1.uj(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsNrSpalteSet
                if (pTKostSpaltenSchema != null)
                    Module1.ui(pTKostSpaltenSchema, value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool IsKStGrouping
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsKstGroupingGet
                if (pTKostSpaltenSchema != null)
                {
                    result = Module1.uh(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                // TKostSpaltenSchema._IsKstGroupingSet
                if (pTKostSpaltenSchema != null)
                    Module1.ug(pTKostSpaltenSchema, value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Returns null when there is no handle, while an existing but empty native list gives an
        /// empty list.
        /// </summary>
        public virtual unsafe BindingList<SpaltenItem> ListSpalten
        {
            get
            {
                var pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
                if (pTKostSpaltenSchema != null)
                {
                    // The list lives inline at byte 72 of the native object, so its address is
                    // computed here and not read through Module1; GetList then dereferences its
                    // first word.
                    TPtrList* ppTPtrList = (TPtrList*)((byte*)pTKostSpaltenSchema + 72);
                    var result = GetList(ppTPtrList);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Returns -1 without calling Module1.uc when there is no handle; otherwise it returns the
        /// result of Module1.uc called with 0.
        /// </summary>
        public virtual unsafe int Save()
        {
            int result = -1;
            TKostSpaltenSchema* pTKostSpaltenSchema = this.m_pTKostSpaltenSchema;
            if (pTKostSpaltenSchema != null)
            {
                result = (int)Module1.uc(pTKostSpaltenSchema, 0);
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
