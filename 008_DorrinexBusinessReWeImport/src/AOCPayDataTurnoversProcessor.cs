using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Common.Business.Rechnungswesen.AOCBankingTools;
using Dorrinex.Business.ReWe.Base;
using ProtoBuf;
using System.IO;

namespace Dorrinex.Business.ReWe.Import
{
	public class AOCPayDataTurnoversProcessor
	{
		#region Properties
		private readonly List<string> _originalFiles = new List<string>();
		private readonly Dictionary<string, List<PayPalTurnovers>> _payPalTurnovers = new Dictionary<string, List<PayPalTurnovers>>();
		private readonly string _payDataTurnoversRootPath;
		public const string TIMESTAMPFORMAT = "yyyy-MM-ddTHH:mm:ssZ[UTC]";
		public const string GERMANDATEFORMAT = "dd.MM.yyyy";
		public const string FIELDSEPARATOR = ";";
		public const string GERMANCULTURE = "de-DE";
		public const string IMPORT = "Import";
		public const string ORIGINALABRUFE = "Orgabrufe PayData";
		public const string SICHERUNG = "Sicherung";
		public const string ANFANGSSALDO = "ANFANGSSALDO";
		public const string ENDSALDO = "ENDSALDO";
		public const string PURPOSE_REFUND = "art: refund";
        public const string PURPOSE_TRANSFER = "art: transfer";
		public const string SOURCEEXISTING = "EXISTING";
		public const string ORGAID = "OrganizationId";
		public const string MMYYYY = "MMyyyy";
		private readonly CultureInfo _cultureInfo = new CultureInfo(GERMANCULTURE);
		private readonly AOCBankingProcessorLogWriter _tracer;
		#endregion

