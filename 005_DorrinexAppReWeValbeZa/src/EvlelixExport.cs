/*
 * Reads a semicolon-separated booking export and spreads its KSt "90" rows onto other units, then
 * writes the result back in the same layout. Rows outside KSt 90 are kept unless all their month
 * values are zero. Read fills the header lines, month, year, summary value and original rows.
 * Convert builds _resultData from them and returns how many rows stayed undistributed. Write emits
 * the header, the result rows, a trailer and an optional per-month file. All calls share the
 * instance lists and LogEntries, so the order is Read, Convert, Write; the lists only grow, so
 * running Convert twice adds the rows again.
 */
namespace Dorrinex.App.ReWe.ValbeZa
{
  using Dorrinex.Configuration;
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;

  /// <summary>
  /// Diese Klasse übernimmt die Datensätze aus einer Exportdatei. Die Datensätze werden umformatiert und zusätzlich
  /// Datensätze mit der Kostenstelle 90 verteilt. Die neuen Datensätze werden in eine Datei gespeichert. Hierbei wird
  /// die Datei überschrieben, wenn sie bereits vorhanden ist.
  /// </summary>
  internal class EvlelixExport
  {
    private string _fileName;
    /// <summary>
    /// Same path as the input file with the extension changed to .log; the distribution methods
    /// append text to it, and File.AppendAllText creates the file when it is absent.
    /// </summary>
    private string _logFile;
    /// <summary>
    /// Taken from field 6 of the first input line; it bounds every month loop, so month indexes run
    /// from 0 to Monat - 1. It stays 0 if the field does not parse, and then no month values are
    /// checked or split.
    /// </summary>
    private int _monat;
    /// <summary>
    /// Taken from field 5 of the first input line; Write uses it to build the booking dates of the
    /// per-month file.
    /// </summary>
    private int _jahr;

    #region Properties

    /// <summary>
    /// Monat aus der Datei der Herkunftsdaten.
    /// </summary>
    public int Monat
    {
      get { return _monat; }
    }

    /// <summary>
    /// Jahr aus der Datei der Herkunftsdaten.
    /// </summary>
    public int Jahr
    {
      get { return _jahr; }
    }

    /// <summary>
    /// VF-Nr. der heimatberichtenden Niederlassung.
    /// </summary>
    public string VfNrHb
    {
      get;
      set;
    }

    /// <summary>
    /// Pfad, in dem die Konfigurationsdateien liegen.
    /// </summary>
    public string ConfigPath
    {
      get;
      set;
    }

    #endregion
    #region Member fields

    /// <summary>
    /// Datensätze aus der Herkunftsdatei.
    /// </summary>
    private readonly List<DataItem> _originals = new List<DataItem>();

    /// <summary>
    /// Neue Datensätze aus der die Ausgabedatei hervorgeht.
    /// </summary>
    private readonly List<DataItem> _resultData = new List<DataItem>();

    /// <summary>
    /// Inhalt der ersten Zeilen aus der Herkunftsdatei.
    /// </summary>
    private readonly string[] _headLines = new string[5];

    /// <summary>
    /// Collects every message of reading and conversion as plain text for the caller to show;
    /// nothing here clears it, so it keeps growing across calls.
    /// </summary>
    public string LogEntries = string.Empty;

    #endregion
    /// <summary>
    /// Initialisiert den Konvertierungsvorgang.
    /// </summary>
    public EvlelixExport(string configPath)
    {
      ConfigPath = configPath;
    }

