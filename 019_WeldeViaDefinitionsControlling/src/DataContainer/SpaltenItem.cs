/*
 * Holds one editable column definition, the item type of ISpaltenSchema.ListSpalten. Each change
 * is reported through INotifyPropertyChanged so bound views see edits. Every setter goes through
 * SetField, which compares the old and new value, stores the new one and then raises
 * PropertyChanged with the property name that CallerMemberName supplies. The property names equal
 * the FieldName constants. Eight of the value-selection fields are repeated under an Op suffix
 * with their own backing fields and defaults.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WeldeVia.Definitions.Controlling.DataContainer
{
    public sealed class SpaltenItem : INotifyPropertyChanged
    {
        private ushort _wertart;
        public ushort Wertart { get => _wertart; set => SetField(ref _wertart, value); }
        private ushort _istPlan;
        public ushort IstPlan { get => _istPlan; set => SetField(ref _istPlan, value); }
        /// <summary>
        /// Starts at -1 rather than 0; PlanIdxOp below starts at -1 as well.
        /// </summary>
        private short _planIdx = -1;
        public short PlanIdx { get => _planIdx; set => SetField(ref _planIdx, value); }
        private ushort _betragMenge;
        public ushort BetragMenge { get => _betragMenge; set => SetField(ref _betragMenge, value); }
        private ushort _periode;
        public ushort Periode { get => _periode; set => SetField(ref _periode, value); }
        private ushort _monat;
        public ushort Monat { get => _monat; set => SetField(ref _monat, value); }
        private short _monatOffset;
        public short MonatOffset { get => _monatOffset; set => SetField(ref _monatOffset, value); }
        /// <summary>
        /// Strings start empty rather than null, but a setter can still store null.
        /// </summary>
        private string _formula = string.Empty;
        public string Formula { get => _formula; set => SetField(ref _formula, value); }
        private double _konstante;
        public double Konstante { get => _konstante; set => SetField(ref _konstante, value); }

        private ushort _istPlanOp;
        public ushort IstPlanOp { get => _istPlanOp; set => SetField(ref _istPlanOp, value); }
        private short _planIdxOp = -1;
        public short PlanIdxOp { get => _planIdxOp; set => SetField(ref _planIdxOp, value); }
        private ushort _betragMengeOp;
        public ushort BetragMengeOp { get => _betragMengeOp; set => SetField(ref _betragMengeOp, value); }
        private ushort _periodeOp;
        public ushort PeriodeOp { get => _periodeOp; set => SetField(ref _periodeOp, value); }
        private ushort _monatOp;
        public ushort MonatOp { get => _monatOp; set => SetField(ref _monatOp, value); }
        private short _monatOffsetOp;
        public short MonatOffsetOp { get => _monatOffsetOp; set => SetField(ref _monatOffsetOp, value); }
        private string _formulaOp = string.Empty;
        public string FormulaOp { get => _formulaOp; set => SetField(ref _formulaOp, value); }
        private double _konstanteOp;
        public double KonstanteOp { get => _konstanteOp; set => SetField(ref _konstanteOp, value); }

        /// <summary>
        /// AnzVorkomma starts at 8, while every other numeric field starts at 0.
        /// </summary>
        private ushort _anzVorkomma = 8;
        public ushort AnzVorkomma { get => _anzVorkomma; set => SetField(ref _anzVorkomma, value); }
        private ushort _anzNachkomma;
        public ushort AnzNachkomma { get => _anzNachkomma; set => SetField(ref _anzNachkomma, value); }
        private ushort _potenz;
        public ushort Potenz { get => _potenz; set => SetField(ref _potenz, value); }
        private ushort _grafik;
        public ushort Grafik { get => _grafik; set => SetField(ref _grafik, value); }
        private string _titel1 = string.Empty;
        public string Titel1 { get => _titel1; set => SetField(ref _titel1, value); }
        private string _titel2 = string.Empty;
        public string Titel2 { get => _titel2; set => SetField(ref _titel2, value); }
        private string _titel3 = string.Empty;
        public string Titel3 { get => _titel3; set => SetField(ref _titel3, value); }
        private string _titel4 = string.Empty;
        public string Titel4 { get => _titel4; set => SetField(ref _titel4, value); }
        private bool _isHide;
        public bool IsHide { get => _isHide; set => SetField(ref _isHide, value); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing, so changes made before
        /// binding raise no error.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns true only when the value changed; the property setters here ignore the result.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The default comparer compares strings by content and doubles by value, so assigning
            // an equal value raises no event; double.NaN equals NaN here, so replacing NaN with
            // NaN is also silent.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            // The field is written before the event so handlers that read the property see the new
            // value.
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