		#region Constructors
		/// <summary>
		/// Konstruktor. Initialisiert die Pfade
		/// </summary>
		public AOCPayDataTurnoversProcessor(string payDataTurnoversRootPath, string logFile, string fullTrace)
		{
			_payDataTurnoversRootPath = payDataTurnoversRootPath;
			// The root path must end with a backslash because later paths are built by plain
			// string concatenation.
			if (!_payDataTurnoversRootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				_payDataTurnoversRootPath += Path.DirectorySeparatorChar;
			}
			// Only "1" turns on tracing of warnings and information; every other value logs errors
			// only.
			if ( "1" == fullTrace)
			{
				_tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORSWARNINGSINFORMATIONS);
			}
			else
			{
				_tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORS);
			}
		}
		#endregion

		#region Processor Methoden
		/// <summary>
		/// Konvertiert die PayPal-Abrufe in das CSV-Format ohne zusätzliche Informationen
		/// </summary>
		/// <param name="errorMessages">ref-Parameter in dem im Fehlerfall die Fehlermeldungen stehen</param>
		/// <returns>true falls kein Fehler beim Konvertieren der Umsätze aufgetreten ist</returns>
		public bool Convert(ref string errorMessages)
		{
			bool isOkay = false;

			//Einlesen aller Neuen Dateien
			isOkay = AnalyzeNewFiles();

			// When no new download was read, the existing import files are neither read nor
			// rewritten.
			if (isOkay && _payPalTurnovers.Count > 0)
			{
				//Einlesen der existierenden Dateien
				isOkay = AnalyzeExistingFiles();
				if (isOkay)
				{
					//Dateien schreiben und Sicherung durchführen
					WriteFiles();
				}
			}
			else
			{
				_tracer.TraceInfo("Keine neuen PayData-Dateien vorhanden, es findet keine Zusammenführung statt.");
			}
			
			// Errors from every step are collected, including read errors that have already
			// stopped the merge.
			List<string> errors = _tracer.GetErrors();
			StringBuilder umbruchFuerMessageBox = new StringBuilder();

			foreach (string error in errors)
			{
				// Line breaks inside a message are removed so that each error takes exactly one
				// line in the message box.
				umbruchFuerMessageBox.AppendLine(error.Replace("\n", ""));
			}
			errorMessages = umbruchFuerMessageBox.ToString();
			return isOkay;
		}

		/// <summary>
		/// Analysiert die bereits existierenden Dateien im Import-Ordner
		/// </summary>
		/// <returns>true falls kein Fehler beim Einlesen aufgetreten ist</returns>
		private bool AnalyzeExistingFiles()
		{
			bool isOkay = true;
			string fileOutputPath = _payDataTurnoversRootPath;

			fileOutputPath = Path.Combine(fileOutputPath, IMPORT);
			_tracer.TraceInfo($"Bereits existierende Import-Files im Ordner {fileOutputPath} werden eingelesen.");
			if (Directory.Exists(fileOutputPath))
			{
				//Dateien in dem Verzeichnis holen
				foreach (string file in Directory.EnumerateFiles(fileOutputPath))
				{
					string shortFileName = file;
					shortFileName = shortFileName.Replace(fileOutputPath + Path.DirectorySeparatorChar, "");

					//Jede Datei zu einem Key hintuen
					_tracer.TraceInfo("Datei gefunden: " + shortFileName);
					// The extension check ignores case, so ".TXT" files are read too.
					if (shortFileName.EndsWith(".txt", true, null))
					{
						string key;

						//Array mit allen Umsaetzen dieser Datei anlegen
						if (GetKey(shortFileName, out key))
						{
							List<PayPalTurnovers> paypalTurnovers = null;

							_tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
							if (!FindMatchingList(key, out paypalTurnovers))
							{
								paypalTurnovers = new List<PayPalTurnovers>();
								// A file whose key has no new fetches still gets a list, so it is
								// rewritten together with the others.
								_payPalTurnovers.Add(key, paypalTurnovers);
								_tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);
							}

							// After the branch above this list is always set.
							if (paypalTurnovers != null)
							{
								PayPalTurnovers paypalTurnover;
								int fetchNumber = 0;
								int lastFetchNumber = 0;
								double balance = 0;
								int orderNumber = 0;

								_tracer.TraceInfo("Versuch, die Datei " + file + " zum Lesen zu öffnen.");
								try
								{
									using (System.IO.StreamReader input = new System.IO.StreamReader(file, Encoding.GetEncoding(1252)))
									{
										paypalTurnover = null;
										int zaehler = 1;
										while (!input.EndOfStream)
										{
											string line = input.ReadLine();
											string[] inputFields = line.Split((FIELDSEPARATOR).ToCharArray());
											// The balance column is only filled on ANFANGSSALDO
											// and ENDSALDO lines. On other lines the parse fails
											// and leaves 0.
											double.TryParse(inputFields[13], NumberStyles.Float | NumberStyles.AllowThousands, _cultureInfo, out balance);
											int.TryParse(inputFields[3], out fetchNumber);

											// A new fetch block starts whenever the fetch-number
											// column changes. The lines of one fetch must
											// therefore be contiguous, or the fetch is split into
											// several blocks with the same number.
											if (fetchNumber != lastFetchNumber)
											{
												paypalTurnover = new PayPalTurnovers();
												{
													paypalTurnover.bankaccount = new BankAccount();
													{
														paypalTurnover.bankaccount.bankCode = "PAYPAL";
														paypalTurnover.bankaccount.bic = "PAYPAL";
														paypalTurnover.bankaccount.bankingServiceProvider = 3;
														paypalTurnover.bankaccount.iban = inputFields[14];
														paypalTurnover.bankaccount.accountNumber = inputFields[0];
													}
													paypalTurnover.fetch = new Fetch();
													{
														paypalTurnover.fetch.fetchNumber = fetchNumber;
														paypalTurnover.fetch.source = SOURCEEXISTING;
														// Fetches rebuilt from a file get the SOURCEEXISTING
														// marker, which later suppresses new fee lines for
														// them.
														paypalTurnover.fetch.organizationId = ORGAID;
														paypalTurnover.fetch.referenceId = inputFields[9];
													}
												}
												lastFetchNumber = fetchNumber;
												// Order numbers restart at 0 for each fetch block
												// and count only real turnovers, not saldo lines.
												orderNumber = 0;
												paypalTurnovers.Add(paypalTurnover);
											}
											string purpose = inputFields[7];
											if (!purpose.Equals(ANFANGSSALDO) && !purpose.Equals(ENDSALDO))
											{
												PayPalTurnover umsatz = new PayPalTurnover();
												double amount = 0;
												double.TryParse(inputFields[5], NumberStyles.Float | NumberStyles.AllowThousands, _cultureInfo, out amount);

                                                
												umsatz.amount = amount;
												if (inputFields[1].Length > 0)
												{
													DateTime bookingDateUtc =
																DateTime.ParseExact(inputFields[1], GERMANDATEFORMAT,
																new CultureInfo(GERMANCULTURE));
													umsatz.bookingDateUtc = bookingDateUtc.ToString(TIMESTAMPFORMAT);
												}
												if (inputFields[2].Length > 0)
												{
													DateTime valueDateUtc =
																DateTime.ParseExact(inputFields[2], GERMANDATEFORMAT,
																new CultureInfo(GERMANCULTURE));
													umsatz.valueDateUtc = valueDateUtc.ToString(TIMESTAMPFORMAT);
												}
                                                
												umsatz.name = inputFields[4];
												umsatz.orderNumber = orderNumber++;
												umsatz.referenceId = inputFields[8];
												umsatz.currency = inputFields[6];
												umsatz.purpose = purpose;
												umsatz.balance = balance;
												umsatz.hasBalance = true;
												umsatz.transactionCodeText = inputFields[11];
												umsatz.transactionCode = inputFields[10];
												umsatz.otherPartyAccount = inputFields[12];
												paypalTurnover.turnover.Add(umsatz);

											}
											else
											{
												string timestamp = "";
												if (inputFields[1].Length > 0)
												{
													timestamp = DateTime.ParseExact(inputFields[1], GERMANDATEFORMAT, new CultureInfo(GERMANCULTURE)).ToString(TIMESTAMPFORMAT);
												}

												if (purpose.Equals(ANFANGSSALDO))
												{
													// The start and end balances belong to the current
													// fetch block, so a saldo line must follow at least
													// one line that opened a block.
													paypalTurnover.fetch.startBalance = balance;
													paypalTurnover.fetch.hasStartBalance = true;
													paypalTurnover.fetch.fromDateUtc = timestamp;
												}
												else if (purpose.Equals(ENDSALDO))
												{
													paypalTurnover.fetch.endBalance = balance;
													paypalTurnover.fetch.hasEndBalance = true;
													paypalTurnover.fetch.toDateUtc = timestamp;
												}
											}
											zaehler++;
										}
									}
								}
								catch (Exception ex)
								{
									_tracer.TraceError(ex, "Beim Lesen der bereits existierenden Import-Datei " + file + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
									isOkay = false;
								}
							}
						}
					}
					else
					{
						_tracer.TraceInfo("Datei wird ignoriert. (Die Datei endet nicht mit der Dateinamenerweiterung \".txt\")");
					}
				}
			}
			else
			{
				_tracer.TraceInfo("Es existieren noch keine PayPal-Importdateien.");
			}
			return isOkay;
		}

		/// <summary>
		/// Analysiert einen Dateinamen auf die enthaltenen Informationen der Kontonummer und des Abrufdatums
		/// </summary>
		/// <param name="file">Dateiname ohne Datei- oder Verzeichnisanteil</param>
		/// <param name="key">Der für die Sortierung genutzte key</param>
		/// <returns>true falls die Analyse fehlerfrei ausgeführt wurde</returns>
		private bool GetKey(string file, out string key)
		{
			bool isOkay = false;

			key = null;
			if (file != null)
			{
				// Both spellings of the extension are removed so the key equals the file name
				// without extension.
				file = file.Replace(".txt", "");
				file = file.Replace(".TXT", "");
				//Die Splitlänge dient dabei lediglich der Prüfung des korrekten Namensaufbaus
				if (file.Split('_').Length == 2)
				{					
					key = file;
					isOkay = true;
				}
				else
				{
					_tracer.TraceWarning("Der Aufbau des Dateinamens " + file + " ist nicht korrekt, die Datei wird ignoriert.");
				}
			}
			return isOkay;
		}

		/// <summary>
		/// Liefert die passende Umsatz-Liste zum übergebenen Schlüssel
		/// </summary>
		/// <param name="key">Der Schlüssel der gesuchten Liste</param>
		/// <param name="payPalTurnovers">out-Parameter in dem die gefundene Liste steht</param>
		/// <returns>true falls eine passende Liste isoliert werden konnte</returns>
		private bool FindMatchingList(string key, out List<PayPalTurnovers> payPalTurnovers)
		{
			bool isOkay = false;

			payPalTurnovers = null;
			if ((key != null) && (_payPalTurnovers.TryGetValue(key, out payPalTurnovers)))
			{
				isOkay = true;
			}

			return isOkay;
		}
		
		/// <summary>
		/// Analysiert die im PayData-Abrufe-Pfad befindlichen Dateien und Öffnet sie, um den Inhalt zum Sortieren vorzubereiten
		/// </summary>
		/// <returns>true falls kein Fehler beim Einlesen aufgetreten ist</returns>
		private bool AnalyzeNewFiles()
		{
			bool isOkay = true;
			string fileOutputPath = _payDataTurnoversRootPath;

			fileOutputPath = Path.Combine(fileOutputPath,ORIGINALABRUFE);
			if (Directory.Exists(fileOutputPath))
			{
				PayPalTurnovers payPalTurnovers;
				//Dateien in dem Verzeichnis holen
				foreach (string file in Directory.EnumerateFiles(fileOutputPath))
				{					
					try
					{
						payPalTurnovers = null;
						_tracer.TraceInfo("Datei " + file + " wird deserialisiert.");
						if (PayPalTurnoverSerializer.Deserialize(file, ref payPalTurnovers))
						{
							// Every file that deserialises is recorded for the backup move, even
							// one with no turnovers that is never merged.
							_originalFiles.Add(file);
							if (payPalTurnovers != null)
							{
								IEnumerator<PayPalTurnover> anEnumerator = payPalTurnovers.turnover.GetEnumerator();
								if (anEnumerator.MoveNext())
								{
									PayPalTurnover first = anEnumerator.Current;
									if (first != null)
									{
										// The key is the account number, an underscore and the
										// month of the first booking, e.g. "12345_032024". This
										// matches the file name that WriteFiles produces
										// ("12345_032024.txt"), so new fetches join the existing
										// file of the same account and month.
										string key = payPalTurnovers.bankaccount.accountNumber + "_";
										// The booking date of the first turnover decides the month
										// for the whole file, even if later turnovers fall into
										// another month.
										DateTime payDataDate = DateTime.ParseExact(first.bookingDateUtc, TIMESTAMPFORMAT, new CultureInfo(GERMANCULTURE));

										key += payDataDate.ToString(MMYYYY);
										_tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
										List<PayPalTurnovers> paypalTurnovers;
										if (!FindMatchingList(key, out paypalTurnovers))
										{
											paypalTurnovers = new List<PayPalTurnovers>();
											_payPalTurnovers.Add(key, paypalTurnovers);
											_tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);
										}
										paypalTurnovers.Add(payPalTurnovers);
										_tracer.TraceInfo("Datei " + file + " wurde erfolgreich analysiert.");
									}
								}
							}
						}
					}
					catch (ProtoException)
					{
						// falls die Datei nicht deserialisiert werden kann ist sie eine falsche Datei und wird ignoriert
						_tracer.TraceWarning("Die Datei " + file + " wird ignoriert, da es sich nicht um eine valide PayPal-Umsatzdatei handelt.");
					}
				}
			}
			else
			{
				_tracer.TraceInfo("Der Originalabrufordner " + fileOutputPath + " ist nicht vorhanden.");
			}
			return isOkay;
		}

		/// <summary>
		/// Sortiert die Listen nach numerischem AbrufNummer-Anteil.
		/// </summary>
		private void SortUmsaetze()
		{
			_tracer.TraceInfo("Sortieren der Listen nach Abrufnummer.");
			foreach (KeyValuePair<string, List<PayPalTurnovers>> listInListe in _payPalTurnovers)
			{
				_tracer.TraceInfo("Sortiere Liste für Schlüssel " + listInListe.Key);
				List<PayPalTurnovers> listUmsaetze = listInListe.Value;
				if (listUmsaetze != null)
				{
					// The list is sorted by fetch number so that existing and newly downloaded
					// fetches end up in ascending order in the rewritten file.
					listUmsaetze.Sort((x1, x2) => x1.fetch.fetchNumber.CompareTo(x2.fetch.fetchNumber));
				}
			}
		}

		/// <summary>
		/// Schreibt die Listen in die Import-Dateien und legt danach die Sicherung an
		/// </summary>
		/// <returns>true falls kein Fehler beim Schreiben aufgetreten ist</returns>
		private bool WriteFiles()
		{
			// The backup runs only if the write of the last key succeeded.
			bool isOkay = true;

			//Listen aufsteigend sortieren
			SortUmsaetze();

			//output-Verzeichnis muss vorher existieren
			if (!Directory.Exists(_payDataTurnoversRootPath + "Import" + Path.DirectorySeparatorChar))
			{
				_tracer.TraceInfo("Der Ordner " + _payDataTurnoversRootPath + @"Import\ existiert noch nicht und wird angelegt.");
				// The Import folder must exist before StreamWriter creates files in it.
				Directory.CreateDirectory(_payDataTurnoversRootPath + "Import" + Path.DirectorySeparatorChar);
			}
			//Listen in Datei serialisieren
			foreach (KeyValuePair<string, List<PayPalTurnovers>> listInListe in _payPalTurnovers)
			{
				List<PayPalTurnovers> listUmsaetze = listInListe.Value;
				if (listUmsaetze != null)
				{

					_tracer.TraceInfo("Schreibe Datei " + _payDataTurnoversRootPath + @"Import\" + listInListe.Key + ".txt");
					string outputPath = _payDataTurnoversRootPath + "Import" + Path.DirectorySeparatorChar + listInListe.Key + ".txt";
					isOkay = WriteDORRINEXUmsaetze(listUmsaetze, outputPath);
				}
			}
			
			//Sicherung nur anlegen wenn überhaupt was mit den Umsätzen passiert ist. 
			if (isOkay)
			{
				// The downloads are moved only after all import files were written, so a failed
				// run can be repeated with the same downloads.
				CreateBackup();
			}
			return isOkay;
		}

		/// <summary>
		/// im Falle eines fehlerfrei verlaufenen Imports sollen die originalabrufe in den Sicherungsordner kopiert und am Ursprung gelöscht werden.
		/// Dies ist dann kein expliziter Bestandteil der Sicherung, also wird dies an diese Stelle delegiert
		/// </summary>
		private void CreateBackup()
		{
			_tracer.TraceInfo("Verschieben der Originalabrufe in das Verzeichnis " + _payDataTurnoversRootPath + @"Sicherung\");

			string backupPath = _payDataTurnoversRootPath + "Sicherung" + Path.DirectorySeparatorChar;
			if (!Directory.Exists(backupPath))
			{
				Directory.CreateDirectory(backupPath);
			}

			foreach (string file in _originalFiles)
			{
				string backupFile = backupPath + file;
				string replacingPattern = _payDataTurnoversRootPath;

				replacingPattern += "Orgabrufe PayData" + Path.DirectorySeparatorChar;
				backupFile = backupFile.Replace(replacingPattern, "");
				bool kopiert = false;
				try
				{
					// The copy overwrites any backup with the same name.
					File.Copy(file, backupFile, true);
					kopiert = true;
				}
				catch (IOException)
				{
				}
				finally
				{
					// The original is deleted only when it was copied. If it was not copied, it
					// stays in place and an error asks for manual handling before the next run.
					if (kopiert && File.Exists(backupFile))
					{
						File.Delete(file);
					}
					else
					{
						_tracer.TraceError("Die Abrufdatei " + file + " konnte nicht nach " + backupFile + " verschoben werden, stellen Sie sicher, dass die Datei vor dem erneuten Aufruf des PayPal-Imports verschoben wird!");
					}
				}
			}
		}

		/// <summary>
		/// Fügt dem übergebenen Buffer den Betrag aus dem aktuellen Umsatz an. 
		/// In den Sonderfällen ANFANGSSALDO & ENDSALDO bleibt der Betrag leer.
		/// </summary>
		/// <param name="line">Der Buffer für die Informationen</param>
		/// <param name="umsatz">Der Umsatz mit den Grunddaten</param>
		/// <param name="umsaetze">Die umsätze mit den Metadaten für den Abruf</param>
		/// <param name="createFeeLine">Neuer Umsatz für die Gebühren wird angelegt - zusätzlicher Datensatz für die PayPal-Gebühren</param>
		private void AddAmountField(StringBuilder line, PayPalTurnover umsatz, PayPalTurnovers umsaetze, bool createFeeLine)
		{
			// The amount field stays empty on saldo lines, and a fee line always takes amountFee.
			if (createFeeLine)
			{
				line.Append(umsatz.amountFee.ToString(_cultureInfo));
			}
			else if (umsatz.purpose != ANFANGSSALDO && umsatz.purpose != ENDSALDO)
			{
				line.Append(umsatz.amount.ToString(_cultureInfo));
			}
		}

		/// <summary>
		/// Erzeugt eine String-Builderzeile zum Schreiben in eine Umsatz-Datei. Dabei ist optional möglich
		/// anstatt des Umsatzes die zugehörigen PayPal-Gebühren zu schreiben. 
		/// </summary>
		/// <param name="umsatz">Der Umsatz mit den Grundinformationen des Umsatzes</param>
		/// <param name="umsaetze">Die Umsätze mit den Metadaten der Abrufe</param>
		/// <param name="createFeeLine">wenn =true wird die Info zu den PayPal-Gebühern geschrieben, ansonsten wird der Umsatz selber geschrieben. </param>
		/// <returns>eine vollständige Zeile für die Umsatzdatei</returns>
		private string CreateTurnoverLine(PayPalTurnover umsatz, PayPalTurnovers umsaetze, bool createFeeLine)
		{
			StringBuilder line = new StringBuilder();

			// Column order read back by AnalyzeExistingFiles: 0 account, 1 booking date, 2 value
			// date, 3 fetch number, 4 name, 5 amount, 6 currency, 7 purpose, 8 turnover reference,
			// 9 fetch reference, 10 transaction code, 11 code text, 12 other party, 13 balance, 14
			// IBAN.
			line.Append(umsaetze.bankaccount.accountNumber);
			line.Append(FIELDSEPARATOR);

			if (!string.IsNullOrEmpty(umsatz.bookingDateUtc))
			{
				DateTime bookingDate = DateTime.ParseExact(umsatz.bookingDateUtc, TIMESTAMPFORMAT, _cultureInfo);
				line.Append(bookingDate.ToString(GERMANDATEFORMAT));
			}
			line.Append(FIELDSEPARATOR);
			if (!string.IsNullOrEmpty(umsatz.valueDateUtc))
			{
				DateTime valuteDate = DateTime.ParseExact(umsatz.valueDateUtc, TIMESTAMPFORMAT, _cultureInfo);
				line.Append(valuteDate.ToString(GERMANDATEFORMAT));
			}
			line.Append(FIELDSEPARATOR);
			line.Append(umsaetze.fetch.fetchNumber);
			line.Append(FIELDSEPARATOR);
			string name = umsatz.name;
			// Separators are removed and line breaks replaced in free text, so each record stays
			// one line with a fixed column count.
			name = name.Replace(FIELDSEPARATOR, "");
			name = name.Replace("\r\n", " ");
			name = name.Replace("\n", " ");
			line.Append(name);
			line.Append(FIELDSEPARATOR);
			AddAmountField(line, umsatz, umsaetze, createFeeLine);
			line.Append(FIELDSEPARATOR);
			line.Append(umsatz.currency);
			line.Append(FIELDSEPARATOR);
			string purpose = umsatz.purpose;
			purpose = purpose.Replace(FIELDSEPARATOR, "");
			purpose = purpose.Replace("\r\n", " ");
			purpose = purpose.Replace("\n", " ");
			if (createFeeLine)
			{
				// The fee line reuses all fields of its turnover except the amount, which comes
				// from amountFee, and the purpose, which is fixed.
				purpose = "Paypalgebuehr";
			}
			line.Append(purpose);
			line.Append(FIELDSEPARATOR);
			line.Append(umsatz.referenceId);
			line.Append(FIELDSEPARATOR);
			line.Append(umsaetze.fetch.referenceId);
			line.Append(FIELDSEPARATOR);
			line.Append(umsatz.transactionCode);
			line.Append(FIELDSEPARATOR);
			line.Append(umsatz.transactionCodeText);
			line.Append(FIELDSEPARATOR);
			line.Append(umsatz.otherPartyAccount);
			line.Append(FIELDSEPARATOR);
			// The balance column is filled only on saldo lines, which is why the reader takes the
			// balance from the same column for them.
			if (umsatz.purpose == ANFANGSSALDO || umsatz.purpose == ENDSALDO)
			{
				line.Append(umsatz.balance.ToString(_cultureInfo));
			}

			line.Append(FIELDSEPARATOR);
			line.Append(umsaetze.bankaccount.iban);
			return line.ToString();
		}

		/// <summary>
		/// Erstellt zu den übergebenen Umsätzen eine Ausgabedatei mit dem übergebenen Namen.
		/// Vorher wird der Endsaldo und der Anfangssaldo zum Ursprungsumsatz ergänzt, dass andere Programme
		/// diese Informationen direkt mit dem Umsatzbereich verbinden können.
		/// </summary>
		/// <param name="listUmsaetze">Liste von Umsätzen, die zusammen geschrieben werden sollen</param>
		/// <param name="outputPath">Ausgabedatei - voller Dateiname inkl. Verzeichnisanteil</param>
		/// <returns>false falls beim Schreiben ein Fehler auftrat</returns>
		private bool WriteDORRINEXUmsaetze(List<PayPalTurnovers> listUmsaetze, string outputPath)
		{
			bool isOkay = true;

			try
			{
				// The file is overwritten, not appended, because the list already holds both the
				// lines read back from the existing file and the new downloads for this key.
				using (StreamWriter output = new StreamWriter(outputPath, false, Encoding.GetEncoding(1252)))
				{
					foreach (PayPalTurnovers umsaetze in listUmsaetze)
					{
						//ANFANGSALDO und ENDSALDO zu den Abrufen zählen.
						PayPalTurnover startUmsatz = new PayPalTurnover()
						{
							amount = 0,
							bookingDateUtc = umsaetze.fetch.fromDateUtc,
							valueDateUtc = umsaetze.fetch.fromDateUtc,
							name = "",
							orderNumber = 0,
							balance = umsaetze.fetch.startBalance,
							hasBalance = true,
							referenceId = "",
							purpose = ANFANGSSALDO,
							currency = "",
							transactionCode = "",
							transactionCodeText = "",
							otherPartyAccount = ""
						};

						PayPalTurnover endUmsatz = new PayPalTurnover()
						{
							amount = 0,
							bookingDateUtc = umsaetze.fetch.toDateUtc,
							valueDateUtc = umsaetze.fetch.toDateUtc,
							name = "",
							orderNumber = 0,
							balance = umsaetze.fetch.endBalance,
							hasBalance = true,
							referenceId = "",
							purpose = ENDSALDO,
							currency = "",
							transactionCode = "",
							transactionCodeText = "",
							otherPartyAccount = ""
						};


						// The balances are turned into synthetic first and last lines of each
						// fetch. When the file is read back, AnalyzeExistingFiles moves those
						// lines into fetch.startBalance and endBalance and leaves them out of the
						// turnover list, so they are not duplicated on the next run.
						umsaetze.turnover.Insert(0, startUmsatz);
						umsaetze.turnover.Add(endUmsatz);

						foreach (PayPalTurnover umsatz in umsaetze.turnover)
						{
							string line = CreateTurnoverLine(umsatz, umsaetze, false);
							output.WriteLine(line);
							// Fee lines are written only for fetches from new downloads. Fetches
							// read back from a file already contain their earlier fee lines as
							// ordinary rows, and amountFee is never set on them, so fees are never
							// written twice.
							if (umsaetze.fetch.source != SOURCEEXISTING)
							{
								// Saldo lines, refunds and zero fees get no fee line. The purpose
								// is lower-cased so that "Art: Refund" also matches.
								if (umsatz.amountFee.CompareTo(0) != 0 && umsatz.purpose != ANFANGSSALDO && umsatz.purpose != ENDSALDO && !umsatz.purpose.ToLower().StartsWith(PURPOSE_REFUND))
								{									
									string fee = CreateTurnoverLine(umsatz, umsaetze, true);
									output.WriteLine(fee);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				isOkay = false;
				_tracer.TraceError(ex, "Beim Schreiben der Import-Datei " + outputPath + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
			}

			return isOkay;
		}
		#endregion
	}
}