    /// <summary>
    /// Liest die Datei mit den gebuchten Werten zur Weiterverarbeitung.
    /// </summary>
    /// <param name="file">Der Dateiname ist mit vollständigem Pfad anzugeben.</param>
    public void Read(string file, bool overwrite)
    {
      _fileName = file;
      _logFile = Path.ChangeExtension(file, ".log");

      // A file of at most 7 lines is ignored completely: no header, month, year or rows are set,
      // and no log entry is made.
      string[] lines = File.ReadAllLines(file);
      if (7 < lines.Length)
      {
        int lineIndex = 0;

        // The first line carries the period: field 5 is the year and field 6 the month, so it
        // needs at least seven fields or the index access throws.
        string[] infos = lines[lineIndex].Split(';');

        int.TryParse(infos[6], out _monat);
        int.TryParse(infos[5], out _jahr);

        for (; lineIndex < 5; lineIndex++)
        {
          _headLines[lineIndex] = lines[lineIndex];
        }

        // Data rows run up to but not including the last line, which is the trailer. Only rows
        // with exactly 20 fields become DataItems; other rows are logged with their zero-based
        // line index and dropped.
        for (; lineIndex < lines.Length - 1; lineIndex++)
        {
          string[] columns = lines[lineIndex].Split(';');

          if (20 == columns.Length)
          {
            _originals.Add(new DataItem(columns));
          }
          else
          {
            LogEntries += string.Format("Datei nicht korrekt in Zeile {0}.{1}", lineIndex, Environment.NewLine);
          }
        }

        // After the loop lineIndex points at the last line; with exactly four fields, as in the
        // "#A;...;count;#E" trailer that Write produces, its second field becomes VfNrHb,
        // otherwise VfNrHb keeps its previous value.
        string[] summaryLine = lines[lineIndex].Split(';');
        if (4 == summaryLine.Length)
        {
          VfNrHb = summaryLine[1];
        }
      }
    }

    /// <summary>
    /// Parses a key file into a map from Konto to a list of (KSt, Absatzkanal, KTr, share). It
    /// returns null when the file is missing (logged) or has at most 7 lines (not logged);
    /// DistributionPerFixedKey treats null as having no key file.
    /// </summary>
    private Dictionary<string, List<Tuple<string, string, string, double>>> ReadDistributionKeys(string keyFile)
    {
      Dictionary<string, List<Tuple<string, string, string, double>>> distributionKeys = null;

      if (File.Exists(keyFile))
      {
        string[] keyData = File.ReadAllLines(keyFile);

        if (7 < keyData.Length)
        {
          distributionKeys = new Dictionary<string, List<Tuple<string, string, string, double>>>();

          // Parsing starts at index 12 because the template written by DistributionPerFixedKey
          // begins with 12 comment lines. A line needs a Konto and at least one share field; a
          // bare Konto line, as in a fresh template, is skipped.
          for (int lineIndex = 12; lineIndex < keyData.Length; lineIndex++)
          {
            string[] columns = keyData[lineIndex].Split(';');

            if (1 < columns.Length)
            {
              List<Tuple<string, string, string, double>> keys = null;
              // For a Konto listed twice the first line wins; the later one only produces a log
              // entry.
              if (distributionKeys.TryGetValue(columns[0], out keys))
              {
                LogEntries += string.Concat("Doppelter Schlüssel für Konto ", columns[0], ".", Environment.NewLine);
              }
              else if (1 < columns.Length)
              {
                keys = new List<Tuple<string, string, string, double>>();

                for (int columnIndex = 1; columnIndex < columns.Length; columnIndex++)
                {
                  // A share looks like "(12|11|60):30": splitting at ':' gives the unit and the
                  // number, the number is parsed with the current culture, Substring cuts off the
                  // outer brackets, and '|' separates KSt, Absatzkanal and KTr. Shares failing any
                  // of these checks are skipped without a log entry.
                  string[] share = columns[columnIndex].Split(':');
                  double percentage;

                  if (2 == share.Length && double.TryParse(share[1], out percentage))
                  {
                    string[] keyParts = share[0].Substring(1, share[0].Length - 2).Split('|');
                    if (3 == keyParts.Length)
                    {
                      keys.Add(new Tuple<string, string, string, double>(keyParts[0], keyParts[1], keyParts[2], percentage));
                    }
                  }
                }

                // A Konto whose shares all failed to parse is still added, with an empty list.
                distributionKeys.Add(columns[0], keys);
              }
            }
          }
        }
      }
      else
      {
        LogEntries += string.Concat("Die Datei ", Path.GetFileName(keyFile), " mit den Verteilungsschlüsseln existiert nicht.", Environment.NewLine);
      }

      return distributionKeys;
    }

