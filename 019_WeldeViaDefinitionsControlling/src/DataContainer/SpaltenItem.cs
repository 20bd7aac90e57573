using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WeldeVia.Definitions.Controlling.DataContainer
{
    /// <summary>
    /// Each `...Op` property matches the same-named property without the suffix, and defaults to
    /// the same value.
    /// </summary>
    public sealed class SpaltenItem : INotifyPropertyChanged
    {
        public ushort Wertart { get; set; }
        public ushort IstPlan { get; set; }
        /// <summary>
        /// Defaults to -1, not 0, so a new column does not point at plan index 0.
        /// </summary>
        public short PlanIdx { get; set; } = -1;
        public ushort BetragMenge { get; set; }
        public ushort Periode { get; set; }
        public ushort Monat { get; set; }
        public short MonatOffset { get; set; }
        public string Formula { get; set; } = string.Empty;
        public double Konstante { get; set; }

        public ushort IstPlanOp { get; set; }
        public short PlanIdxOp { get; set; } = -1;
        public ushort BetragMengeOp { get; set; }
        public ushort PeriodeOp { get; set; }
        public ushort MonatOp { get; set; }
        public short MonatOffsetOp { get; set; }
        public string FormulaOp { get; set; } = string.Empty;
        public double KonstanteOp { get; set; }

        /// <summary>
        /// A new column starts with 8 integer digits and no decimals.
        /// </summary>
        public ushort AnzVorkomma { get; set; } = 8;
        public ushort AnzNachkomma { get; set; }
        public ushort Potenz { get; set; }
        public ushort Grafik { get; set; }
        public string Titel1 { get; set; } = string.Empty;
        public string Titel2 { get; set; } = string.Empty;
        public string Titel3 { get; set; } = string.Empty;
        public string Titel4 { get; set; } = string.Empty;
        public bool IsHide { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises no event when the new value equals the old one by the default
        /// comparer for T.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
