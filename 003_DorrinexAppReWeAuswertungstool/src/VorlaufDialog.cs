/*
 * Collects evaluation settings for five tabs (posting lines, open items, general-ledger accounts,
 * personal accounts, account balances) into an AuswertungsToolDaten object. The constructor reads
 * the account-number ranges from the fiscal year and builds the period map. Load reads the saved
 * profile through Tools and pushes it into the controls. OK first validates only the active tab,
 * then copies every tab back into Vorlaufdaten and saves the profile before closing with OK.
 * Search buttons and F2 in the number fields open the fibu's account or sort-key search and write
 * the chosen number into the field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.Utils;
using DevExpress.XtraTab;

using Dorrinex.InteropContainer.ReWe;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.Resources.ImageCollections;
using Dorrinex.Framework.Windows.MFCUIBase;

namespace Dorrinex.App.ReWe.Auswertungstool
{
	/// <summary>
	/// After the dialog closes with DialogResult.OK, Vorlaufdaten holds the values that were just
	/// written to the profile. Cancel leaves it as it was loaded.
	/// </summary>
	public class VorlaufDialog : XtraForm
	{
		/// <summary>
		/// Released in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Member

		/// <summary>
		/// May be null. Every use checks it first, so a null fibu only disables the search dialogs
		/// and the consolidation checkbox.
		/// </summary>
		private readonly IFibu _fibu = null;
		/// <summary>
		/// May be null. In that case the constructor skips reading the ranges and filling the
		/// period map, and the search dialogs always return -1.
		/// </summary>
		private readonly IWirtschaftsjahr _wj = null;
		/// <summary>
		/// The six range bounds are read once in the constructor and keep their default value when
		/// no fiscal year is passed. IsValidSachKontonummer and IsValidPersKontonummer compare
		/// against them with inclusive bounds.
		/// </summary>
		private readonly double _sachBereichVon;
		private readonly double _sachBereichBis;
		private readonly double _debBereichVon;
		private readonly double _debBereichBis;
		private readonly double _kredBereichVon;
		private readonly double _kredBereichBis;
		/// <summary>
		/// Maps a period label to its 1-based period number. Labels are "MM.yyyy" for the fiscal
		/// year's months, plus "13.yyyy" and "14.yyyy" for closing periods. The same keys fill both
		/// period combos, and FillDataFromControls turns the selected labels back into numbers.
		/// </summary>
		private readonly Dictionary<string, int> _periodeMap = new Dictionary<string, int>();

		#endregion

		#region Lifecycle
		/// <summary>
		/// Used as the window caption and as the caption of every validation message box.
		/// </summary>
		private const string Title = "Fibu Datencenter: Vorlauf";
		/// <summary>
		/// The same file name is used for loading in VorlaufDialog_Load and for saving in
		/// btnOK_Click, so both work on one profile.
		/// </summary>
		private const string ProfileFilename = "VorlaufDaten.xml";

		/// <summary>
		/// Starts as an empty instance and is replaced by the loaded profile when the form loads.
		/// </summary>
		public AuswertungsToolDaten Vorlaufdaten { get; private set; } = new AuswertungsToolDaten();

		#endregion

		#region Form Behaviour

		#region Construction

		public VorlaufDialog(IFibu fibu, IWirtschaftsjahr wj)
		{
			// Folgender Aufruf ist für den Windows Form-Designer erforderlich.
			this.InitializeComponent();

			// Enables the PDF help configured in InitializeComponent.
			this.pdfHelpProvider1.SetShowHelp(this, true);

			this.Text = VorlaufDialog.Title;

			this._fibu = fibu;
			this._wj = wj;
			// Without a fiscal year the map stays empty, so the period combos get no items and the
			// range fields stay at their defaults.
			if (this._wj != null)
			{
				this._sachBereichVon = this._wj.QuerySachKontenBereichVon();
				this._sachBereichBis = this._wj.QuerySachKontenBereichBis();
				this._debBereichVon = this._wj.QueryDebitorenBereichVon();
				this._debBereichBis = this._wj.QueryDebitorenBereichBis();
				this._kredBereichVon = this._wj.QueryKreditorenBereichVon();
				this._kredBereichBis = this._wj.QueryKreditorenBereichBis();

				// Must run after _wj is assigned, because FillPeriodeMap reads Beginn, Ende and
				// BuchungsMonatAsString from it.
				FillPeriodeMap();
			}
		}

		/// <summary>
		/// Spezielle Methode um die Combobox "Auswertungsmonat" mit Textwerten zu füllen.
		/// </summary>
		private void FillPeriodeMap()
		{
			// Example: a fiscal year running from April to the following March yields the keys
			// 04.<start year> through 03.<end year>, numbered 1 to 12. Closing periods then
			// continue with 13 and 14.
			int periode = 1;
			// Moving both ends to day 1 makes the loop compare whole months. Otherwise a start day
			// later than the end day would drop the last month.
			DateTime wjStart = new DateTime(this._wj.Beginn.Year, this._wj.Beginn.Month, 1); // auf den 1. des Monats setzen
			DateTime wjEnde = new DateTime(this._wj.Ende.Year, this._wj.Ende.Month, 1); // auf den 1. des Monats setzen
			// Drops the first three characters, and the code below parses the next two as a period
			// number. The string needs at least three characters, or Substring throws; a non-empty
			// remainder needs at least two.
			string buMonat = this._wj.BuchungsMonatAsString.Substring(3);

			while (wjStart <= wjEnde)
			{
				string key = wjStart.ToString("MM.yyyy");
				// The indexer overwrites an existing key instead of throwing.
				this._periodeMap[key] = periode;
				wjStart = wjStart.AddMonths(1);
				periode++;
			}

			// Abschlussperioden
			int aPerNummer;
			// A parsed period above 12 adds closing period 13, and above 13 also adds 14. Example:
			// with 12 months and a parsed 14, the map gains 13.<end year> → 13 and 14.<end year> →
			// 14.
			if (!String.IsNullOrEmpty(buMonat) && int.TryParse(buMonat.Substring(0, 2), out aPerNummer) && aPerNummer > 12)
			{
				// The year comes from the fiscal year's end month. Month keys only run 01 to 12,
				// so these labels cannot collide with them.
				this._periodeMap["13." + wjEnde.Year.ToString()] = periode;
				periode++;
				if (aPerNummer > 13)
				{
					this._periodeMap["14." + wjEnde.Year.ToString()] = periode;
				}
			}
		}

		#endregion

		/// <summary>
		/// Beim Öffnen des Dialog die Daten aus der Profil-Datei holen, sofern vorhanden,
		/// sie mit Standard-Werten füllen sonst.
		/// </summary>
		private void VorlaufDialog_Load(object sender, EventArgs e)
		{
			// Replaces the instance created at construction, so the controls always reflect the
			// stored profile.
			this.Vorlaufdaten = Tools.LoadVorlaufdaten(VorlaufDialog.ProfileFilename);

			// Must follow the load, because it reads every value from Vorlaufdaten.
			FillControlsFromData();
		}

		/// <summary>
		/// Beim Klick auf den OK-Button die Daten im Hauptprogramm hinterlegen
		/// und den Dialog mit OK schließen
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// IsDataCorrect has already shown its message when it returns false, and the dialog
			// stays open for correction.
			if (IsDataCorrect())
			{
				// Copies all tabs, not only the validated one. Each tab's number fields go through
				// Double.Parse, which throws on empty or non-numeric text.
				FillDataFromControls();

				// Saving happens after the copy, so the profile holds the values just entered.
				Tools.SaveVorlaufdaten(VorlaufDialog.ProfileFilename, this.Vorlaufdaten);
				
				// Setting DialogResult before Close makes the caller of ShowDialog see OK.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Beim Klick auf den Cancel-Button den Dialog mit Cancel schließen
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Gedacht für das Radiobutton-Event SelectedIndexChanged:
		/// Der 1. Button "Alle" ist immer deaktiviert.
		/// Die restlichen Buttons sind nur dann aktivert, wenn der zu der Radiogroup
		/// gehörende Radiobutton aktiv ist.
		/// </summary>
		private void radio_KB_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shared by all five range radio groups and dispatched by control name, so the Name
			// strings set in InitializeComponent must match these cases.
			if (sender is Control)
			{
				switch (((Control)sender).Name)
				{
					case "radioKZ_KB":
						// KZ has three options: 0 Alle, 1 Von/Bis, 2 Auswahl. Index 1 enables the
						// from/to fields and buttons, index 2 enables the memo and its button, and
						// 0 disables both sets.
						this.editKZ_KB_Von.Enabled = (this.radioKZ_KB.SelectedIndex == 1);
						this.editKZ_KB_Bis.Enabled = (this.radioKZ_KB.SelectedIndex == 1);
						this.btnKZ_KB_Von.Enabled = (this.radioKZ_KB.SelectedIndex == 1);
						this.btnKZ_KB_Bis.Enabled = (this.radioKZ_KB.SelectedIndex == 1);
						//
						this.memoEditKZ_KB_Auswahl.Enabled = (this.radioKZ_KB.SelectedIndex == 2);
						this.btnKZ_KB_Auswahl.Enabled = (this.radioKZ_KB.SelectedIndex == 2);
						break;

					case "radioOP_KB":
						// The other groups have only Alle and Von/Bis, so any index other than 0
						// enables the from/to fields.
						this.editOP_KB_Von.Enabled = (this.radioOP_KB.SelectedIndex != 0);
						this.editOP_KB_Bis.Enabled = (this.radioOP_KB.SelectedIndex != 0);
						this.btnOP_KB_Von.Enabled = (this.radioOP_KB.SelectedIndex != 0);
						this.btnOP_KB_Bis.Enabled = (this.radioOP_KB.SelectedIndex != 0);
						break;
						
					case "radioSK_KB":
						this.editSK_KB_Von.Enabled = (this.radioSK_KB.SelectedIndex != 0);
						this.editSK_KB_Bis.Enabled = (this.radioSK_KB.SelectedIndex != 0);
						this.btnSK_KB_Von.Enabled = (this.radioSK_KB.SelectedIndex != 0);
						this.btnSK_KB_Bis.Enabled = (this.radioSK_KB.SelectedIndex != 0);
						break;

					case "radioPK_KB":
						this.editPK_KB_Von.Enabled = (this.radioPK_KB.SelectedIndex != 0);
						this.editPK_KB_Bis.Enabled = (this.radioPK_KB.SelectedIndex != 0);
						this.btnPK_KB_Von.Enabled = (this.radioPK_KB.SelectedIndex != 0);
						this.btnPK_KB_Bis.Enabled = (this.radioPK_KB.SelectedIndex != 0);
						break;
						
					case "radioKS_KB":
						this.editKS_KB_Von.Enabled = (this.radioKS_KB.SelectedIndex != 0);
						this.editKS_KB_Bis.Enabled = (this.radioKS_KB.SelectedIndex != 0);
						this.btnKS_KB_Von.Enabled = (this.radioKS_KB.SelectedIndex != 0);
						this.btnKS_KB_Bis.Enabled = (this.radioKS_KB.SelectedIndex != 0);
						break;
				}
			}
		}

		/// <summary>
		/// Shared click handler for the five "Von" search buttons. The field is only overwritten
		/// when the search returns 0, so cancelling the search keeps the old text.
		/// </summary>
		private void btn_KB_Von_Click(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				double knr = 0;
				int snr = 0;
				switch (((Control)sender).Name)
				{
					case "btnKZ_KB_Von":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editKZ_KB_Von.Text = knr.ToString();
						break;

					case "btnOP_KB_Von":
						// On the OP tab, index 0 of the selection group means account number. Any
						// sort-key option opens the sort-key dialog instead, and the field then
						// holds a sort key.
						if (this.radioOP_Auswahl.SelectedIndex == 0)
						{
							if (StarteKontensuchdialog(out knr) == 0)
								this.editOP_KB_Von.Text = knr.ToString();
						}
						else
						{
							if (StarteSortierschluesselDialog(out snr) == 0)
								this.editOP_KB_Von.Text = snr.ToString();
						}
						break;

					case "btnSK_KB_Von":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editSK_KB_Von.Text = knr.ToString();
						break;

					case "btnPK_KB_Von":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editPK_KB_Von.Text = knr.ToString();
						break;

					case "btnKS_KB_Von":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editKS_KB_Von.Text = knr.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// Mirror of btn_KB_Von_Click for the "Bis" buttons.
		/// </summary>
		private void btn_KB_Bis_Click(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				double knr = 0;
				int snr = 0;
				switch (((Control)sender).Name)
				{
					case "btnKZ_KB_Bis":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editKZ_KB_Bis.Text = knr.ToString();
						break;

					case "btnOP_KB_Bis":
						if (this.radioOP_Auswahl.SelectedIndex == 0)
						{
							if (StarteKontensuchdialog(out knr) == 0)
								this.editOP_KB_Bis.Text = knr.ToString();
						}
						else
						{
							if (StarteSortierschluesselDialog(out snr) == 0)
								this.editOP_KB_Bis.Text = snr.ToString();
						}
						break;

					case "btnSK_KB_Bis":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editSK_KB_Bis.Text = knr.ToString();
						break;

					case "btnPK_KB_Bis":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editPK_KB_Bis.Text = knr.ToString();
						break;

					case "btnKS_KB_Bis":
						if (StarteKontensuchdialog(out knr) == 0)
							this.editKS_KB_Bis.Text = knr.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// Inserts the chosen account at the caret of the selection memo and adds ';' separators
		/// where needed. Example: text "1000" with the caret at the end and account 1200 becomes
		/// "1000;1200". With the caret at 0 it becomes "1200;1000".
		/// </summary>
		private void btnKZ_KB_Auswahl_Click(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				double knr = 0;
				if (StarteKontensuchdialog(out knr) == 0)
				{
					string input = null;

					// No leading separator at the start of the text or right after ';' or '-'. The
					// SelectionStart != 0 test also keeps the index from going to -1.
					if (this.memoEditKZ_KB_Auswahl.SelectionStart != 0 && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart - 1] != ';' && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart - 1] != '-')
						input += ";";

					input += knr.ToString();

					// No trailing separator at the end of the text or before ';' or '-'. The
					// length test keeps the index inside the string.
					if (this.memoEditKZ_KB_Auswahl.SelectionStart != this.memoEditKZ_KB_Auswahl.Text.Length && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart] != ';' && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart] != '-')
						input += ";";

					this.memoEditKZ_KB_Auswahl.Text = this.memoEditKZ_KB_Auswahl.Text.Insert(this.memoEditKZ_KB_Auswahl.SelectionStart, input);
				}
			}
		}

		/// <summary>
		/// F2 in a "Von" field does the same as the matching search button and uses the same name
		/// dispatch.
		/// </summary>
		private void edit_KB_Von_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				if (sender is Control)
				{
					double knr = 0;
					int snr = 0;
					switch (((Control)sender).Name)
					{
						case "editKZ_KB_Von":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editKZ_KB_Von.Text = knr.ToString();
							break;

						case "editOP_KB_Von":
							if (this.radioOP_Auswahl.SelectedIndex == 0)
							{
								if (StarteKontensuchdialog(out knr) == 0)
									this.editOP_KB_Von.Text = knr.ToString();
							}
							else
							{
								if (StarteSortierschluesselDialog(out snr) == 0)
									this.editOP_KB_Von.Text = snr.ToString();
							}
							break;

						case "editSK_KB_Von":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editSK_KB_Von.Text = knr.ToString();
							break;

						case "editPK_KB_Von":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editPK_KB_Von.Text = knr.ToString();
							break;

						case "editKS_KB_Von":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editKS_KB_Von.Text = knr.ToString();
							break;
					}
				}
			}
		}

		/// <summary>
		/// F2 counterpart for the "Bis" fields.
		/// </summary>
		private void edit_KB_Bis_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				if (sender is Control)
				{
					double knr = 0;
					int snr = 0;
					switch (((Control)sender).Name)
					{
						case "editKZ_KB_Bis":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editKZ_KB_Bis.Text = knr.ToString();
							break;

						case "editOP_KB_Bis":
							if (this.radioOP_Auswahl.SelectedIndex == 0)
							{
								if (StarteKontensuchdialog(out knr) == 0)
									this.editOP_KB_Bis.Text = knr.ToString();
							}
							else
							{
								if (StarteSortierschluesselDialog(out snr) == 0)
									this.editOP_KB_Bis.Text = snr.ToString();
							}
							break;

						case "editSK_KB_Bis":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editSK_KB_Bis.Text = knr.ToString();
							break;

						case "editPK_KB_Bis":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editPK_KB_Bis.Text = knr.ToString();
							break;

						case "editKS_KB_Bis":
							if (StarteKontensuchdialog(out knr) == 0)
								this.editKS_KB_Bis.Text = knr.ToString();
							break;
					}
				}
			}
		}

		/// <summary>
		/// F2 in the memo does the same insertion as btnKZ_KB_Auswahl_Click.
		/// </summary>
		private void memoEditKZ_KB_Auswahl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				if (sender is Control)
				{
					double knr = 0;
					if (StarteKontensuchdialog(out knr) == 0)
					{
						string input = null;

						if (this.memoEditKZ_KB_Auswahl.SelectionStart != 0 && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart - 1] != ';' && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart - 1] != '-')
							input += ";";

						input += knr.ToString();

						if (this.memoEditKZ_KB_Auswahl.SelectionStart != this.memoEditKZ_KB_Auswahl.Text.Length && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart] != ';' && this.memoEditKZ_KB_Auswahl.Text[this.memoEditKZ_KB_Auswahl.SelectionStart] != '-')
							input += ";";

						this.memoEditKZ_KB_Auswahl.Text = this.memoEditKZ_KB_Auswahl.Text.Insert(this.memoEditKZ_KB_Auswahl.SelectionStart, input);
					}
				}
			}
		}

		/// <summary>
		/// Keeps "Von" at or before "Bis" by period number. If Von moves past Bis, Bis jumps to
		/// Von's index. This works because both combos hold the same keys in the same order.
		/// </summary>
		private void comboKZ_Von_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboKZ_Von.SelectedItem != null && this.comboKZ_Bis.SelectedItem != null)
			{
				// Items come only from the map's keys and typing is disabled, so the lookups find
				// their keys.
				if (this._periodeMap[this.comboKZ_Von.SelectedItem.ToString()] > this._periodeMap[this.comboKZ_Bis.SelectedItem.ToString()])
				{
					this.comboKZ_Bis.SelectedIndex = this.comboKZ_Von.SelectedIndex;
				}
			}
		}

		/// <summary>
		/// Same rule from the other side: if Bis moves before Von, Von jumps to Bis's index.
		/// </summary>
		private void comboKZ_Bis_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboKZ_Von.SelectedItem != null && this.comboKZ_Bis.SelectedItem != null)
			{
				if (this._periodeMap[this.comboKZ_Bis.SelectedItem.ToString()] < this._periodeMap[this.comboKZ_Von.SelectedItem.ToString()])
				{
					this.comboKZ_Von.SelectedIndex = this.comboKZ_Bis.SelectedIndex;
				}
			}
		}

		#endregion

		#region Helper

		private void FillControlsFromData()
		{
			// Consolidation is off and cleared unless the fibu reports BWAKonsolidiert. Only then
			// is the saved value applied.
			this.cbKonsolidierung.Enabled = false;
			this.cbKonsolidierung.Checked = false;
			if (this._fibu != null && this._fibu.BWAKonsolidiert)
			{
				this.cbKonsolidierung.Enabled = true;
				this.cbKonsolidierung.Checked = this.Vorlaufdaten.BWAKonsolidierung;
			}

			// Tab index 0 to 4 follows the TabPages order: KZ, OP, SK, PK, KS. IsDataCorrect
			// switches on the same numbers.
			this.tabControl.SelectedTabPageIndex = this.Vorlaufdaten.AktiveFunktion;

			// comboBoxen der Ansichten füllen
			this.comboKZ_Ansicht.Properties.Items.Add("Standard");
			// "Standard" is added first to each view combo, followed by the names from
			// Tools.ListAnsichten.
			this.comboOP_Ansicht.Properties.Items.Add("Standard");
			this.comboSK_Ansicht.Properties.Items.Add("Standard");
			this.comboPK_Ansicht.Properties.Items.Add("Standard");
			this.comboKS_Ansicht.Properties.Items.Add("Standard");
			foreach (var item in Tools.ListAnsichten())
			{
				this.comboKZ_Ansicht.Properties.Items.Add(item);
				this.comboOP_Ansicht.Properties.Items.Add(item);
				this.comboSK_Ansicht.Properties.Items.Add(item);
				this.comboPK_Ansicht.Properties.Items.Add(item);
				this.comboKS_Ansicht.Properties.Items.Add(item);
			}


			#region KZ

			this.cbVerdichtungenNichtExpandieren.Checked = this.Vorlaufdaten.KzVerdichtungNichtExpandieren;

			// Konten
			this.radioKZ_KB.SelectedIndex = this.Vorlaufdaten.KZ_KontenBereich;
			// The radio index is set before the texts. A changed index raises SelectedIndexChanged
			// and enables the matching fields; if the index equals the current one, the designer's
			// disabled state stays.
			this.editKZ_KB_Von.Text = this.Vorlaufdaten.KZ_KtoNr_Von.ToString();
			this.editKZ_KB_Bis.Text = this.Vorlaufdaten.KZ_KtoNr_Bis.ToString();
			this.memoEditKZ_KB_Auswahl.Text = this.Vorlaufdaten.KZ_KtoNr_Auswahl;

			// Ansicht
			this.comboKZ_Ansicht.SelectedItem = this.Vorlaufdaten.KZ_Ansicht;
			// Falls back to "Standard" when the saved view gives no selection.
			if (this.comboKZ_Ansicht.SelectedItem == null)
				this.comboKZ_Ansicht.SelectedItem = "Standard";

			// Zeitraum
			this.comboKZ_Von.Properties.Items.AddRange(this._periodeMap.Keys);
			// Both combos receive identical item lists, which the two combo handlers rely on when
			// they copy an index across.
			this.comboKZ_Bis.Properties.Items.AddRange(this._periodeMap.Keys);

			// Each open starts with the first-to-last period. The saved KZ_Periode values are not
			// read back here. With an empty map, Count - 1 is -1.
			this.comboKZ_Von.SelectedIndex = 0;
			this.comboKZ_Bis.SelectedIndex = this.comboKZ_Bis.Properties.Items.Count - 1;

			#endregion

			#region OP

			// Auswahl
			this.radioOP_Auswahl.SelectedIndex = this.Vorlaufdaten.OP_DatenBereich;

			// Konten
			this.radioOP_KB.SelectedIndex = this.Vorlaufdaten.OP_KontenBereich;
			// The OP bounds may hold sort keys rather than account numbers, depending on
			// OP_DatenBereich set just above.
			this.editOP_KB_Von.Text = this.Vorlaufdaten.OP_KtoNr_Von.ToString();
			this.editOP_KB_Bis.Text = this.Vorlaufdaten.OP_KtoNr_Bis.ToString();

			// Ansicht
			this.comboOP_Ansicht.SelectedItem = this.Vorlaufdaten.OP_Ansicht;
			if (this.comboOP_Ansicht.SelectedItem == null)
				this.comboOP_Ansicht.SelectedItem = "Standard";

			#endregion

			#region SK

			// Konten
			this.radioSK_KB.SelectedIndex = this.Vorlaufdaten.SK_KontenBereich;
			// Same pattern for SK, PK and KS: radio index, bounds as text, then view with the
			// "Standard" fallback.
			this.editSK_KB_Von.Text = this.Vorlaufdaten.SK_KtoNr_Von.ToString();
			this.editSK_KB_Bis.Text = this.Vorlaufdaten.SK_KtoNr_Bis.ToString();

			// Ansicht
			this.comboSK_Ansicht.SelectedItem = this.Vorlaufdaten.SK_Ansicht;
			if (this.comboSK_Ansicht.SelectedItem == null)
				this.comboSK_Ansicht.SelectedItem = "Standard";

			#endregion

			#region PK

			// Konten
			this.radioPK_KB.SelectedIndex = this.Vorlaufdaten.PK_KontenBereich;
			this.editPK_KB_Von.Text = this.Vorlaufdaten.PK_KtoNr_Von.ToString();
			this.editPK_KB_Bis.Text = this.Vorlaufdaten.PK_KtoNr_Bis.ToString();

			// Ansicht
			this.comboPK_Ansicht.SelectedItem = this.Vorlaufdaten.PK_Ansicht;
			if (this.comboPK_Ansicht.SelectedItem == null)
				this.comboPK_Ansicht.SelectedItem = "Standard";

			#endregion

			#region KS

			// Konten
			this.radioKS_KB.SelectedIndex = this.Vorlaufdaten.KS_KontenBereich;
			this.editKS_KB_Von.Text = this.Vorlaufdaten.KS_KtoNr_Von.ToString();
			this.editKS_KB_Bis.Text = this.Vorlaufdaten.KS_KtoNr_Bis.ToString();

			// Ansicht
			this.comboKS_Ansicht.SelectedItem = this.Vorlaufdaten.KS_Ansicht;
			if (this.comboKS_Ansicht.SelectedItem == null)
				this.comboKS_Ansicht.SelectedItem = "Standard";

			#endregion
		}

		/// <summary>
		/// Reverse of FillControlsFromData. It runs only after IsDataCorrect succeeds and writes
		/// every tab's values into Vorlaufdaten.
		/// </summary>
		private void FillDataFromControls()
		{
			// A disabled checkbox was cleared on load, so it is stored as false.
			this.Vorlaufdaten.BWAKonsolidierung = this.cbKonsolidierung.Checked;

			this.Vorlaufdaten.AktiveFunktion = this.tabControl.SelectedTabPageIndex;

			#region KZ

			this.Vorlaufdaten.KzVerdichtungNichtExpandieren = this.cbVerdichtungenNichtExpandieren.Checked;

			// Konten
			this.Vorlaufdaten.KZ_KontenBereich = this.radioKZ_KB.SelectedIndex;
			// Parses even when "Alle" is selected, because the fields still hold the numbers
			// loaded from the profile.
			this.Vorlaufdaten.KZ_KtoNr_Von = Double.Parse(this.editKZ_KB_Von.Text);
			this.Vorlaufdaten.KZ_KtoNr_Bis = Double.Parse(this.editKZ_KB_Bis.Text);
			// Stored as shown. When KZ is active in Auswahl mode, IsDataCorrect has already
			// removed line breaks from it.
			this.Vorlaufdaten.KZ_KtoNr_Auswahl = this.memoEditKZ_KB_Auswahl.Text;

			// Ansicht
			this.Vorlaufdaten.KZ_Ansicht = this.comboKZ_Ansicht.SelectedItem.ToString();

			// Zeitraum
			if (this.comboKZ_Von.SelectedItem != null)
				this.Vorlaufdaten.KZ_Periode_Von = this._periodeMap[this.comboKZ_Von.SelectedItem.ToString()];
			// Period numbers come from the map. Without a selection the loaded value stays
			// unchanged.
			if (this.comboKZ_Bis.SelectedItem != null)
				this.Vorlaufdaten.KZ_Periode_Bis = this._periodeMap[this.comboKZ_Bis.SelectedItem.ToString()];

			#endregion

			#region OP

			// Auswahl
			this.Vorlaufdaten.OP_DatenBereich = this.radioOP_Auswahl.SelectedIndex;

			// Konten
			this.Vorlaufdaten.OP_KontenBereich = this.radioOP_KB.SelectedIndex;
			// Same parsing for the OP, SK, PK and KS bounds, each followed by the selected view
			// name.
			this.Vorlaufdaten.OP_KtoNr_Von = Double.Parse(this.editOP_KB_Von.Text);
			this.Vorlaufdaten.OP_KtoNr_Bis = Double.Parse(this.editOP_KB_Bis.Text);

			// Ansicht
			this.Vorlaufdaten.OP_Ansicht = this.comboOP_Ansicht.SelectedItem.ToString();

			#endregion

			#region SK

			// Konten
			this.Vorlaufdaten.SK_KontenBereich = this.radioSK_KB.SelectedIndex;
			this.Vorlaufdaten.SK_KtoNr_Von = Double.Parse(this.editSK_KB_Von.Text);
			this.Vorlaufdaten.SK_KtoNr_Bis = Double.Parse(this.editSK_KB_Bis.Text);

			// Ansicht
			this.Vorlaufdaten.SK_Ansicht = this.comboSK_Ansicht.SelectedItem.ToString();

			#endregion

			#region PK

			// Konten
			this.Vorlaufdaten.PK_KontenBereich = this.radioPK_KB.SelectedIndex;
			this.Vorlaufdaten.PK_KtoNr_Von = Double.Parse(this.editPK_KB_Von.Text);
			this.Vorlaufdaten.PK_KtoNr_Bis = Double.Parse(this.editPK_KB_Bis.Text);

			// Ansicht
			this.Vorlaufdaten.PK_Ansicht = this.comboPK_Ansicht.SelectedItem.ToString();

			#endregion

			#region KS

			// Konten
			this.Vorlaufdaten.KS_KontenBereich = this.radioKS_KB.SelectedIndex;
			this.Vorlaufdaten.KS_KtoNr_Von = Double.Parse(this.editKS_KB_Von.Text);
			this.Vorlaufdaten.KS_KtoNr_Bis = Double.Parse(this.editKS_KB_Bis.Text);

			// Ansicht
			this.Vorlaufdaten.KS_Ansicht = this.comboKS_Ansicht.SelectedItem.ToString();

			#endregion
		}

		// Dialog zur SachKontonummer Suche starten.
		private int StarteKontensuchdialog(out double knr)
		{
			// Returns 0 and the chosen number on success. Returns -1 with knr = 0 when fibu or
			// fiscal year is missing or the fibu dialog returns nonzero.
			int result = -1;
			knr = 0;

			if (this._fibu != null && this._wj != null)
			{
				double wahl = 0;
				double monatsSaldo = 0;
				string kontenbezeichnung = "";
				// The form handle is the owner window, and the search starts at the fiscal year's
				// beginning over KontenBereich.Gesamt. Only the chosen number is used; the name
				// and monthly balance are discarded.
				if (this._fibu.StarteKontensuchdialog(this.Handle, this._wj.Beginn, KontenBereich.Gesamt, out wahl, out kontenbezeichnung, out monatsSaldo) == 0)
				{
					knr = wahl;
					result = 0;
				}
			}

			return result;
		}

		// Dialog zur Sortierschlüssel Suche starten.
		private int StarteSortierschluesselDialog(out int snr)
		{
			// Same 0 / -1 contract as StarteKontensuchdialog, with snr = 0 on failure. It requires
			// both fibu and fiscal year even though only the fibu is called.
			int result = -1;
			snr = 0;

			if (this._fibu != null && this._wj != null)
			{
				int wahl = 0;
				string kontenbezeichnung = "";
				// Only the selected key number is passed back; the returned name is discarded.
				if (this._fibu.StarteSortSlDialog(this.Handle, out wahl, out kontenbezeichnung) == 0)
				{
					snr = wahl;
					result = 0;
				}
			}

			return result;
		}

		/// <summary>
		/// Checks only the active tab, and nothing in "Alle" mode. Each branch stops at the first
		/// failing rule and shows one message. KZ, OP (by account number) and KS accept a number in
		/// the Sach range or a personal range, SK only the Sach range, and PK only a debtor or
		/// creditor range.
		/// </summary>
		private bool IsDataCorrect()
		{
			bool bResult = true;

			double von = 0;
			double bis = 0;

			// Tab indices follow the TabPages order set in InitializeComponent.
			switch (this.tabControl.SelectedTabPageIndex)
			{
				// KZ
				case 0:
					if (this.radioKZ_KB.SelectedIndex == 1)
					{
						// TryParse fails on empty text, which is how a missing bound is detected.
						if (!double.TryParse(this.editKZ_KB_Von.Text, out von) || !double.TryParse(this.editKZ_KB_Bis.Text, out bis))
						{
							MessageBox.Show("Kontonummer \"Von\" und \"Bis\" müssen angegeben sein.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (bis < von)
						{
							MessageBox.Show("Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(von) && !IsValidPersKontonummer(von))
						{
							// A bound passes if it lies in the Sach range or in a debtor or
							// creditor range. Example: with Sach 1000–1999 and debtors
							// 10000–19999, 15000 passes through the personal check.
							MessageBox.Show("Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(bis) && !IsValidPersKontonummer(bis))
						{
							MessageBox.Show("Kontonummer \"Bis\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
					}
					else if (this.radioKZ_KB.SelectedIndex == 2)
					{
						// Zeilenumbrüche entfernen
						this.memoEditKZ_KB_Auswahl.Text = System.Text.RegularExpressions.Regex.Replace(this.memoEditKZ_KB_Auswahl.Text, @"\r\n?|\n", string.Empty);
						// Line breaks have already been removed, so only digits, spaces, ';' and
						// '-' are allowed here.
						if (!IsValidInput(this.memoEditKZ_KB_Auswahl.Text))
						{
							MessageBox.Show("Es dürfen nur durch Semikolon getrennte, gültige Kontonummern eingetragen werden, bzw. Kontonummern \"Von\"-\"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else
						{
							string[] eingaben = this.memoEditKZ_KB_Auswahl.Text.Split(';');

							foreach (var eingabe in eingaben)
							{
								try
								{
									if (eingabe.Contains("-"))
									{
										string[] bereich = eingabe.Split('-');
										von = Convert.ToDouble(bereich[0]);
										bis = Convert.ToDouble(bereich[1]);
									}
									else
									{
										von = Convert.ToDouble(eingabe);
										bis = Convert.ToDouble(eingabe);
									}
								}
								catch (Exception)
								{
									MessageBox.Show("Es dürfen nur durch Semikolon getrennte, gültige Kontonummern eingetragen werden, bzw. Kontonummern \"Von\"-\"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
									bResult = false;
									// The first failing entry stops the loop, so only one message
									// appears.
									break;
								}

								if (bis < von) // von ist größer als bis
								{
									MessageBox.Show("Eine Kontonummer \"Von\" ist größer als eine Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
									bResult = false;
									break;
								}
								else if (!IsValidSachKontonummer(von) && !IsValidPersKontonummer(von))
								{
									MessageBox.Show("Eine Kontonummer liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
									bResult = false;
									break;
								}
								else if (!IsValidSachKontonummer(bis) && !IsValidPersKontonummer(bis))
								{
									MessageBox.Show("Eine Kontonummer liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
									bResult = false;
									break;
								}
							}
						}
					}
					break;

				// OP
				case 1:
					// The range check only applies when selecting by account number. Sort-key
					// bounds are only checked for being present and in order.
					if (this.radioOP_KB.SelectedIndex == 1)
					{
						if (!double.TryParse(this.editOP_KB_Von.Text, out von) || !double.TryParse(this.editOP_KB_Bis.Text, out bis))
						{
							MessageBox.Show("Kontonummer \"Von\" und \"Bis\" müssen angegeben sein.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (bis < von)
						{
							MessageBox.Show("Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (this.radioOP_Auswahl.SelectedIndex == 0 && !IsValidSachKontonummer(von) && !IsValidPersKontonummer(von))
						{
							MessageBox.Show("Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (this.radioOP_Auswahl.SelectedIndex == 0 && !IsValidSachKontonummer(bis) && !IsValidPersKontonummer(bis))
						{
							MessageBox.Show("Kontonummer \"Bis\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
					}
					break;

				// SK
				case 2:
					// SK accepts only numbers inside the Sach range.
					if (this.radioSK_KB.SelectedIndex == 1)
					{
						if (!double.TryParse(this.editSK_KB_Von.Text, out von) || !double.TryParse(this.editSK_KB_Bis.Text, out bis))
						{
							MessageBox.Show("Kontonummer \"Von\" und \"Bis\" müssen angegeben sein.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (bis < von)
						{
							MessageBox.Show("Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(von))
						{
							MessageBox.Show("Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(bis))
						{
							MessageBox.Show("Kontonummer \"Bis\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
					}
					break;

				// PK
				case 3:
					if (this.radioPK_KB.SelectedIndex == 1)
					{
						// PK uses its own locals and accepts only numbers inside the debtor or
						// creditor range.
						if (!double.TryParse(this.editPK_KB_Von.Text, out var kontoVon) || !double.TryParse(this.editPK_KB_Bis.Text, out var kontoBis))
						{
							MessageBox.Show("Kontonummer \"Von\" und \"Bis\" müssen angegeben sein.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (kontoBis < kontoVon)
						{
							MessageBox.Show("Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidPersKontonummer(kontoVon))
						{
							MessageBox.Show("Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidPersKontonummer(kontoBis))
						{
							MessageBox.Show("Kontonummer \"Bis\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
					}
					break;

				// KS
				case 4:
					// KS applies the same Sach-or-personal rule as KZ and OP.
					if (this.radioKS_KB.SelectedIndex == 1)
					{
						if (!double.TryParse(this.editKS_KB_Von.Text, out von) || !double.TryParse(this.editKS_KB_Bis.Text, out bis))
						{
							MessageBox.Show("Kontonummer \"Von\" und \"Bis\" müssen angegeben sein.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (bis < von)
						{
							MessageBox.Show("Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(von) && !IsValidPersKontonummer(von))
						{
							MessageBox.Show("Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
						else if (!IsValidSachKontonummer(bis) && !IsValidPersKontonummer(bis))
						{
							MessageBox.Show("Kontonummer \"Bis\" liegt außerhalb des zulässigen Kontenbereichs.", VorlaufDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
							bResult = false;
						}
					}
					break;
			}

			return bResult;
		}

		/// <summary>
		/// Both bounds are inclusive. Example: with a range of 1000–1999, 1999 is valid and 2000 is
		/// not.
		/// </summary>
		private bool IsValidSachKontonummer(double kontonr)
		{
			var result = true;
			if (kontonr < this._sachBereichVon || kontonr > this._sachBereichBis)
				result = false;
			return result;
		}
		/// <summary>
		/// Valid when the number lies in the debtor range or in the creditor range, both inclusive.
		/// It fails only when both inclusive tests fail.
		/// </summary>
		private bool IsValidPersKontonummer(double kontonr)
		{
			var result = true;
			if (kontonr < this._debBereichVon || kontonr > this._debBereichBis)
			{
				if (kontonr < this._kredBereichVon || kontonr > this._kredBereichBis)
					result = false;
			}
			return result;
		}

		/// <summary>
		/// Hilfsmethode um die Eingabender MemoEdit zu überprüfen.
		/// Nur Ziffern, Leerzeichen, Semikola und '-' sind zulässig.
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		private bool IsValidInput(string input)
		{
			bool bResult = true;
			// Each character is matched against this one-character class on its own. Example:
			// "1000;2000-2999" passes, while "1000,2000" fails at ','. An empty string returns
			// true.
			string expression = "[0-9 ;-]";

			foreach (char c in input)
			{
				if (!(System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), expression, System.Text.RegularExpressions.RegexOptions.IgnoreCase)))
				{
					bResult = false;
				}
			}

			return bResult;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees the components container before the base form disposes its controls.
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung -
		/// Die Größe des Quelltextes mit dieser Methode nicht ändern.
		/// </summary>
		private void InitializeComponent()
		{
			resourceImageCollection1 = new ResourceImageCollection();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			simpleButton1 = new SimpleButton();
			simpleButton2 = new SimpleButton();
			textEdit1 = new TextEdit();
			textEdit2 = new TextEdit();
			radioGroup1 = new RadioGroup();
			simpleButton6 = new SimpleButton();
			simpleButton7 = new SimpleButton();
			simpleButton8 = new SimpleButton();
			comboBoxEdit2 = new ComboBoxEdit();
			tabKS = new XtraTabPage();
			groupKS_Ansicht = new GroupControl();
			comboKS_Ansicht = new ComboBoxEdit();
			groupKS_KB = new GroupControl();
			btnKS_KB_Bis = new SimpleButton();
			btnKS_KB_Von = new SimpleButton();
			editKS_KB_Bis = new TextEdit();
			editKS_KB_Von = new TextEdit();
			radioKS_KB = new RadioGroup();
			tabPK = new XtraTabPage();
			groupPK_Ansicht = new GroupControl();
			comboPK_Ansicht = new ComboBoxEdit();
			groupPK_KB = new GroupControl();
			btnPK_KB_Bis = new SimpleButton();
			btnPK_KB_Von = new SimpleButton();
			editPK_KB_Bis = new TextEdit();
			editPK_KB_Von = new TextEdit();
			radioPK_KB = new RadioGroup();
			tabSK = new XtraTabPage();
			groupSK_Ansicht = new GroupControl();
			comboSK_Ansicht = new ComboBoxEdit();
			groupSK_KB = new GroupControl();
			btnSK_KB_Bis = new SimpleButton();
			btnSK_KB_Von = new SimpleButton();
			editSK_KB_Bis = new TextEdit();
			editSK_KB_Von = new TextEdit();
			radioSK_KB = new RadioGroup();
			tabOP = new XtraTabPage();
			groupOP_Auswahl = new GroupControl();
			radioOP_Auswahl = new RadioGroup();
			groupOP_Ansicht = new GroupControl();
			comboOP_Ansicht = new ComboBoxEdit();
			groupOP_KB = new GroupControl();
			btnOP_KB_Bis = new SimpleButton();
			btnOP_KB_Von = new SimpleButton();
			editOP_KB_Bis = new TextEdit();
			editOP_KB_Von = new TextEdit();
			radioOP_KB = new RadioGroup();
			tabKZ = new XtraTabPage();
			cbVerdichtungenNichtExpandieren = new CheckEdit();
			groupKZ_Periode = new GroupControl();
			labelKZ_Bis = new LabelControl();
			labelKZ_Von = new LabelControl();
			comboKZ_Bis = new ComboBoxEdit();
			comboKZ_Von = new ComboBoxEdit();
			groupKZ_Ansicht = new GroupControl();
			comboKZ_Ansicht = new ComboBoxEdit();
			groupKZ_KB = new GroupControl();
			btnKZ_KB_Auswahl = new SimpleButton();
			btnKZ_KB_Bis = new SimpleButton();
			memoEditKZ_KB_Auswahl = new MemoEdit();
			btnKZ_KB_Von = new SimpleButton();
			editKZ_KB_Bis = new TextEdit();
			editKZ_KB_Von = new TextEdit();
			radioKZ_KB = new RadioGroup();
			tabControl = new XtraTabControl();
			cbKonsolidierung = new CheckEdit();
			pdfHelpProvider1 = new PDFHelpProvider();
			((ISupportInitialize)resourceImageCollection1).BeginInit();
			((ISupportInitialize)textEdit1.Properties).BeginInit();
			((ISupportInitialize)textEdit2.Properties).BeginInit();
			((ISupportInitialize)radioGroup1.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit2.Properties).BeginInit();
			tabKS.SuspendLayout();
			((ISupportInitialize)groupKS_Ansicht).BeginInit();
			groupKS_Ansicht.SuspendLayout();
			((ISupportInitialize)comboKS_Ansicht.Properties).BeginInit();
			((ISupportInitialize)groupKS_KB).BeginInit();
			groupKS_KB.SuspendLayout();
			((ISupportInitialize)editKS_KB_Bis.Properties).BeginInit();
			((ISupportInitialize)editKS_KB_Von.Properties).BeginInit();
			((ISupportInitialize)radioKS_KB.Properties).BeginInit();
			tabPK.SuspendLayout();
			((ISupportInitialize)groupPK_Ansicht).BeginInit();
			groupPK_Ansicht.SuspendLayout();
			((ISupportInitialize)comboPK_Ansicht.Properties).BeginInit();
			((ISupportInitialize)groupPK_KB).BeginInit();
			groupPK_KB.SuspendLayout();
			((ISupportInitialize)editPK_KB_Bis.Properties).BeginInit();
			((ISupportInitialize)editPK_KB_Von.Properties).BeginInit();
			((ISupportInitialize)radioPK_KB.Properties).BeginInit();
			tabSK.SuspendLayout();
			((ISupportInitialize)groupSK_Ansicht).BeginInit();
			groupSK_Ansicht.SuspendLayout();
			((ISupportInitialize)comboSK_Ansicht.Properties).BeginInit();
			((ISupportInitialize)groupSK_KB).BeginInit();
			groupSK_KB.SuspendLayout();
			((ISupportInitialize)editSK_KB_Bis.Properties).BeginInit();
			((ISupportInitialize)editSK_KB_Von.Properties).BeginInit();
			((ISupportInitialize)radioSK_KB.Properties).BeginInit();
			tabOP.SuspendLayout();
			((ISupportInitialize)groupOP_Auswahl).BeginInit();
			groupOP_Auswahl.SuspendLayout();
			((ISupportInitialize)radioOP_Auswahl.Properties).BeginInit();
			((ISupportInitialize)groupOP_Ansicht).BeginInit();
			groupOP_Ansicht.SuspendLayout();
			((ISupportInitialize)comboOP_Ansicht.Properties).BeginInit();
			((ISupportInitialize)groupOP_KB).BeginInit();
			groupOP_KB.SuspendLayout();
			((ISupportInitialize)editOP_KB_Bis.Properties).BeginInit();
			((ISupportInitialize)editOP_KB_Von.Properties).BeginInit();
			((ISupportInitialize)radioOP_KB.Properties).BeginInit();
			tabKZ.SuspendLayout();
			((ISupportInitialize)cbVerdichtungenNichtExpandieren.Properties).BeginInit();
			((ISupportInitialize)groupKZ_Periode).BeginInit();
			groupKZ_Periode.SuspendLayout();
			((ISupportInitialize)comboKZ_Bis.Properties).BeginInit();
			((ISupportInitialize)comboKZ_Von.Properties).BeginInit();
			((ISupportInitialize)groupKZ_Ansicht).BeginInit();
			groupKZ_Ansicht.SuspendLayout();
			((ISupportInitialize)comboKZ_Ansicht.Properties).BeginInit();
			((ISupportInitialize)groupKZ_KB).BeginInit();
			groupKZ_KB.SuspendLayout();
			((ISupportInitialize)memoEditKZ_KB_Auswahl.Properties).BeginInit();
			((ISupportInitialize)editKZ_KB_Bis.Properties).BeginInit();
			((ISupportInitialize)editKZ_KB_Von.Properties).BeginInit();
			((ISupportInitialize)radioKZ_KB.Properties).BeginInit();
			((ISupportInitialize)tabControl).BeginInit();
			tabControl.SuspendLayout();
			((ISupportInitialize)cbKonsolidierung.Properties).BeginInit();
			SuspendLayout();
			//
			// resourceImageCollection1
			//
			resourceImageCollection1.ImageSize = new Size(16, 16);
			resourceImageCollection1.ImageStream = null;
			resourceImageCollection1.IsDpiAware = DefaultBoolean.False;
			resourceImageCollection1.ListKey = "Images16";
			//
			// btnOK
			//
			btnOK.Location = new Point(465, 22);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			//
			// btnCancel
			//
			btnCancel.Location = new Point(465, 48);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Abbrechen";
			btnCancel.Click += btnCancel_Click;
			//
			// simpleButton1
			//
			simpleButton1.ImageOptions.ImageIndex = 60;
			simpleButton1.ImageOptions.ImageList = resourceImageCollection1;
			simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			simpleButton1.Location = new Point(176, 79);
			simpleButton1.Name = "simpleButton1";
			simpleButton1.Size = new Size(23, 23);
			simpleButton1.TabIndex = 4;
			//
			// simpleButton2
			//
			simpleButton2.ImageOptions.ImageIndex = 60;
			simpleButton2.ImageOptions.ImageList = resourceImageCollection1;
			simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			simpleButton2.Location = new Point(176, 53);
			simpleButton2.Name = "simpleButton2";
			simpleButton2.Size = new Size(23, 23);
			simpleButton2.TabIndex = 3;
			//
			// textEdit1
			//
			textEdit1.Location = new Point(71, 81);
			textEdit1.Name = "textEdit1";
			textEdit1.Properties.Mask.EditMask = "###############;";
			textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			textEdit1.Size = new Size(100, 20);
			textEdit1.TabIndex = 2;
			//
			// textEdit2
			//
			textEdit2.Location = new Point(71, 55);
			textEdit2.Name = "textEdit2";
			textEdit2.Properties.Mask.EditMask = "###############;";
			textEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			textEdit2.Size = new Size(100, 20);
			textEdit2.TabIndex = 1;
			//
			// radioGroup1
			//
			radioGroup1.EditValue = 0M;
			radioGroup1.Location = new Point(5, 23);
			radioGroup1.Name = "radioGroup1";
			radioGroup1.Properties.Appearance.BackColor = Color.Transparent;
			radioGroup1.Properties.Appearance.Options.UseBackColor = true;
			radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis") });
			radioGroup1.Size = new Size(72, 59);
			radioGroup1.TabIndex = 0;
			//
			// simpleButton6
			//
			simpleButton6.Location = new Point(168, 55);
			simpleButton6.Name = "simpleButton6";
			simpleButton6.Size = new Size(75, 23);
			simpleButton6.TabIndex = 3;
			simpleButton6.Text = "simpleButton5";
			//
			// simpleButton7
			//
			simpleButton7.Location = new Point(88, 55);
			simpleButton7.Name = "simpleButton7";
			simpleButton7.Size = new Size(75, 23);
			simpleButton7.TabIndex = 2;
			simpleButton7.Text = "simpleButton4";
			//
			// simpleButton8
			//
			simpleButton8.Location = new Point(7, 55);
			simpleButton8.Name = "simpleButton8";
			simpleButton8.Size = new Size(75, 23);
			simpleButton8.TabIndex = 1;
			simpleButton8.Text = "simpleButton3";
			//
			// comboBoxEdit2
			//
			comboBoxEdit2.Location = new Point(8, 29);
			comboBoxEdit2.Name = "comboBoxEdit2";
			comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEdit2.Size = new Size(235, 20);
			comboBoxEdit2.TabIndex = 0;
			//
			// tabKS
			//
			tabKS.Controls.Add(groupKS_Ansicht);
			tabKS.Controls.Add(groupKS_KB);
			tabKS.Name = "tabKS";
			tabKS.Size = new Size(442, 278);
			tabKS.Text = "Kontensalden";
			//
			// groupKS_Ansicht
			//
			groupKS_Ansicht.Controls.Add(comboKS_Ansicht);
			groupKS_Ansicht.Location = new Point(220, 3);
			groupKS_Ansicht.Name = "groupKS_Ansicht";
			groupKS_Ansicht.Size = new Size(211, 53);
			groupKS_Ansicht.TabIndex = 3;
			groupKS_Ansicht.Text = "Ansicht";
			//
			// comboKS_Ansicht
			//
			comboKS_Ansicht.Location = new Point(5, 25);
			comboKS_Ansicht.Name = "comboKS_Ansicht";
			comboKS_Ansicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboKS_Ansicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboKS_Ansicht.Size = new Size(201, 20);
			comboKS_Ansicht.TabIndex = 0;
			//
			// groupKS_KB
			//
			groupKS_KB.Controls.Add(btnKS_KB_Bis);
			groupKS_KB.Controls.Add(btnKS_KB_Von);
			groupKS_KB.Controls.Add(editKS_KB_Bis);
			groupKS_KB.Controls.Add(editKS_KB_Von);
			groupKS_KB.Controls.Add(radioKS_KB);
			groupKS_KB.Location = new Point(3, 3);
			groupKS_KB.Name = "groupKS_KB";
			groupKS_KB.Size = new Size(211, 112);
			groupKS_KB.TabIndex = 2;
			groupKS_KB.Text = "Kontenbereich";
			//
			// btnKS_KB_Bis
			//
			btnKS_KB_Bis.Enabled = false;
			btnKS_KB_Bis.ImageOptions.ImageIndex = 60;
			btnKS_KB_Bis.ImageOptions.ImageList = resourceImageCollection1;
			btnKS_KB_Bis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnKS_KB_Bis.Location = new Point(176, 79);
			btnKS_KB_Bis.Name = "btnKS_KB_Bis";
			btnKS_KB_Bis.Size = new Size(23, 23);
			btnKS_KB_Bis.TabIndex = 4;
			btnKS_KB_Bis.Click += btn_KB_Bis_Click;
			//
			// btnKS_KB_Von
			//
			btnKS_KB_Von.Enabled = false;
			btnKS_KB_Von.ImageOptions.ImageIndex = 60;
			btnKS_KB_Von.ImageOptions.ImageList = resourceImageCollection1;
			btnKS_KB_Von.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnKS_KB_Von.Location = new Point(176, 53);
			btnKS_KB_Von.Name = "btnKS_KB_Von";
			btnKS_KB_Von.Size = new Size(23, 23);
			btnKS_KB_Von.TabIndex = 3;
			btnKS_KB_Von.Click += btn_KB_Von_Click;
			//
			// editKS_KB_Bis
			//
			editKS_KB_Bis.Enabled = false;
			editKS_KB_Bis.Location = new Point(71, 81);
			editKS_KB_Bis.Name = "editKS_KB_Bis";
			editKS_KB_Bis.Properties.Mask.EditMask = "##############0;";
			editKS_KB_Bis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editKS_KB_Bis.Size = new Size(100, 20);
			editKS_KB_Bis.TabIndex = 2;
			editKS_KB_Bis.KeyDown += edit_KB_Bis_KeyDown;
			//
			// editKS_KB_Von
			//
			editKS_KB_Von.Enabled = false;
			editKS_KB_Von.Location = new Point(71, 55);
			editKS_KB_Von.Name = "editKS_KB_Von";
			editKS_KB_Von.Properties.Mask.EditMask = "##############0;";
			editKS_KB_Von.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editKS_KB_Von.Size = new Size(100, 20);
			editKS_KB_Von.TabIndex = 1;
			editKS_KB_Von.KeyDown += edit_KB_Von_KeyDown;
			//
			// radioKS_KB
			//
			radioKS_KB.EditValue = 0M;
			radioKS_KB.Location = new Point(5, 23);
			radioKS_KB.Name = "radioKS_KB";
			radioKS_KB.Properties.Appearance.BackColor = Color.Transparent;
			radioKS_KB.Properties.Appearance.Options.UseBackColor = true;
			radioKS_KB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioKS_KB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis") });
			radioKS_KB.Size = new Size(72, 59);
			radioKS_KB.TabIndex = 0;
			radioKS_KB.SelectedIndexChanged += radio_KB_SelectedIndexChanged;
			//
			// tabPK
			//
			tabPK.Controls.Add(groupPK_Ansicht);
			tabPK.Controls.Add(groupPK_KB);
			tabPK.Name = "tabPK";
			tabPK.Size = new Size(442, 278);
			tabPK.Text = "Personenkonten";
			//
			// groupPK_Ansicht
			//
			groupPK_Ansicht.Controls.Add(comboPK_Ansicht);
			groupPK_Ansicht.Location = new Point(220, 3);
			groupPK_Ansicht.Name = "groupPK_Ansicht";
			groupPK_Ansicht.Size = new Size(211, 53);
			groupPK_Ansicht.TabIndex = 3;
			groupPK_Ansicht.Text = "Ansicht";
			//
			// comboPK_Ansicht
			//
			comboPK_Ansicht.Location = new Point(5, 25);
			comboPK_Ansicht.Name = "comboPK_Ansicht";
			comboPK_Ansicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboPK_Ansicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboPK_Ansicht.Size = new Size(201, 20);
			comboPK_Ansicht.TabIndex = 0;
			//
			// groupPK_KB
			//
			groupPK_KB.Controls.Add(btnPK_KB_Bis);
			groupPK_KB.Controls.Add(btnPK_KB_Von);
			groupPK_KB.Controls.Add(editPK_KB_Bis);
			groupPK_KB.Controls.Add(editPK_KB_Von);
			groupPK_KB.Controls.Add(radioPK_KB);
			groupPK_KB.Location = new Point(3, 3);
			groupPK_KB.Name = "groupPK_KB";
			groupPK_KB.Size = new Size(211, 112);
			groupPK_KB.TabIndex = 2;
			groupPK_KB.Text = "Kontenbereich";
			//
			// btnPK_KB_Bis
			//
			btnPK_KB_Bis.Enabled = false;
			btnPK_KB_Bis.ImageOptions.ImageIndex = 60;
			btnPK_KB_Bis.ImageOptions.ImageList = resourceImageCollection1;
			btnPK_KB_Bis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnPK_KB_Bis.Location = new Point(176, 79);
			btnPK_KB_Bis.Name = "btnPK_KB_Bis";
			btnPK_KB_Bis.Size = new Size(23, 23);
			btnPK_KB_Bis.TabIndex = 4;
			btnPK_KB_Bis.Click += btn_KB_Bis_Click;
			//
			// btnPK_KB_Von
			//
			btnPK_KB_Von.Enabled = false;
			btnPK_KB_Von.ImageOptions.ImageIndex = 60;
			btnPK_KB_Von.ImageOptions.ImageList = resourceImageCollection1;
			btnPK_KB_Von.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnPK_KB_Von.Location = new Point(176, 53);
			btnPK_KB_Von.Name = "btnPK_KB_Von";
			btnPK_KB_Von.Size = new Size(23, 23);
			btnPK_KB_Von.TabIndex = 3;
			btnPK_KB_Von.Click += btn_KB_Von_Click;
			//
			// editPK_KB_Bis
			//
			editPK_KB_Bis.Enabled = false;
			editPK_KB_Bis.Location = new Point(71, 81);
			editPK_KB_Bis.Name = "editPK_KB_Bis";
			editPK_KB_Bis.Properties.Mask.EditMask = "##############0;";
			editPK_KB_Bis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editPK_KB_Bis.Size = new Size(100, 20);
			editPK_KB_Bis.TabIndex = 2;
			editPK_KB_Bis.KeyDown += edit_KB_Bis_KeyDown;
			//
			// editPK_KB_Von
			//
			editPK_KB_Von.Enabled = false;
			editPK_KB_Von.Location = new Point(71, 55);
			editPK_KB_Von.Name = "editPK_KB_Von";
			editPK_KB_Von.Properties.Mask.EditMask = "##############0;";
			editPK_KB_Von.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editPK_KB_Von.Size = new Size(100, 20);
			editPK_KB_Von.TabIndex = 1;
			editPK_KB_Von.KeyDown += edit_KB_Von_KeyDown;
			//
			// radioPK_KB
			//
			radioPK_KB.EditValue = 0M;
			radioPK_KB.Location = new Point(5, 23);
			radioPK_KB.Name = "radioPK_KB";
			radioPK_KB.Properties.Appearance.BackColor = Color.Transparent;
			radioPK_KB.Properties.Appearance.Options.UseBackColor = true;
			radioPK_KB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioPK_KB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis") });
			radioPK_KB.Size = new Size(72, 59);
			radioPK_KB.TabIndex = 0;
			radioPK_KB.SelectedIndexChanged += radio_KB_SelectedIndexChanged;
			//
			// tabSK
			//
			tabSK.Controls.Add(groupSK_Ansicht);
			tabSK.Controls.Add(groupSK_KB);
			tabSK.Name = "tabSK";
			tabSK.Size = new Size(442, 278);
			tabSK.Text = "Sachkonten";
			//
			// groupSK_Ansicht
			//
			groupSK_Ansicht.Controls.Add(comboSK_Ansicht);
			groupSK_Ansicht.Location = new Point(220, 3);
			groupSK_Ansicht.Name = "groupSK_Ansicht";
			groupSK_Ansicht.Size = new Size(211, 53);
			groupSK_Ansicht.TabIndex = 3;
			groupSK_Ansicht.Text = "Ansicht";
			//
			// comboSK_Ansicht
			//
			comboSK_Ansicht.Location = new Point(5, 25);
			comboSK_Ansicht.Name = "comboSK_Ansicht";
			comboSK_Ansicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboSK_Ansicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboSK_Ansicht.Size = new Size(201, 20);
			comboSK_Ansicht.TabIndex = 0;
			//
			// groupSK_KB
			//
			groupSK_KB.Controls.Add(btnSK_KB_Bis);
			groupSK_KB.Controls.Add(btnSK_KB_Von);
			groupSK_KB.Controls.Add(editSK_KB_Bis);
			groupSK_KB.Controls.Add(editSK_KB_Von);
			groupSK_KB.Controls.Add(radioSK_KB);
			groupSK_KB.Location = new Point(3, 3);
			groupSK_KB.Name = "groupSK_KB";
			groupSK_KB.Size = new Size(211, 112);
			groupSK_KB.TabIndex = 2;
			groupSK_KB.Text = "Kontenbereich";
			//
			// btnSK_KB_Bis
			//
			btnSK_KB_Bis.Enabled = false;
			btnSK_KB_Bis.ImageOptions.ImageIndex = 60;
			btnSK_KB_Bis.ImageOptions.ImageList = resourceImageCollection1;
			btnSK_KB_Bis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnSK_KB_Bis.Location = new Point(176, 79);
			btnSK_KB_Bis.Name = "btnSK_KB_Bis";
			btnSK_KB_Bis.Size = new Size(23, 23);
			btnSK_KB_Bis.TabIndex = 4;
			btnSK_KB_Bis.Click += btn_KB_Bis_Click;
			//
			// btnSK_KB_Von
			//
			btnSK_KB_Von.Enabled = false;
			btnSK_KB_Von.ImageOptions.ImageIndex = 60;
			btnSK_KB_Von.ImageOptions.ImageList = resourceImageCollection1;
			btnSK_KB_Von.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnSK_KB_Von.Location = new Point(176, 53);
			btnSK_KB_Von.Name = "btnSK_KB_Von";
			btnSK_KB_Von.Size = new Size(23, 23);
			btnSK_KB_Von.TabIndex = 3;
			btnSK_KB_Von.Click += btn_KB_Von_Click;
			//
			// editSK_KB_Bis
			//
			editSK_KB_Bis.Enabled = false;
			editSK_KB_Bis.Location = new Point(71, 81);
			editSK_KB_Bis.Name = "editSK_KB_Bis";
			editSK_KB_Bis.Properties.Mask.EditMask = "##############0;";
			editSK_KB_Bis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editSK_KB_Bis.Size = new Size(100, 20);
			editSK_KB_Bis.TabIndex = 2;
			editSK_KB_Bis.KeyDown += edit_KB_Bis_KeyDown;
			//
			// editSK_KB_Von
			//
			editSK_KB_Von.Enabled = false;
			editSK_KB_Von.Location = new Point(71, 55);
			editSK_KB_Von.Name = "editSK_KB_Von";
			editSK_KB_Von.Properties.Mask.EditMask = "##############0;";
			editSK_KB_Von.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editSK_KB_Von.Size = new Size(100, 20);
			editSK_KB_Von.TabIndex = 1;
			editSK_KB_Von.KeyDown += edit_KB_Von_KeyDown;
			//
			// radioSK_KB
			//
			radioSK_KB.EditValue = 0M;
			radioSK_KB.Location = new Point(5, 23);
			radioSK_KB.Name = "radioSK_KB";
			radioSK_KB.Properties.Appearance.BackColor = Color.Transparent;
			radioSK_KB.Properties.Appearance.Options.UseBackColor = true;
			radioSK_KB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioSK_KB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis") });
			radioSK_KB.Size = new Size(72, 59);
			radioSK_KB.TabIndex = 0;
			radioSK_KB.SelectedIndexChanged += radio_KB_SelectedIndexChanged;
			//
			// tabOP
			//
			tabOP.Controls.Add(groupOP_Auswahl);
			tabOP.Controls.Add(groupOP_Ansicht);
			tabOP.Controls.Add(groupOP_KB);
			tabOP.Name = "tabOP";
			tabOP.Size = new Size(442, 278);
			tabOP.Text = "OPs";
			//
			// groupOP_Auswahl
			//
			groupOP_Auswahl.Controls.Add(radioOP_Auswahl);
			groupOP_Auswahl.Location = new Point(3, 3);
			groupOP_Auswahl.Name = "groupOP_Auswahl";
			groupOP_Auswahl.Size = new Size(211, 135);
			groupOP_Auswahl.TabIndex = 5;
			groupOP_Auswahl.Text = "Auswahl nach";
			//
			// radioOP_Auswahl
			//
			radioOP_Auswahl.EditValue = 0M;
			radioOP_Auswahl.Location = new Point(5, 23);
			radioOP_Auswahl.Name = "radioOP_Auswahl";
			radioOP_Auswahl.Properties.Appearance.BackColor = Color.Transparent;
			radioOP_Auswahl.Properties.Appearance.Options.UseBackColor = true;
			radioOP_Auswahl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioOP_Auswahl.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Kontonummer"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Sortierschlüssel 1"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2M, "Sortierschlüssel 2"), new DevExpress.XtraEditors.Controls.RadioGroupItem(3M, "Sortierschlüssel 3") });
			radioOP_Auswahl.Size = new Size(201, 107);
			radioOP_Auswahl.TabIndex = 0;
			//
			// groupOP_Ansicht
			//
			groupOP_Ansicht.Controls.Add(comboOP_Ansicht);
			groupOP_Ansicht.Location = new Point(220, 3);
			groupOP_Ansicht.Name = "groupOP_Ansicht";
			groupOP_Ansicht.Size = new Size(211, 53);
			groupOP_Ansicht.TabIndex = 2;
			groupOP_Ansicht.Text = "Ansicht";
			//
			// comboOP_Ansicht
			//
			comboOP_Ansicht.Location = new Point(5, 25);
			comboOP_Ansicht.Name = "comboOP_Ansicht";
			comboOP_Ansicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboOP_Ansicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboOP_Ansicht.Size = new Size(201, 20);
			comboOP_Ansicht.TabIndex = 0;
			//
			// groupOP_KB
			//
			groupOP_KB.Controls.Add(btnOP_KB_Bis);
			groupOP_KB.Controls.Add(btnOP_KB_Von);
			groupOP_KB.Controls.Add(editOP_KB_Bis);
			groupOP_KB.Controls.Add(editOP_KB_Von);
			groupOP_KB.Controls.Add(radioOP_KB);
			groupOP_KB.Location = new Point(3, 144);
			groupOP_KB.Name = "groupOP_KB";
			groupOP_KB.Size = new Size(211, 112);
			groupOP_KB.TabIndex = 1;
			groupOP_KB.Text = "Kontenbereich";
			//
			// btnOP_KB_Bis
			//
			btnOP_KB_Bis.Enabled = false;
			btnOP_KB_Bis.ImageOptions.ImageIndex = 60;
			btnOP_KB_Bis.ImageOptions.ImageList = resourceImageCollection1;
			btnOP_KB_Bis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnOP_KB_Bis.Location = new Point(176, 79);
			btnOP_KB_Bis.Name = "btnOP_KB_Bis";
			btnOP_KB_Bis.Size = new Size(23, 23);
			btnOP_KB_Bis.TabIndex = 4;
			btnOP_KB_Bis.Click += btn_KB_Bis_Click;
			//
			// btnOP_KB_Von
			//
			btnOP_KB_Von.Enabled = false;
			btnOP_KB_Von.ImageOptions.ImageIndex = 60;
			btnOP_KB_Von.ImageOptions.ImageList = resourceImageCollection1;
			btnOP_KB_Von.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnOP_KB_Von.Location = new Point(176, 53);
			btnOP_KB_Von.Name = "btnOP_KB_Von";
			btnOP_KB_Von.Size = new Size(23, 23);
			btnOP_KB_Von.TabIndex = 3;
			btnOP_KB_Von.Click += btn_KB_Von_Click;
			//
			// editOP_KB_Bis
			//
			editOP_KB_Bis.Enabled = false;
			editOP_KB_Bis.Location = new Point(71, 81);
			editOP_KB_Bis.Name = "editOP_KB_Bis";
			editOP_KB_Bis.Properties.Mask.EditMask = "##############0;";
			editOP_KB_Bis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editOP_KB_Bis.Size = new Size(100, 20);
			editOP_KB_Bis.TabIndex = 2;
			editOP_KB_Bis.KeyDown += edit_KB_Bis_KeyDown;
			//
			// editOP_KB_Von
			//
			editOP_KB_Von.Enabled = false;
			editOP_KB_Von.Location = new Point(71, 55);
			editOP_KB_Von.Name = "editOP_KB_Von";
			editOP_KB_Von.Properties.Mask.EditMask = "##############0;";
			editOP_KB_Von.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editOP_KB_Von.Size = new Size(100, 20);
			editOP_KB_Von.TabIndex = 1;
			editOP_KB_Von.KeyDown += edit_KB_Von_KeyDown;
			//
			// radioOP_KB
			//
			radioOP_KB.EditValue = 0M;
			radioOP_KB.Location = new Point(5, 23);
			radioOP_KB.Name = "radioOP_KB";
			radioOP_KB.Properties.Appearance.BackColor = Color.Transparent;
			radioOP_KB.Properties.Appearance.Options.UseBackColor = true;
			radioOP_KB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioOP_KB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis") });
			radioOP_KB.Size = new Size(72, 59);
			radioOP_KB.TabIndex = 0;
			radioOP_KB.SelectedIndexChanged += radio_KB_SelectedIndexChanged;
			//
			// tabKZ
			//
			tabKZ.Controls.Add(cbVerdichtungenNichtExpandieren);
			tabKZ.Controls.Add(groupKZ_Periode);
			tabKZ.Controls.Add(groupKZ_Ansicht);
			tabKZ.Controls.Add(groupKZ_KB);
			tabKZ.Name = "tabKZ";
			tabKZ.Size = new Size(442, 278);
			tabKZ.Text = "Kontierzeilen";
			//
			// cbVerdichtungenNichtExpandieren
			//
			cbVerdichtungenNichtExpandieren.Location = new Point(221, 63);
			cbVerdichtungenNichtExpandieren.Name = "cbVerdichtungenNichtExpandieren";
			cbVerdichtungenNichtExpandieren.Properties.Caption = "Verdichtungen nicht expandieren";
			cbVerdichtungenNichtExpandieren.Size = new Size(185, 20);
			cbVerdichtungenNichtExpandieren.TabIndex = 6;
			//
			// groupKZ_Periode
			//
			groupKZ_Periode.Controls.Add(labelKZ_Bis);
			groupKZ_Periode.Controls.Add(labelKZ_Von);
			groupKZ_Periode.Controls.Add(comboKZ_Bis);
			groupKZ_Periode.Controls.Add(comboKZ_Von);
			groupKZ_Periode.Location = new Point(3, 3);
			groupKZ_Periode.Name = "groupKZ_Periode";
			groupKZ_Periode.Size = new Size(211, 99);
			groupKZ_Periode.TabIndex = 5;
			groupKZ_Periode.Text = "Auswertungsmonat";
			//
			// labelKZ_Bis
			//
			labelKZ_Bis.Location = new Point(47, 66);
			labelKZ_Bis.Name = "labelKZ_Bis";
			labelKZ_Bis.Size = new Size(13, 13);
			labelKZ_Bis.TabIndex = 3;
			labelKZ_Bis.Text = "Bis";
			//
			// labelKZ_Von
			//
			labelKZ_Von.Location = new Point(47, 40);
			labelKZ_Von.Name = "labelKZ_Von";
			labelKZ_Von.Size = new Size(18, 13);
			labelKZ_Von.TabIndex = 2;
			labelKZ_Von.Text = "Von";
			//
			// comboKZ_Bis
			//
			comboKZ_Bis.Location = new Point(71, 63);
			comboKZ_Bis.Name = "comboKZ_Bis";
			comboKZ_Bis.Properties.Appearance.Options.UseTextOptions = true;
			comboKZ_Bis.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			comboKZ_Bis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboKZ_Bis.Properties.DropDownRows = 14;
			comboKZ_Bis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboKZ_Bis.Size = new Size(100, 20);
			comboKZ_Bis.TabIndex = 1;
			comboKZ_Bis.SelectedIndexChanged += comboKZ_Bis_SelectedIndexChanged;
			//
			// comboKZ_Von
			//
			comboKZ_Von.EditValue = "";
			comboKZ_Von.Location = new Point(71, 37);
			comboKZ_Von.Name = "comboKZ_Von";
			comboKZ_Von.Properties.Appearance.Options.UseTextOptions = true;
			comboKZ_Von.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			comboKZ_Von.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboKZ_Von.Properties.DropDownRows = 14;
			comboKZ_Von.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboKZ_Von.Size = new Size(100, 20);
			comboKZ_Von.TabIndex = 0;
			comboKZ_Von.SelectedIndexChanged += comboKZ_Von_SelectedIndexChanged;
			//
			// groupKZ_Ansicht
			//
			groupKZ_Ansicht.Controls.Add(comboKZ_Ansicht);
			groupKZ_Ansicht.Location = new Point(220, 3);
			groupKZ_Ansicht.Name = "groupKZ_Ansicht";
			groupKZ_Ansicht.Size = new Size(211, 53);
			groupKZ_Ansicht.TabIndex = 5;
			groupKZ_Ansicht.Text = "Ansicht";
			//
			// comboKZ_Ansicht
			//
			comboKZ_Ansicht.Location = new Point(5, 25);
			comboKZ_Ansicht.Name = "comboKZ_Ansicht";
			comboKZ_Ansicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboKZ_Ansicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboKZ_Ansicht.Size = new Size(201, 20);
			comboKZ_Ansicht.TabIndex = 0;
			//
			// groupKZ_KB
			//
			groupKZ_KB.Controls.Add(btnKZ_KB_Auswahl);
			groupKZ_KB.Controls.Add(btnKZ_KB_Bis);
			groupKZ_KB.Controls.Add(memoEditKZ_KB_Auswahl);
			groupKZ_KB.Controls.Add(btnKZ_KB_Von);
			groupKZ_KB.Controls.Add(editKZ_KB_Bis);
			groupKZ_KB.Controls.Add(editKZ_KB_Von);
			groupKZ_KB.Controls.Add(radioKZ_KB);
			groupKZ_KB.Location = new Point(3, 108);
			groupKZ_KB.Name = "groupKZ_KB";
			groupKZ_KB.Size = new Size(428, 167);
			groupKZ_KB.TabIndex = 1;
			groupKZ_KB.Text = "Kontenbereich";
			//
			// btnKZ_KB_Auswahl
			//
			btnKZ_KB_Auswahl.Enabled = false;
			btnKZ_KB_Auswahl.ImageOptions.ImageIndex = 60;
			btnKZ_KB_Auswahl.ImageOptions.ImageList = resourceImageCollection1;
			btnKZ_KB_Auswahl.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnKZ_KB_Auswahl.Location = new Point(400, 109);
			btnKZ_KB_Auswahl.Name = "btnKZ_KB_Auswahl";
			btnKZ_KB_Auswahl.Size = new Size(23, 48);
			btnKZ_KB_Auswahl.TabIndex = 5;
			btnKZ_KB_Auswahl.Click += btnKZ_KB_Auswahl_Click;
			//
			// btnKZ_KB_Bis
			//
			btnKZ_KB_Bis.Enabled = false;
			btnKZ_KB_Bis.ImageOptions.ImageIndex = 60;
			btnKZ_KB_Bis.ImageOptions.ImageList = resourceImageCollection1;
			btnKZ_KB_Bis.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnKZ_KB_Bis.Location = new Point(176, 81);
			btnKZ_KB_Bis.Name = "btnKZ_KB_Bis";
			btnKZ_KB_Bis.Size = new Size(23, 23);
			btnKZ_KB_Bis.TabIndex = 4;
			btnKZ_KB_Bis.Click += btn_KB_Bis_Click;
			//
			// memoEditKZ_KB_Auswahl
			//
			memoEditKZ_KB_Auswahl.Location = new Point(71, 109);
			memoEditKZ_KB_Auswahl.Name = "memoEditKZ_KB_Auswahl";
			memoEditKZ_KB_Auswahl.Size = new Size(323, 48);
			memoEditKZ_KB_Auswahl.TabIndex = 2;
			memoEditKZ_KB_Auswahl.KeyDown += memoEditKZ_KB_Auswahl_KeyDown;
			//
			// btnKZ_KB_Von
			//
			btnKZ_KB_Von.Enabled = false;
			btnKZ_KB_Von.ImageOptions.ImageIndex = 60;
			btnKZ_KB_Von.ImageOptions.ImageList = resourceImageCollection1;
			btnKZ_KB_Von.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			btnKZ_KB_Von.Location = new Point(176, 55);
			btnKZ_KB_Von.Name = "btnKZ_KB_Von";
			btnKZ_KB_Von.Size = new Size(23, 23);
			btnKZ_KB_Von.TabIndex = 3;
			btnKZ_KB_Von.Click += btn_KB_Von_Click;
			//
			// editKZ_KB_Bis
			//
			editKZ_KB_Bis.Enabled = false;
			editKZ_KB_Bis.Location = new Point(71, 83);
			editKZ_KB_Bis.Name = "editKZ_KB_Bis";
			editKZ_KB_Bis.Properties.Mask.EditMask = "##############0;";
			editKZ_KB_Bis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editKZ_KB_Bis.Size = new Size(100, 20);
			editKZ_KB_Bis.TabIndex = 2;
			editKZ_KB_Bis.KeyDown += edit_KB_Bis_KeyDown;
			//
			// editKZ_KB_Von
			//
			editKZ_KB_Von.Enabled = false;
			editKZ_KB_Von.Location = new Point(71, 57);
			editKZ_KB_Von.Name = "editKZ_KB_Von";
			editKZ_KB_Von.Properties.Mask.EditMask = "##############0;";
			editKZ_KB_Von.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			editKZ_KB_Von.Size = new Size(100, 20);
			editKZ_KB_Von.TabIndex = 1;
			editKZ_KB_Von.KeyDown += edit_KB_Von_KeyDown;
			//
			// radioKZ_KB
			//
			radioKZ_KB.EditValue = 0M;
			radioKZ_KB.Location = new Point(5, 23);
			radioKZ_KB.Name = "radioKZ_KB";
			radioKZ_KB.Properties.Appearance.BackColor = Color.Transparent;
			radioKZ_KB.Properties.Appearance.Options.UseBackColor = true;
			radioKZ_KB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			radioKZ_KB.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "Alle"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "Von/Bis"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2M, "Auswahl") });
			radioKZ_KB.Size = new Size(72, 117);
			radioKZ_KB.TabIndex = 0;
			radioKZ_KB.SelectedIndexChanged += radio_KB_SelectedIndexChanged;
			//
			// tabControl
			//
			tabControl.Dock = DockStyle.Left;
			tabControl.Location = new Point(0, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = tabKZ;
			tabControl.Size = new Size(444, 303);
			tabControl.TabIndex = 0;
			tabControl.TabPages.AddRange(new XtraTabPage[] { tabKZ, tabOP, tabSK, tabPK, tabKS });
			//
			// cbKonsolidierung
			//
			cbKonsolidierung.Location = new Point(456, 90);
			cbKonsolidierung.Name = "cbKonsolidierung";
			cbKonsolidierung.Properties.Caption = "&Konsolidierung";
			cbKonsolidierung.Size = new Size(92, 20);
			cbKonsolidierung.TabIndex = 3;
			//
			// VorlaufDialog
			//
			pdfHelpProvider1.DefaultHelpString = "HID_FINANZBUCHHALTUNG_AUSWERT_FIBU_DATENCENTER_VORLAUF";
			pdfHelpProvider1.HelpNamespaceXml = "Finanzbuchhaltung.xml";
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(558, 303);
			Controls.Add(cbKonsolidierung);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(tabControl);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "VorlaufDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += VorlaufDialog_Load;
			((ISupportInitialize)resourceImageCollection1).EndInit();
			((ISupportInitialize)textEdit1.Properties).EndInit();
			((ISupportInitialize)textEdit2.Properties).EndInit();
			((ISupportInitialize)radioGroup1.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit2.Properties).EndInit();
			tabKS.ResumeLayout(false);
			((ISupportInitialize)groupKS_Ansicht).EndInit();
			groupKS_Ansicht.ResumeLayout(false);
			((ISupportInitialize)comboKS_Ansicht.Properties).EndInit();
			((ISupportInitialize)groupKS_KB).EndInit();
			groupKS_KB.ResumeLayout(false);
			((ISupportInitialize)editKS_KB_Bis.Properties).EndInit();
			((ISupportInitialize)editKS_KB_Von.Properties).EndInit();
			((ISupportInitialize)radioKS_KB.Properties).EndInit();
			tabPK.ResumeLayout(false);
			((ISupportInitialize)groupPK_Ansicht).EndInit();
			groupPK_Ansicht.ResumeLayout(false);
			((ISupportInitialize)comboPK_Ansicht.Properties).EndInit();
			((ISupportInitialize)groupPK_KB).EndInit();
			groupPK_KB.ResumeLayout(false);
			((ISupportInitialize)editPK_KB_Bis.Properties).EndInit();
			((ISupportInitialize)editPK_KB_Von.Properties).EndInit();
			((ISupportInitialize)radioPK_KB.Properties).EndInit();
			tabSK.ResumeLayout(false);
			((ISupportInitialize)groupSK_Ansicht).EndInit();
			groupSK_Ansicht.ResumeLayout(false);
			((ISupportInitialize)comboSK_Ansicht.Properties).EndInit();
			((ISupportInitialize)groupSK_KB).EndInit();
			groupSK_KB.ResumeLayout(false);
			((ISupportInitialize)editSK_KB_Bis.Properties).EndInit();
			((ISupportInitialize)editSK_KB_Von.Properties).EndInit();
			((ISupportInitialize)radioSK_KB.Properties).EndInit();
			tabOP.ResumeLayout(false);
			((ISupportInitialize)groupOP_Auswahl).EndInit();
			groupOP_Auswahl.ResumeLayout(false);
			((ISupportInitialize)radioOP_Auswahl.Properties).EndInit();
			((ISupportInitialize)groupOP_Ansicht).EndInit();
			groupOP_Ansicht.ResumeLayout(false);
			((ISupportInitialize)comboOP_Ansicht.Properties).EndInit();
			((ISupportInitialize)groupOP_KB).EndInit();
			groupOP_KB.ResumeLayout(false);
			((ISupportInitialize)editOP_KB_Bis.Properties).EndInit();
			((ISupportInitialize)editOP_KB_Von.Properties).EndInit();
			((ISupportInitialize)radioOP_KB.Properties).EndInit();
			tabKZ.ResumeLayout(false);
			((ISupportInitialize)cbVerdichtungenNichtExpandieren.Properties).EndInit();
			((ISupportInitialize)groupKZ_Periode).EndInit();
			groupKZ_Periode.ResumeLayout(false);
			groupKZ_Periode.PerformLayout();
			((ISupportInitialize)comboKZ_Bis.Properties).EndInit();
			((ISupportInitialize)comboKZ_Von.Properties).EndInit();
			((ISupportInitialize)groupKZ_Ansicht).EndInit();
			groupKZ_Ansicht.ResumeLayout(false);
			((ISupportInitialize)comboKZ_Ansicht.Properties).EndInit();
			((ISupportInitialize)groupKZ_KB).EndInit();
			groupKZ_KB.ResumeLayout(false);
			((ISupportInitialize)memoEditKZ_KB_Auswahl.Properties).EndInit();
			((ISupportInitialize)editKZ_KB_Bis.Properties).EndInit();
			((ISupportInitialize)editKZ_KB_Von.Properties).EndInit();
			((ISupportInitialize)radioKZ_KB.Properties).EndInit();
			((ISupportInitialize)tabControl).EndInit();
			tabControl.ResumeLayout(false);
			((ISupportInitialize)cbKonsolidierung.Properties).EndInit();
			ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Each control's Name is set to its field name in InitializeComponent, and the shared
		/// handlers dispatch on those Name strings.
		/// </summary>
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		private ResourceImageCollection resourceImageCollection1;
		private SimpleButton simpleButton1;
		private SimpleButton simpleButton2;
		private TextEdit textEdit1;
		private TextEdit textEdit2;
		private RadioGroup radioGroup1;
		private SimpleButton simpleButton6;
		private SimpleButton simpleButton7;
		private SimpleButton simpleButton8;
		private ComboBoxEdit comboBoxEdit2;
		private XtraTabPage tabKS;
		private GroupControl groupKS_Ansicht;
		private ComboBoxEdit comboKS_Ansicht;
		private GroupControl groupKS_KB;
		private SimpleButton btnKS_KB_Bis;
		private SimpleButton btnKS_KB_Von;
		private TextEdit editKS_KB_Bis;
		private TextEdit editKS_KB_Von;
		private RadioGroup radioKS_KB;
		private XtraTabPage tabPK;
		private GroupControl groupPK_Ansicht;
		private ComboBoxEdit comboPK_Ansicht;
		private GroupControl groupPK_KB;
		private SimpleButton btnPK_KB_Bis;
		private SimpleButton btnPK_KB_Von;
		private TextEdit editPK_KB_Bis;
		private TextEdit editPK_KB_Von;
		private RadioGroup radioPK_KB;
		private XtraTabPage tabSK;
		private GroupControl groupSK_Ansicht;
		private ComboBoxEdit comboSK_Ansicht;
		private GroupControl groupSK_KB;
		private SimpleButton btnSK_KB_Bis;
		private SimpleButton btnSK_KB_Von;
		private TextEdit editSK_KB_Bis;
		private TextEdit editSK_KB_Von;
		private RadioGroup radioSK_KB;
		private XtraTabPage tabOP;
		private GroupControl groupOP_Auswahl;
		private RadioGroup radioOP_Auswahl;
		private GroupControl groupOP_Ansicht;
		private ComboBoxEdit comboOP_Ansicht;
		private GroupControl groupOP_KB;
		private SimpleButton btnOP_KB_Bis;
		private SimpleButton btnOP_KB_Von;
		private TextEdit editOP_KB_Bis;
		private TextEdit editOP_KB_Von;
		private RadioGroup radioOP_KB;
		private XtraTabPage tabKZ;
		private GroupControl groupKZ_Ansicht;
		private ComboBoxEdit comboKZ_Ansicht;
		private GroupControl groupKZ_KB;
		private SimpleButton btnKZ_KB_Bis;
		private SimpleButton btnKZ_KB_Von;
		private TextEdit editKZ_KB_Bis;
		private TextEdit editKZ_KB_Von;
		private RadioGroup radioKZ_KB;
		/// <summary>
		/// Its page order KZ, OP, SK, PK, KS defines the tab indices stored as AktiveFunktion.
		/// </summary>
		private XtraTabControl tabControl;
		private CheckEdit cbKonsolidierung;
		private GroupControl groupKZ_Periode;
		private LabelControl labelKZ_Bis;
		private LabelControl labelKZ_Von;
		private ComboBoxEdit comboKZ_Bis;
		private ComboBoxEdit comboKZ_Von;
		/// <summary>
		/// Holds the semicolon-separated KZ selection checked in IsDataCorrect. It is filled by
		/// typing or by account search at the caret.
		/// </summary>
		private MemoEdit memoEditKZ_KB_Auswahl;
		private SimpleButton btnKZ_KB_Auswahl;
		private CheckEdit cbVerdichtungenNichtExpandieren;
		private PDFHelpProvider pdfHelpProvider1;
	}
}