    /// <summary>
    /// Schreibt die Datei mit den Daten in die Ausgabedatei und bei Bedarf die Parameter für die automatische Verteilung
    /// der ITPM-Daten.
    /// </summary>
    /// <param name="path">Pfad der Ausgabedatei.</param>
    public void Write(string path, int von, int bis, bool itpm)
    {
      // StreamWriter overwrites an existing file. The output mirrors the input layout: the five
      // saved header lines, one line per result row in list order, and a trailer with VfNrHb and
      // the row count, which Read accepts again as a summary line.
      using (StreamWriter stream = new StreamWriter(path))
      {
        for (int lineIndex = 0; lineIndex < 5; lineIndex++)
        {
          stream.WriteLine(_headLines[lineIndex]);
        }

        foreach (var data in _resultData)
        {
          stream.WriteLine(data.ToLine());
        }

        stream.WriteLine(string.Format("#A;{0};{1};#E", VfNrHb, _resultData.Count));

        stream.Close();
      }

      if (itpm)
      {
        // itpm.csv sits next to the output file and is overwritten as well. For each month from
        // von to bis inclusive, every result row with a non-zero value in that month gives one
        // line dated the first of that month; von and bis must lie in 1..12 or the DateTime
        // constructor throws.
        using (StreamWriter stream = new StreamWriter(Path.Combine(Path.GetDirectoryName(path), "itpm.csv")))
        {
          for (int monat = von; monat <= bis; monat++)
          {
            DateTime buchungsdatum = new DateTime(Jahr, monat, 1);
            foreach (var data in _resultData)
            {
              // Row values are indexed from 0, so month m is read at m - 1; values within 0.0001
              // of zero count as empty.
              if (0.0001 < Math.Abs(data[monat - 1]))
              {
                stream.WriteLine(data.ToItmpLine(buchungsdatum));
              }
            }
          }

          stream.Close();
        }
      }
    }

    #region Neue Konvertierung

    /// <summary>
    /// Runs the current conversion and returns the number of rows left undistributed; it relies on
    /// Read having filled _originals and Monat.
    /// </summary>
    public int Convert()
    {
      List<DataItem> storage = new List<DataItem>();

      // Rows outside KSt 90 are taken over unchanged unless every month up to Monat is within
      // 0.0001 of zero; such rows are collected, logged in full and dropped.
      var others = _originals.Where(ds => !ds.KSt.Equals("90"));

      foreach (DataItem ds in others)
      {
        bool nullRow = true;
        for (int i = 0; i < Monat; i++)
        {
          if (0.0001 < Math.Abs(ds[i]))
          {
            nullRow = false;
            break;
          }
        }

        if (nullRow)
        {
          storage.Add(ds);
          continue;
        }

        _resultData.Add(ds);
      }

      if (storage.Any())
      {
        LogEntries += string.Format("Datensätze ohne Werte entfernt ({0}){1}", storage.Count, Environment.NewLine);
        foreach (var data in storage)
        {
          LogEntries += "    " + data.ToLine() + Environment.NewLine;
        }
      }

      Dictionary<string, List<DataItem>> distribute = new Dictionary<string, List<DataItem>>();

      // KSt 90 rows are grouped by Marke and sorted by Konto within each group, so rows with the
      // same Konto are adjacent. Each run is folded into its first row: two rows for one Konto
      // holding 100 and -30 in month 1 leave one row with 70. This changes that DataItem, which is
      // also still held in _originals.
      foreach (var nak in _originals.Where(ds => ds.KSt.Equals("90")).GroupBy(ds => ds.Marke))
      {
        List<DataItem> markenList = new List<DataItem>();
        distribute.Add(nak.Key, markenList);

        DataItem last = null;
        foreach (DataItem item in nak.OrderBy(i => i.Konto))
        {
          if (last != null && last.Konto.Equals(item.Konto)) // Gruppen auf KK aufsummieren.
          {
            for (int i = 0; i < Monat; i++)
            {
              last[i] += item[i];
            }
          }
          else
          {
            last = item;
            markenList.Add(last);
          }
        }
      }

      if (distribute.Any())
      {
        this.LogEntries += string.Format("zu verteilende Datensätze ({0}){1}", distribute.Sum(d => d.Value.Count), Environment.NewLine);
        foreach (var nak in distribute)
        {
          foreach (var data in nak.Value)
          {
            LogEntries += "    " + data.ToLine() + Environment.NewLine;
          }
        }
      }

      // The summed rows, one per Marke and Konto, are now split by the fixed keys.
      return DistributionPerFixedKey(distribute);
    }

