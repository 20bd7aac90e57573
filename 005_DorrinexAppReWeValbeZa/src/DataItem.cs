namespace Dorrinex.App.ReWe.ValbeZa
{
  using System;
  using System.Globalization;
  using System.Linq;

  /// <summary>
  /// Ein Datensatz der Datei mit den gebuchten Werten: VF-Nr., Kontenart, Konto, Marke, Kostenstelle,
  /// Hauptkostenstelle, Absatzkanal, Kostenträger und die Beträge der zwölf Monate (Dezimalkomma).
  /// </summary>
  internal class DataItem
  {
    private static readonly CultureInfo Kultur = CultureInfo.GetCultureInfo("de-DE");

    private readonly double[] _monate = new double[12];

    public DataItem()
    {
    }

    public DataItem(string[] columns)
    {
      VFNR = columns[0];
      Kontenart = columns[1];
      Konto = columns[2];
      Marke = columns[3];
      KSt = columns[4];
      HKSt = columns[5];
      Absatzkanal = columns[6];
      KTr = columns[7];
      for (int i = 0; i < 12; i++)
      {
        double.TryParse(columns[8 + i], NumberStyles.Float, Kultur, out _monate[i]);
      }
    }

    public string VFNR { get; set; } = string.Empty;
    public string Kontenart { get; set; } = string.Empty;
    public string Konto { get; set; } = string.Empty;
    public string Marke { get; set; } = string.Empty;
    public string KSt { get; set; } = string.Empty;
    public string HKSt { get; set; } = string.Empty;
    public string Absatzkanal { get; set; } = string.Empty;
    public string KTr { get; set; } = string.Empty;

    /// <summary>
    /// Betrag des Monats (0 = Januar).
    /// </summary>
    public double this[int monat]
    {
      get { return _monate[monat]; }
      set { _monate[monat] = value; }
    }

    public string ToLine()
    {
      return string.Join(";", new[] { VFNR, Kontenart, Konto, Marke, KSt, HKSt, Absatzkanal, KTr }.Concat(_monate.Select(m => m.ToString("0.00", Kultur))));
    }

    /// <summary>
    /// Zeile für die ITPM-Verteilung: Buchungsdatum, Schlüssel und der Betrag des Monats des Buchungsdatums.
    /// </summary>
    public string ToItmpLine(DateTime buchungsdatum)
    {
      return string.Join(";", buchungsdatum.ToString("dd.MM.yyyy", Kultur), VFNR, Kontenart, Konto, Marke, KSt, Absatzkanal, KTr, this[buchungsdatum.Month - 1].ToString("0.00", Kultur));
    }
  }
}