    /// <summary>
    /// Splits each summed KSt 90 row by the fixed ratios in its Marke's key file. Rows without a
    /// matching key, and all rows of a Marke without a key file, go into _resultData unchanged and
    /// are counted in the return value.
    /// </summary>
    private int DistributionPerFixedKey(Dictionary<string, List<DataItem>> markenVerteilung)
    {
      List<DataItem> verteilteRows = new List<DataItem>();
      List<DataItem> unVerteilteRows = new List<DataItem>();

      foreach (var marke in markenVerteilung)
      {
        string keysFileName = "MarkenVerteilungen_" + marke.Key + ".txt";
        string keyFile = Path.Combine(ConfigPath, keysFileName);

        var verteilungsSchlüssel = ReadDistributionKeys(keyFile);

        // Null also comes back for an existing file of at most 7 lines, so that case takes the
        // template branch too.
        if (verteilungsSchlüssel != null)
        {
          foreach (var comp in marke.Value)
          {
            List<DataItem> newDataList = new List<DataItem>();

            List<Tuple<string, string, string, double>> shares = null;

            if (verteilungsSchlüssel.TryGetValue(comp.Konto, out shares))
            {
              // Shares are ratios, not required to be percentages: each unit receives its share
              // divided by the sum of all shares of the Konto.
              double summe = shares.Sum(s => s.Item4);
              for (int i = 0; i < Monat; i++)
              {
                if (0.0001 < Math.Abs(comp[i]))
                {
                  double remain = comp[i];
                  foreach (var shareKey in shares)
                  {
                    // Units are matched by KSt, Absatzkanal and KTr so that each unit keeps a
                    // single output row across all months of this source row.
                    DataItem newData = newDataList.FirstOrDefault(it =>
                    it.KSt.Equals(shareKey.Item1) &&
                    it.Absatzkanal.Equals(shareKey.Item2) &&
                    it.KTr.Equals(shareKey.Item3));

                    if (newData == null)
                    {
                      newData = new DataItem()
                      {
                        VFNR = comp.VFNR,
                        Kontenart = comp.Kontenart,
                        Konto = comp.Konto,
                        Marke = comp.Marke,
                        KSt = shareKey.Item1,
                        Absatzkanal = shareKey.Item2,
                        KTr = shareKey.Item3
                      };
                      newDataList.Add(newData);
                    }

                    // Each unit gets its ratio of the month amount rounded to cents. For example,
                    // 100.00 with shares 1, 1 and 1 gives 33.33 three times and leaves a remainder
                    // of 0.01.
                    newData[i] = Math.Round(shareKey.Item4 * comp[i] / summe, 2);
                    remain -= newData[i];
                  }

                  remain = Math.Round(remain, 2);

                  // A rounding remainder goes to the unit with the largest share; among equal
                  // shares it goes to the first one listed, because OrderByDescending keeps the
                  // original order. In the example above the first unit ends at 33.34, so the
                  // parts add up to 100.00.
                  if (0.0001 < Math.Abs(remain))
                  {
                    // Fehlbetrag wird auf den größten Anteil aufgelegt.
                    var maxShare = shares.OrderByDescending(x => x.Item4).FirstOrDefault();
                    DataItem dataItem = newDataList.FirstOrDefault(it =>
                      it.KSt.Equals(maxShare.Item1) &&
                      it.Absatzkanal.Equals(maxShare.Item2) &&
                      it.KTr.Equals(maxShare.Item3));

                    if (dataItem != null)
                    {
                      dataItem[i] += remain;
                    }
                  }
                }
              }
            }
            else
            {
              // A Konto without a key in the file is logged and its row stays undistributed.
              this.LogEntries += "Für Konto " + comp.Konto + " liegt kein Verteilungsschlüssel in " + keysFileName + " vor." + Environment.NewLine;

              unVerteilteRows.Add(comp);
            }

            verteilteRows.AddRange(newDataList);
          }
        }
        else
        {
          // Datei für eine Nachbearbeitung erstellen.
          var kstListe = this._resultData.Where(ds => ds.Marke.Equals(marke.Key)).Select(ds => ds.KSt).Distinct().OrderBy(s => s);
          var absatzListe = this._resultData.Where(ds => ds.Marke.Equals(marke.Key)).Select(ds => ds.Absatzkanal).Distinct().OrderBy(s => s);
          var kTrListe = this._resultData.Where(ds => ds.Marke.Equals(marke.Key)).Select(ds => ds.KTr).Distinct().OrderBy(s => s);

          List<string> content = new List<string>();
          content.Add("// Hier werden die Aufteilungen Konto auf Einheiten definiert.");
          content.Add("// Eine Einheit besteht aus Kostenstelle, Absatzkanal  und Kostenträger.");
          content.Add("// {konto};{einheit_1}:{anteil_1};{einheit_2}:{anteil_2};...{einheit_n}:{anteil_n}");
          content.Add("// Beispiel 30% auf KSt 12, Absatzkanal 11, KTr 60 und 70% auf auf KSt 13, Absatzkanal 11, KTr 63");
          content.Add("//     1234;(12|11|60):30;(13|11|63):70");
          content.Add("// Beispiel Gleichverteilung auf die KSt 31, 32 und 33, wobei Absatzkanal immer 00 und Kostenträger immer 00 ist.");
          content.Add("//     1234;(31|00|00):1;(32|00|00):1;(33|00|00):1");
          content.Add("// Es wird nach Verhältnis aufgeteilt. Aus Lesbarkeitsgründen können das Prozentwerte sein.");
          content.Add("// Mögliche Kostenstellen sind        " + string.Join(";", kstListe));
          content.Add("// Mögliche Absatzkanäle sind         " + string.Join(";", absatzListe));
          content.Add("// Mögliche Kostenträger sind         " + string.Join(";", kTrListe));
          content.Add("// Diese Zeilen nicht löschen.");

          foreach (var comp in marke.Value)
          {
            content.Add(comp.Konto);
            unVerteilteRows.Add(comp);
          }

          File.AppendAllLines(keyFile, content);


          this.LogEntries += "    Die Datei " + keysFileName + " wurde angelegt." + Environment.NewLine;
          this.LogEntries += "    Bitte ergänzen Sie die Verteilungsschlüssel." + Environment.NewLine;
        }
      }

      // Undistributed rows come before split rows, which fixes their order in the output file.
      this._resultData.AddRange(unVerteilteRows);
      this._resultData.AddRange(verteilteRows);

      return unVerteilteRows.Count;
    }

    /// <summary>
    /// Splits each KSt 90 row of a Marke in proportion to what the Marke's other KSt hold in
    /// _resultData for the same month, instead of by fixed ratios. Months that cannot be split are
    /// written to the log file and LogEntries and kept in one leftover row per source row.
    /// </summary>
    private void DistributionPerComputedKey(Dictionary<string, List<DataItem>> markenVerteilung)
    {
      List<DataItem> verteilteRows = new List<DataItem>();
      List<DataItem> unVerteilteRows = new List<DataItem>();

      foreach (var marke in markenVerteilung)
      {
        // Filtern auf Marken und Gruppieren nach Kostenstellen.
        var kstGruppen = _resultData.Where(ds => ds.Marke.Equals(marke.Key)).GroupBy(ds => ds.KSt);
        foreach (var verteilungItem in marke.Value)
        {
          List<DataItem> verteilungen = new List<DataItem>();
          List<DataItem> rest = new List<DataItem>();

          for (int i = 0; i < Monat; i++)
          {
            if (0.0001 < Math.Abs(verteilungItem[i]))
            {
              // Für Monat i Kostenstellen mit Konto aufsummieren.
              List<DataItem> kstWerte = kstGruppen.Select(g =>
               {
                 DataItem item = new DataItem()
                 {
                   VFNR = verteilungItem.VFNR,
                   Kontenart = verteilungItem.Kontenart,
                   Konto = verteilungItem.Konto,
                   Marke = verteilungItem.Marke,
                   KSt = g.Key,
                 };

                 // Each KSt total is rounded to cents, and only month i is set on the new item.
                 int qdsIndex = i;
                 item[qdsIndex] = Math.Round(g.Sum(ds => ds[i]), 2);

                 return item;
               }).ToList();

              // Kostenstellen mit Wert unter 0.0001 entfernen.
              kstWerte.RemoveAll(n => Math.Abs(n[i]) < 0.0001);

              // Summe der gültigen Kostenstellenbeträge.
              double betragSumme = kstWerte.Sum(a => a[i]);

              // Verteilungsbetrag als Referenz.
              if (0.1 < Math.Abs(betragSumme))
              {
                double restBetrag = verteilungItem[i];

                // Anteiliger Betrag für jede Kostenstelle.
                foreach (var wert in kstWerte)
                {
                  // Unlike the fixed-key split, this rounds to whole units, not cents. For
                  // example, 1000 over KSt totals 200 and 600 gives 250 and 750 with no remainder,
                  // while over 300, 300 and 300 it gives 333 three times and a remainder of 1.
                  double kstRef = Math.Round(wert[i] * verteilungItem[i] / betragSumme);
                  restBetrag -= kstRef;
                  wert[i] = kstRef;
                }

                restBetrag = Math.Round(restBetrag, 2);

                // Bleibt noch was?
                if (0.0001 < Math.Abs(restBetrag))
                {
                  // Den Restbetrag am Absolutwert ausrichten.
                  kstWerte.Sort((left, right) => left[i].CompareTo(right[i]));

                  // Den Restbetrag der größten Komponente addieren.
                  if (0 < betragSumme)
                  {
                    kstWerte.First()[i] += restBetrag;
                  }
                  else
                  {
                    kstWerte.Last()[i] += restBetrag;
                  }
                }

                // Verteilung pro Monat in die Zielmarke und an die Stelle der Kostenstelle eintragen.
                foreach (var item in kstWerte)
                {
                  // Results are merged per KSt across months: the first month's item becomes the
                  // row, and later months add their value into it.
                  DataItem data = verteilungen.FirstOrDefault(k => k.KSt.Equals(item.KSt));
                  if (data == null)
                  {
                    verteilungen.Add(item);
                  }
                  else
                  {
                    data[i] += item[i];
                  }
                }
              }
              else
              {
                // Daten zur Prüfung zusammenstellen.
                File.AppendAllText(_logFile, string.Format("Der Betrag {0} Konto {1} aus Monat {2} konnte nicht verteilt werden.", verteilungItem[i].ToString("F2", CultureInfo.CreateSpecificCulture("de-DE")), verteilungItem.Konto, i + 1));
                this.LogEntries += string.Format("Der Betrag {0} Konto {1} aus Monat {2} konnte nicht verteilt werden.", verteilungItem[i].ToString("F2", CultureInfo.CreateSpecificCulture("de-DE")), verteilungItem.Konto, i + 1);

                File.AppendAllText(_logFile, "Die Summe der Kostenstellenbeträge ist Null." + Environment.NewLine);
                this.LogEntries += "Die Summe der Kostenstellenbeträge ist Null." + Environment.NewLine;

                var temp = rest.FirstOrDefault();
                if (temp == null)
                {
                  temp = new DataItem()
                  {
                    VFNR = verteilungItem.VFNR,
                    Kontenart = verteilungItem.Kontenart,
                    Konto = verteilungItem.Konto,
                    Marke = verteilungItem.Marke,
                  };
                  rest.Add(temp);
                }

                temp[i] = verteilungItem[i];
              }
            }
          }

          unVerteilteRows.AddRange(rest);
          verteilteRows.AddRange(verteilungen);
        }
      }

      this._resultData.AddRange(unVerteilteRows);
      this._resultData.AddRange(verteilteRows);
    }
    #endregion

    #region Alte Konvertierung

    /// <summary>
    /// Führt die Konvertierung mit dem Ziel durch, dass die 90 Buchungen mit einem Absatzkanal und einem Kostenträger
    /// aufgelöst werden und einem Kostenträger zugeordnet werden.
    /// </summary>
    public void Convert_old()
    {
      // Die Werte mit der KSt ungleich 90 können 1:1 übernommen werden. Diese Datensätze sind bereits im Monatsraster
      // ausgewiesen.
      foreach (DataItem ds in _originals.Where(ds => !ds.KSt.Equals("90")))
      {
        // Dieser Datensatz wird 1:1 übernommen.
        _resultData.Add(ds);
      }

      // Nur die KSt mit 90 verwenden und nach Marke gruppieren.
      List<DataItem> tmpRows = new List<DataItem>();
      // All KSt 90 rows of a Marke, regardless of Konto, are added month by month into one
      // temporary row that carries only the Marke.
      foreach (var nak in _originals.Where(ds => ds.KSt.Equals("90")).GroupBy(ds => ds.Marke))
      {
        // Bildung temporärer Verflechtungen zu gebuchten KK (Absatzkanal und Kostenträger).
        DataItem tmp = new DataItem() { Marke = nak.Key };
        foreach (DataItem item in nak)
        {
          for (int i = 0; i < Monat; i++)
          {
            tmp[i] += item[i];
          }
        }

        // Konterbuchungen ausfiltern: nur noch Tmp-Datensätze speichern, die auch Werte haben.
        bool nullRow = true;
        // The temporary row is kept if any month rounds to a non-zero cent value; the rounding
        // stops at the first such month.
        for (int i = 0; i < Monat; i++)
        {
          tmp[i] = Math.Round(tmp[i], 2);
          if (0.0001 < Math.Abs(tmp[i]))
          {
            nullRow = false;
            break;
          }
        }

        if (!nullRow)
        {
          tmpRows.Add(tmp);
        }
      }

      // Nimmt die temporären Datensätze auf.
      List<DataItem> verteilungen = new List<DataItem>();

      // Über alle Datensätzen iterieren
      foreach (var verteilungItem in tmpRows)
      {
        // Filtern auf Marken und Gruppieren nach Kostenstellen.
        var kstLists = _resultData.Where(ds => ds.Marke.Equals(verteilungItem.Marke)).GroupBy(ds => ds.KSt);

        // Die Summen auf die Kostenstellen verteilen.
        for (int i = 0; i < Monat; i++)
        {
          if (0.0001 < Math.Abs(verteilungItem[i]))
          {
            // Für Monat i Kostenstellen mit Konto aufsummieren.
            List<DataItem> kstItems = kstLists.Select(g =>
             {
               // Each KSt group of the Marke in _resultData yields one item marked with HKSt 90
               // that holds the group's total for month i.
               DataItem item = new DataItem() { Marke = verteilungItem.Marke, KSt = g.Key, HKSt = "90" };
               int qdsIndex = i;
               item[qdsIndex] = Math.Round(g.Sum(ds => ds[i]), 2);

               return item;
             }).ToList();

            // Kostenstellen mit Wert unter 0.0001 entfernen.
            kstItems.RemoveAll(n => Math.Abs(n[i]) < 0.0001);

            // Summe der gültigen Kostenstellenbeträge.
            double betragSumme = kstItems.Sum(a => a[i]);

            // Verteilungsbetrag als Referenz.
            if (0.1 < Math.Abs(betragSumme))
            {
              double restBetrag = verteilungItem[i];

              // Anteiliger Betrag für jede Kostenstelle.
              foreach (var item in kstItems)
              {
                // This uses the same whole-unit proportional split and remainder rule as
                // DistributionPerComputedKey.
                double kstRef = Math.Round(item[i] * verteilungItem[i] / betragSumme);
                restBetrag -= kstRef;
                item[i] = kstRef;
              }

              restBetrag = Math.Round(restBetrag, 2);

              // Bleibt noch was?
              if (0.0001 < Math.Abs(restBetrag))
              {
                // Den Restbetrag am Absolutwert ausrichten.
                kstItems.Sort((left, right) => left[i].CompareTo(right[i]));

                // Den Restbetrag der größten Komponente addieren.
                if (0 < betragSumme)
                {
                  kstItems.First()[i] += restBetrag;
                }
                else
                {
                  kstItems.Last()[i] += restBetrag;
                }
              }

              // Alles in die Logdatei.
              File.AppendAllText(_logFile, string.Format("Verteilung für Monat {0}:{1}", i + 1, Environment.NewLine));
              // Every split item is written both to the log file and to LogEntries before it is
              // collected.
              this.LogEntries += string.Format("Verteilung für Monat {0}:{1}", i + 1, Environment.NewLine);
              foreach (var item in kstItems)
              {
                File.AppendAllText(_logFile, item.ToLine() + Environment.NewLine);
                this.LogEntries += item.ToLine() + Environment.NewLine;
                verteilungen.Add(item);
              }
            }
            else
            {
              // Daten zur Prüfung zusammenstellen.
              File.AppendAllText(_logFile, string.Format("Der Betrag {0} aus Monat {1} konnte nicht verteilt werden.", verteilungItem[i].ToString("F2", CultureInfo.CreateSpecificCulture("de-DE")), i + 1));
              this.LogEntries += string.Format("Der Betrag {0} aus Monat {1} konnte nicht verteilt werden.", verteilungItem[i].ToString("F2", CultureInfo.CreateSpecificCulture("de-DE")), i + 1);

              File.AppendAllText(_logFile, "Die Summe der Kostenstellenbeträge ist Null." + Environment.NewLine);
              this.LogEntries += "Die Summe der Kostenstellenbeträge ist Null." + Environment.NewLine;
            }
          }
        }
      }

      // Each split item is added onto the first result row with the same Marke and KSt, so the KSt
      // 90 amounts end up inside existing rows instead of new ones.
      foreach (var item in verteilungen)
      {
        DataItem data = _resultData.First(ds =>
          ds.Marke.Equals(item.Marke) &&
          ds.KSt.Equals(item.KSt));

        if (data != null)
        {
          for (int i = 0; i < Monat; i++)
          {
            data[i] += item[i];
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Liest Jahr und Monat aus der übergebenen Datei ein und gibt die Monatserste als DateTime zurück.
    /// </summary>
    internal static DateTime ReadDate(string file)
    {
      // Reads only the first line, decoded with Encoding.Default, and takes year and month from
      // fields 5 and 6 as Read does. An empty file or unparsable fields leave 0, which the
      // DateTime constructor rejects with an exception.
      int year = 0;
      int month = 0;
      using (StreamReader stream = new StreamReader(file, System.Text.Encoding.Default))
      {
        string line = stream.ReadLine();
        if (line != null)
        {
          string[] infos = line.Split(';');

          int.TryParse(infos[6], out month);
          int.TryParse(infos[5], out year);
        }

        stream.Close();
      }

      return new DateTime(year, month, 1);
    }
  }
}
