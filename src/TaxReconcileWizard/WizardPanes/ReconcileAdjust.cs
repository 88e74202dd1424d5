/*
 * Runs one step of a wizard that compares totals from ReconcileReviewControl.m_FenriVexNumbers
 * with amounts in m_YourNumbers, shows a difference for each of up to four display lines, and
 * offers up to two dropdowns for how to treat the differences. LoadData does the work in order: it
 * checks that line data exists, disables Next, fills the description and line labels, computes and
 * shows the differences, hides dropdowns whose row is zero, and then restores saved selections.
 * The selections are saved as a small XML string through ReconcileWizardController, keyed by step
 * id and agency id, on both Next and Back. On Next, the last difference shown is compared with the
 * owed amount from taxOwingDisplayControl to pick ActiveFlow. The differences are also kept in
 * public static fields, which every instance shares and which any code can read.
 */
using System.Runtime.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using Intuit.FenriVex.UI.InterOpUtils;

using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using Intuit.FenriVex.Features.TaxReconcileWizard;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
	/// <summary>
	/// Sales Tax Wizard Panel --- Basic Panel
	/// For Steps which do not need further partitioning into smaller steps
	/// </summary>
	public class ReconcileAdjust : TRWStepPanel
	{
		#region Events

		/// <summary>
		/// Event Raised when flow is changed by controller due to user action
		/// </summary>
		public event EventHandler ActiveFlowChanged;

		/// <summary>
		/// Wizard Controller informs the User the the wizard State has changed
		/// </summary>
		public event EventHandler WizardStateChanged;

		#endregion Events

		#region State

		/// <summary>
		/// Backing field for ActiveFlow; it only changes through that property's setter, which
		/// raises ActiveFlowChanged.
		/// </summary>
		private TaxReconcileWizard.WizardFlows m_ActiveFlow;
		/// <summary>
		/// Set only when there are two or four display lines; otherwise it keeps its last value.
		/// </summary>
		private double m_DifferencesTotalSales;
		/// <summary>
		/// Static, so the value is shared by every instance; SetDisplayData overwrites these three
		/// only when there are one to four display lines.
		/// </summary>
		public static double s_DifferencesTaxCollected;
		public static double s_DifferencesTaxOnPurchases;
		public static double s_DifferencesBalance;

		#endregion State

		#region UI Definitions

		//
		// Components
		//
		private System.ComponentModel.IContainer components;

		// Labels
		private System.Windows.Forms.Label m_HeadLine1Label;
		private System.Windows.Forms.Label m_BasedOnLabel;
		private System.Windows.Forms.Label m_PleaseChooseLabel;
		private System.Windows.Forms.Label m_HeadLine2Label;
		private System.Windows.Forms.Label m_HeadLine3Label;
		private System.Windows.Forms.Label m_HeadLine4Label;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel taxDescriptionTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel LineTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel TotalAdjTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel adjDiffTableLayoutPanel;
		private System.Windows.Forms.Label m_Line1Label;
		private System.Windows.Forms.Label m_Line2Label;
		private System.Windows.Forms.Label m_Line3Label;
		private System.Windows.Forms.Label m_TotalAdjustments1Label;
		private System.Windows.Forms.Label m_TotalAdjustments2Label;
		private System.Windows.Forms.Label m_TotalAdjustments3Label;
		private System.Windows.Forms.Label m_TaxDescriptionLabel;
		private System.Windows.Forms.Label m_LineLabel;
		private System.Windows.Forms.Label m_TotalAdjustmentsLabel;
		private System.Windows.Forms.Label m_AdjustDifferenceLabel;
		private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl taxOwingDisplayControl;
		private System.Windows.Forms.Panel m_AdjustmentDropdowPanel1;
		private System.Windows.Forms.RichTextBox m_WarningMsg;
		private System.Windows.Forms.ComboBox m_Adjustment1List;
		private System.Windows.Forms.Label m_totalSalesLabel;
		private System.Windows.Forms.Label m_TotalGSTLAbel;
		private System.Windows.Forms.Label m_GSTOnPurchaseLabel;
		private System.Windows.Forms.Label m_BalanceLabel;
		private System.Windows.Forms.Label m_Line4Label;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label m_TotalAdjustments4Label;
		private System.Windows.Forms.Panel m_AdjustmentDropdowPanel2;
		private System.Windows.Forms.ComboBox m_Adjustment2List;

		#endregion UI Definitions

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public ReconcileAdjust()
		{
			// Must run first, because every following line uses controls that it creates.
			InitializeComponent();
			// Next stays disabled until a selection handler or LoadData enables it.
			RequiredFieldsSet = false;

			this.StepId = TaxReconcileWizard.ReconcileStep.REVIEW_ADJUSTMENT;
			this.StepName = ReconcileAdjustResources.STEPNAME;
			this.HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_ADJUST_DIFFERENCES_INTL";

			// The agency details are read once, here at construction, from the static
			// SelectedTaxAgencyDetails.
			taxOwingDisplayControl.SetStrings(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(),
																				TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
																				TaxReconcileWizard.SelectedTaxAgencyDetails.amount,
																				TaxReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);

			m_HeadLine1Label.Text = ReconcileAdjustResources.HEADLINE1;
			m_HeadLine2Label.Text = ReconcileAdjustResources.HEADLINE2;
			m_HeadLine3Label.Text = ReconcileAdjustResources.HEADLINE3;
			m_HeadLine4Label.Text = ReconcileAdjustResources.HEADLINE4;

			m_BasedOnLabel.Text =  ReconcileAdjustResources.BASEDONINFO;
			m_TaxDescriptionLabel.Text = ReconcileAdjustResources.TAX_DESCRIPTION;
			m_LineLabel.Text = ReconcileAdjustResources.LINE;
			m_TotalAdjustmentsLabel.Text = ReconcileAdjustResources.TOTAL_ADJUSTMENTS;
			m_AdjustDifferenceLabel.Text = ReconcileAdjustResources.ADJUST_DIFFERENCES;

			m_WarningMsg.Text = ReconcileAdjustResources.WARNING_MSG;
		}

		#endregion Constructor

		#region WizardNavigation Related

		public override void LoadData()
		{
			// With no line data, the step shows an error, hides both dropdowns and returns, so
			// RequiredFieldsSet keeps whatever value it had before.
			if (ReconcileReviewControl.SalesTaxLines == null || ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries == null)
			{
				Intuit.FenriVex.UI.InterOpUtils.Operations.Manager.SEVERE_ERROR_MSG(@"Unable to fetch the tax lines");
				m_Adjustment1List.Visible = false;
				m_Adjustment2List.Visible = false;
				return;
			}

			// Next is disabled first so that only the steps below can enable it again.
			ChangeWizardState(false);
			SetDescriptionAndLineLabels();
			SetDisplayData();
            
			// Must follow SetDisplayData, because the restore checks each dropdown's Visible flag,
			// which SetDisplayData has just set.
			ResetToSavedState();

			// With both dropdowns hidden there is nothing to choose, so Next is enabled.
			if ((!m_Adjustment1List.Visible) && (!m_Adjustment2List.Visible))
			{
				ChangeWizardState(true);
			}
		}

		/// <summary>
		/// Set the State as per the setting in the State DOM
		/// 
		/// Format :
		///	<ReconcileAssignScreen>
		/// <Combobox1Selection></Combobox1Selection>
		/// <Combobox2Selection></Combobox2Selection>
		/// </ReconcileAssignScreen>
		/// </summary>
		private void ResetToSavedState()
		{
			// Keyed by step and agency, so each agency restores its own selections; an empty
			// result skips the restore.
			String savedXml = ReconcileWizardController.GetState(this.StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

			if (!String.IsNullOrEmpty(savedXml))
			{
				XmlDocument stateDoc = new XmlDocument();

				stateDoc.LoadXml(savedXml);

				// BuildStateXML writes "-1" for a hidden list, so a saved -1 with the list now
				// visible clears any selection left from an earlier load.
				XmlNodeList nodes = stateDoc.GetElementsByTagName("Combobox1Selection");

				int selectedIndex = 0;
				// Example: saved "2" and the list at -1 sets index 2, which raises
				// SelectedIndexChanged and so runs taxCollectedList_SelectedIndexChanged; saved
				// "-1" with the list at 2 sets -1 and disables Next.
				if (Int32.TryParse(nodes[0].InnerText, out selectedIndex))
				{
					if (m_Adjustment1List.Visible && m_Adjustment1List.SelectedIndex != selectedIndex)
					{
						m_Adjustment1List.SelectedIndex = selectedIndex;
						if (m_Adjustment1List.SelectedIndex == -1)
						{
							ChangeWizardState(false);
						}
					}
					else if (m_Adjustment1List.Visible && m_Adjustment1List.SelectedIndex != -1)
					{
						//This is because the selectedIndex has already been saved
						//Null can be passed in here as the validation relies on the indexes
						//saved so far.
						taxCollectedList_SelectedIndexChanged(m_Adjustment1List, null);
					}
				}
				else
				{
					//This is because the selectedIndex has already been saved
					//Null can be passed in here as the validation relies on the indexes
					//saved so far.
					taxCollectedList_SelectedIndexChanged(m_Adjustment1List, null);
				}

				// The second dropdown is restored in the same way; a value that fails to parse
				// still runs its handler directly.
				nodes = stateDoc.GetElementsByTagName("Combobox2Selection");
				if (Int32.TryParse(nodes[0].InnerText, out selectedIndex))
				{
					if (m_Adjustment2List.Visible && m_Adjustment2List.SelectedIndex != selectedIndex)
					{
						m_Adjustment2List.SelectedIndex = selectedIndex;
						if (m_Adjustment2List.SelectedIndex == -1)
						{
							ChangeWizardState(false);
						}
					}
					else if (m_Adjustment2List.Visible && m_Adjustment2List.SelectedIndex != -1)
					{
						//This is because the selectedIndex has already been saved
						//Null can be passed in here as the validation relies on the indexes
						//saved so far.
						taxOnPurchasesList_SelectedIndexChanged(m_Adjustment2List, null);
					}
				}
				else
				{
					//This is because the selectedIndex has already been saved
					//Null can be passed in here as the validation relies on the indexes
					//saved so far.
					taxOnPurchasesList_SelectedIndexChanged(m_Adjustment2List, null);
				}
			}
		}

		private void SetDescriptionAndLineLabels()
		{
			List<ReviewDisplayLineEntries> linesList = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries;

			for (int ctr = 0; ctr < 4; ctr++)
			{
				// Row ctr of each single-column table holds one label; rows at or beyond the
				// number of display lines are cleared.
				Control ctrlLabel = taxDescriptionTableLayoutPanel.GetControlFromPosition(0, ctr);
				Control ctrlLine = LineTableLayoutPanel.GetControlFromPosition(0, ctr);

				if (ctr < linesList.Count)
				{
					ctrlLabel.Text = linesList[ctr].LineDescription;
					ctrlLine.Text = linesList[ctr].LineStr;
				}					
				else
				{
					ctrlLabel.Text = string.Empty;
					ctrlLine.Text = string.Empty;
				}
			}
		}

		private void SetDisplayData()
		{
			List<ReviewDisplayLineEntries> linesList = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries;

			// Totals from m_FenriVexNumbers, built up in the loop below.
			double QBTotalSales = 0;
			double QBTotalTaxCollected = 0;
			double QBTotalTaxOnPurchase = 0;
			double QBDifferenceBalance = 0;

			//compute the fenrivex numbers
			for (int i = 0; i < ReconcileReviewControl.m_FenriVexNumbers.Count; i++)
			{
				// Entries whose TaxItemLine equals either on-sales constant add to the collected
				// and sales totals; every other entry adds to the purchase total.
				if (ReconcileReviewControl.m_FenriVexNumbers[i].TaxItemLine == MigrationConstants.TAX_TARGETS_TAX_ITEM_ON_SALES ||
					ReconcileReviewControl.m_FenriVexNumbers[i].TaxItemLine == MigrationConstants.TAX_TARGETS_TAX2_ITEM_ON_SALES)
				{
					QBTotalTaxCollected += ReconcileReviewControl.m_FenriVexNumbers[i].Amount;
					QBTotalSales += ReconcileReviewControl.m_FenriVexNumbers[i].NetAmount;
				}
				else
				{
					QBTotalTaxOnPurchase += ReconcileReviewControl.m_FenriVexNumbers[i].Amount;
				}
			}

			// Example: 150 collected minus 40 on purchases gives a balance of 110.
			QBDifferenceBalance = QBTotalTaxCollected - QBTotalTaxOnPurchase;

			// Runs parallel to ReviewTaxLines: slot j sums the m_YourNumbers amounts whose
			// TaxItemLine text equals taxLines[j].
			double[] ourTaxLines = new double[ReconcileReviewControl.SalesTaxLines.ReviewTaxLines.Length];
			//compute our numbers
			for (int i = 0; i < ReconcileReviewControl.m_YourNumbers.Count; i++)
			{
				int[] taxLines = ReconcileReviewControl.SalesTaxLines.ReviewTaxLines;

				for (int j = 0; j < taxLines.Length; j++)
				{
					// Example: with taxLines {101, 105}, an entry with TaxItemLine "105" and
					// Amount "20.5" adds 20.5 to slot 1; an unparsable amount adds 0 because
					// TryParse sets it to 0.
					if (ReconcileReviewControl.m_YourNumbers[i].TaxItemLine == taxLines[j].ToString())
					{
						double Amount = 0;
						double.TryParse(ReconcileReviewControl.m_YourNumbers[i].Amount, out Amount);

						ourTaxLines[j] += Amount;
					}
				}
			}

			// sum up the source lines of every displayed line
			double[] ourLineValues = new double[4];
			// FirstSourceLine and SecondSourceLine are indexes into ourTaxLines; a calculated line
			// adds both, so with slots {100, 30} and sources 0 and 1 the line value is 130.
			for (int i = 0; i < linesList.Count; i++)
			{
				int sourceLine = linesList[i].FirstSourceLine;
				ourLineValues[i] = ourTaxLines[sourceLine];
				if (linesList[i].IsCalculated)
				{
					sourceLine = linesList[i].SecondSourceLine;
					ourLineValues[i] += ourTaxLines[sourceLine];
				}
			}

			// Both dropdowns are shown first and then hidden case by case; a count outside one to
			// four leaves both visible and the labels unchanged.
			m_Adjustment1List.Visible = true;
			m_Adjustment2List.Visible = true;

			// One display line: the purchase difference is the whole source purchase total, so
			// with 150 collected, 140 ours and 40 on purchases the balance difference is 10 - 40 =
			// -30.
			if (linesList.Count == 1)
			{
				s_DifferencesTaxCollected = QBTotalTaxCollected - ourLineValues[0];
				s_DifferencesTaxOnPurchases = QBTotalTaxOnPurchase;
				s_DifferencesBalance = s_DifferencesTaxCollected - s_DifferencesTaxOnPurchases;
				m_TotalAdjustments1Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesBalance);
				// A row counts as zero when its formatted text equals ZERO_AMOUNT_STRING, so an
				// amount that rounds to zero in AMOUNT_FORMAT also hides the dropdown.
				if (m_TotalAdjustments1Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
				{
					m_Adjustment1List.Visible = false;
				}

				// Removing and re-adding moves the dropdown panel into the cell next to the row it
				// governs.
				adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel1);
				adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel1, 0, 0);
				m_AdjustmentDropdowPanel2.Visible = false;
			}
			else if (linesList.Count == 2)
			{
				// Two display lines: row 0 holds the sales difference and row 1 the balance
				// difference; only dropdown 1 is used, at row 1, and whether it shows depends on
				// row 1.
				m_DifferencesTotalSales = QBTotalSales - ourLineValues[0];
				m_TotalAdjustments1Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, m_DifferencesTotalSales);

				s_DifferencesTaxCollected = QBTotalTaxCollected - ourLineValues[1];
				s_DifferencesTaxOnPurchases = QBTotalTaxOnPurchase;
				s_DifferencesBalance = s_DifferencesTaxCollected - s_DifferencesTaxOnPurchases;
				m_TotalAdjustments2Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesBalance);

				if (m_TotalAdjustments2Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
				{
					m_Adjustment1List.Visible = false;
				}

				adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel1);
				adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel1, 0, 1);
				m_AdjustmentDropdowPanel2.Visible = false;
			}
			else if (linesList.Count == 3)
			{
				// Three display lines: each row holds its own difference; dropdowns sit at rows 0
				// and 1, and row 2, the balance, has none.
				s_DifferencesTaxCollected = QBTotalTaxCollected - ourLineValues[0];
				s_DifferencesTaxOnPurchases = QBTotalTaxOnPurchase - ourLineValues[1];
				s_DifferencesBalance = QBDifferenceBalance - ourLineValues[2];

				m_TotalAdjustments1Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesTaxCollected);
                m_TotalAdjustments2Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesTaxOnPurchases);
				m_TotalAdjustments3Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesBalance);

				if (m_TotalAdjustments1Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
				{
					m_Adjustment1List.Visible = false;
				}

				if (m_TotalAdjustments2Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
				{
					m_Adjustment2List.Visible = false;
				}


				adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel1);
				adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel1, 0, 0);
				adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel2);
				adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel2, 0, 1);
				m_AdjustmentDropdowPanel2.Visible = true;
			}
            else if (linesList.Count == 4)
            {
                // Four display lines: row 0 holds the sales difference with no dropdown; the
                // dropdowns sit at rows 1 and 2, and row 3 is the balance.
                m_DifferencesTotalSales = QBTotalSales - ourLineValues[0];
                s_DifferencesTaxCollected = QBTotalTaxCollected - ourLineValues[1];
                s_DifferencesTaxOnPurchases = QBTotalTaxOnPurchase - ourLineValues[2];
                s_DifferencesBalance = QBDifferenceBalance - ourLineValues[3];

                m_TotalAdjustments1Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, m_DifferencesTotalSales);
                m_TotalAdjustments2Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesTaxCollected);
                m_TotalAdjustments3Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesTaxOnPurchases);
                m_TotalAdjustments4Label.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, s_DifferencesBalance);

                if (m_TotalAdjustments2Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
                {
                    m_Adjustment1List.Visible = false;
                }

                if (m_TotalAdjustments3Label.Text == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
                {
                    m_Adjustment2List.Visible = false;
                }

                adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel1);
                adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel1, 0, 1);
                adjDiffTableLayoutPanel.Controls.Remove(m_AdjustmentDropdowPanel2);
                adjDiffTableLayoutPanel.Controls.Add(m_AdjustmentDropdowPanel2, 0, 2);
                m_AdjustmentDropdowPanel2.Visible = true;
            }

        }

        /// <summary>
        /// Next saves the selections first, then picks the flow that follows.
        /// </summary>
        public override void HandleNextClick()
		{
			// Called by the container on tap of the next button by the user
			// After mandatory Validation, before transitioning
			SaveState();
			DisplayAdditionalBalancesScreen();
		}

		/// <summary>
		/// Back only saves, so the selections come back when the user returns to this step.
		/// </summary>
		public override void HandlePrevClick()
		{
			// Called by the container on tap of the back button by the user
			// After mandatory Validation, before transitioning
			SaveState();
		}

		/// <summary>
		/// Save the state as a DOM
		/// 
		/// Format :
		///	<ReconcileAssignScreen>
		///	  <Combobox1Selection></Combobox1Selection>
		///  <Combobox2Selection></Combobox2Selection>
		/// </ReconcileAssignScreen>
		/// </summary>
		protected override void SaveState()
		{
			// Stored under the same step and agency key that ResetToSavedState reads.
			string state = BuildStateXML();

			ReconcileWizardController.SetState(this.StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, state);
		}

		protected string BuildStateXML()
		{
			XmlDocument xdoc = new XmlDocument();

			XmlNode xDocDeclaration = xdoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			xdoc.AppendChild(xDocDeclaration);

			// Root element with two children, Combobox1Selection and Combobox2Selection, each
			// holding a selected index as text.
			XmlElement ReconcileScreenPaneNode = xdoc.CreateElement("", "ReconcileAssignScreen", "");
			xdoc.AppendChild(ReconcileScreenPaneNode);

			//Create tax payouts
			XmlElement selectedIndexNode = xdoc.CreateElement("", "Combobox1Selection", "");
			XmlText nodevalue;
			// A hidden list is written as -1, whatever index it holds.
			if (m_Adjustment1List.Visible)
			{
				nodevalue = xdoc.CreateTextNode(m_Adjustment1List.SelectedIndex.ToString());
			}
			else
			{
				nodevalue = xdoc.CreateTextNode("-1");

			}
			selectedIndexNode.AppendChild(nodevalue);
			ReconcileScreenPaneNode.AppendChild(selectedIndexNode);

			selectedIndexNode = xdoc.CreateElement("", "Combobox2Selection", "");
			if (m_Adjustment2List.Visible)
			{
				nodevalue = xdoc.CreateTextNode(m_Adjustment2List.SelectedIndex.ToString());
			}
			else
			{
				nodevalue = xdoc.CreateTextNode("-1");
			}
			selectedIndexNode.AppendChild(nodevalue);
			ReconcileScreenPaneNode.AppendChild(selectedIndexNode);

			// The whole document, declaration included, is written into a string that LoadXml can
			// read back later.
			StringWriter sw = new StringWriter();
			XmlTextWriter xw = new XmlTextWriter(sw);

			xdoc.WriteTo(xw);

			return sw.ToString();
		}

		private void DisplayAdditionalBalancesScreen()
		{
			// The row index is the number of display lines minus one, so this is the last
			// difference shown, whatever that row means for this line count.
			String[] taxOwningDetails = taxOwingDisplayControl.GetStrings();
			Control lastLineAdjustmentLabel = TotalAdjTableLayoutPanel.GetControlFromPosition(0, ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries.Count - 1);

			// If element 2 does not parse, taxOwed stays 0 and is formatted as such.
			double taxOwed = 0;
			Double.TryParse(taxOwningDetails[2], out taxOwed);
			string taxOwedStr = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, taxOwed);

			// The comparison is on formatted text, since both sides use AMOUNT_FORMAT.
			if (lastLineAdjustmentLabel.Text != taxOwedStr)
			{
                if (ActiveFlow != TaxReconcileWizard.WizardFlows.TaxReconcile_AdjustmentsNotMatching)
                {
                    ActiveFlow = TaxReconcileWizard.WizardFlows.TaxReconcile_AdjustmentsNotMatching;
                }
			}
            else
            {
                // A match only switches back when the flow was AdjustmentsNotMatching; any other
                // flow is left as it is.
                if (ActiveFlow == TaxReconcileWizard.WizardFlows.TaxReconcile_AdjustmentsNotMatching)
                {
                    ActiveFlow = TaxReconcileWizard.WizardFlows.TaxReconcile_EnterPreviousReturns;
                }
            }
		}
		
		/// <summary>
		/// Raises WizardStateChanged on every call, even when the flag does not change.
		/// </summary>
		public void ChangeWizardState(bool flag)
		{
			RequiredFieldsSet = flag;
			if (WizardStateChanged != null)
				WizardStateChanged(this, EventArgs.Empty);

		}

		#endregion WizardNavigation Related

		#region Event Handlers

		private void mainTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			// Row 0 is the header strip and row 2 is colored as the balance row; row 1 holds the
			// nested tables, which paint their own cells.
			if (e.Row == 0)
			{
				// Paint the header row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_HEADLINE));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
			else if (e.Row == 2)
			{
				// Paint the Difference Row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_DIFFERENCE_BALANCEROW));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
		}

		private void taxDescriptionTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			// Odd rows are colored, giving alternate stripes; the next three handlers do the same
			// for their tables.
			if (e.Row % 2 != 0)
			{
				// Paint the Difference Row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_DIFFERENCE_ROW));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
		}

		private void lineTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			if (e.Row % 2 != 0)
			{
				// Paint the Difference Row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_DIFFERENCE_ROW));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
		}

		private void totalAdjTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			if (e.Row % 2 != 0)
			{
				// Paint the Difference Row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_DIFFERENCE_ROW));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
		}

		private void adjDiffTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			if (e.Row % 2 != 0)
			{
				// Paint the Difference Row
				SolidBrush brush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileAdjustResources.COLOR_DIFFERENCE_ROW));
				e.Graphics.FillRectangle(brush, e.CellBounds);
				brush.Dispose();
			}
		}	

		/// <summary>
		/// Both the warning and Next depend on m_Adjustment1List's state; this handler never reads
		/// m_Adjustment2List and never disables Next.
		/// </summary>
		private void taxOnPurchasesList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Adjustment1List.Visible == true)
			{
				m_WarningMsg.Visible = ((m_Adjustment1List.SelectedIndex == 1) ? true : false);
			}
			else
			{
				m_WarningMsg.Visible = false;
			}

			if (m_Adjustment1List.Visible == false)
			{
				ChangeWizardState(true);
			}
			else
			{
				if (m_Adjustment1List.SelectedIndex != -1)
				{
					ChangeWizardState(true);
				}
			}
		}

		/// <summary>
		/// Example: with three display lines, list 1 at index 0 and list 2 visible at -1, the
		/// handler returns and Next keeps its current state.
		/// </summary>
		private void taxCollectedList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Adjustment1List.Visible == true)
			{
				m_WarningMsg.Visible = ((m_Adjustment1List.SelectedIndex == 1) ? true : false);
			}
			else
			{
				m_WarningMsg.Visible = false;
			}

			if (ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries.Count > 2)
			{
				if (m_Adjustment2List.Visible == true && m_Adjustment2List.SelectedIndex == -1)
				{
					return;
				}
			}

			ChangeWizardState(true);
		}

		#endregion

		#region Enternal State Related

		/// <summary>
		/// The setter is private and raises ActiveFlowChanged only when the value really changes.
		/// </summary>
		public TaxReconcileWizard.WizardFlows ActiveFlow
		{
			get { return m_ActiveFlow; }
			private set
			{
				if (m_ActiveFlow != value)
				{
					this.m_ActiveFlow = value;
                    if (ActiveFlowChanged != null)
					    ActiveFlowChanged(this, EventArgs.Empty);

				}
			}
		}

		#endregion Internal State Related


		/// <summary>
		/// Disposes the designer component container before the base class cleans up.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: four nested tables fill row 1 of mainTableLayoutPanel, the dropdown
		/// panels start at adjDiff rows 1 and 2 until SetDisplayData moves them, and each dropdown
		/// gets four items from resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileAdjust));
			this.m_HeadLine1Label = new System.Windows.Forms.Label();
			this.m_BasedOnLabel = new System.Windows.Forms.Label();
			this.m_PleaseChooseLabel = new System.Windows.Forms.Label();
			this.m_HeadLine2Label = new System.Windows.Forms.Label();
			this.m_HeadLine3Label = new System.Windows.Forms.Label();
			this.m_HeadLine4Label = new System.Windows.Forms.Label();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.taxDescriptionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_BalanceLabel = new System.Windows.Forms.Label();
			this.m_totalSalesLabel = new System.Windows.Forms.Label();
			this.m_TotalGSTLAbel = new System.Windows.Forms.Label();
			this.m_GSTOnPurchaseLabel = new System.Windows.Forms.Label();
			this.LineTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_Line4Label = new System.Windows.Forms.Label();
			this.m_Line1Label = new System.Windows.Forms.Label();
			this.m_Line2Label = new System.Windows.Forms.Label();
			this.m_Line3Label = new System.Windows.Forms.Label();
			this.TotalAdjTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_TotalAdjustments4Label = new System.Windows.Forms.Label();
			this.m_TotalAdjustments1Label = new System.Windows.Forms.Label();
			this.m_TotalAdjustments2Label = new System.Windows.Forms.Label();
			this.m_TotalAdjustments3Label = new System.Windows.Forms.Label();
			this.adjDiffTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_AdjustmentDropdowPanel2 = new System.Windows.Forms.Panel();
			this.m_Adjustment2List = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_AdjustmentDropdowPanel1 = new System.Windows.Forms.Panel();
			this.m_WarningMsg = new System.Windows.Forms.RichTextBox();
			this.m_Adjustment1List = new Intuit.FenriVex.UI.CustomControls.ComboBox();
			this.m_TaxDescriptionLabel = new System.Windows.Forms.Label();
			this.m_LineLabel = new System.Windows.Forms.Label();
			this.m_TotalAdjustmentsLabel = new System.Windows.Forms.Label();
			this.m_AdjustDifferenceLabel = new System.Windows.Forms.Label();
			this.taxOwingDisplayControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
			this.mainTableLayoutPanel.SuspendLayout();
			this.taxDescriptionTableLayoutPanel.SuspendLayout();
			this.LineTableLayoutPanel.SuspendLayout();
			this.TotalAdjTableLayoutPanel.SuspendLayout();
			this.adjDiffTableLayoutPanel.SuspendLayout();
			this.m_AdjustmentDropdowPanel2.SuspendLayout();
			this.m_AdjustmentDropdowPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_HeadLine1Label
			// 
			resources.ApplyResources(this.m_HeadLine1Label, "m_HeadLine1Label");
			this.m_HeadLine1Label.Name = "m_HeadLine1Label";
			// 
			// m_BasedOnLabel
			// 
			resources.ApplyResources(this.m_BasedOnLabel, "m_BasedOnLabel");
			this.m_BasedOnLabel.Name = "m_BasedOnLabel";
			// 
			// m_PleaseChooseLabel
			// 
			resources.ApplyResources(this.m_PleaseChooseLabel, "m_PleaseChooseLabel");
			this.m_PleaseChooseLabel.Name = "m_PleaseChooseLabel";
			// 
			// m_HeadLine2Label
			// 
			resources.ApplyResources(this.m_HeadLine2Label, "m_HeadLine2Label");
			this.m_HeadLine2Label.Name = "m_HeadLine2Label";
			// 
			// m_HeadLine3Label
			// 
			resources.ApplyResources(this.m_HeadLine3Label, "m_HeadLine3Label");
			this.m_HeadLine3Label.Name = "m_HeadLine3Label";
			// 
			// m_HeadLine4Label
			// 
			resources.ApplyResources(this.m_HeadLine4Label, "m_HeadLine4Label");
			this.m_HeadLine4Label.Name = "m_HeadLine4Label";
			// 
			// mainTableLayoutPanel
			// 
			resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
			this.mainTableLayoutPanel.Controls.Add(this.taxDescriptionTableLayoutPanel, 0, 1);
			this.mainTableLayoutPanel.Controls.Add(this.LineTableLayoutPanel, 1, 1);
			this.mainTableLayoutPanel.Controls.Add(this.TotalAdjTableLayoutPanel, 2, 1);
			this.mainTableLayoutPanel.Controls.Add(this.adjDiffTableLayoutPanel, 3, 1);
			this.mainTableLayoutPanel.Controls.Add(this.m_TaxDescriptionLabel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.m_LineLabel, 1, 0);
			this.mainTableLayoutPanel.Controls.Add(this.m_TotalAdjustmentsLabel, 2, 0);
			this.mainTableLayoutPanel.Controls.Add(this.m_AdjustDifferenceLabel, 3, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.mainTableLayoutPanel_CellPaint);
			// 
			// taxDescriptionTableLayoutPanel
			// 
			resources.ApplyResources(this.taxDescriptionTableLayoutPanel, "taxDescriptionTableLayoutPanel");
			this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_BalanceLabel, 0, 3);
			this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_totalSalesLabel, 0, 0);
			this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_TotalGSTLAbel, 0, 1);
			this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_GSTOnPurchaseLabel, 0, 2);
			this.taxDescriptionTableLayoutPanel.Name = "taxDescriptionTableLayoutPanel";
			this.taxDescriptionTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.taxDescriptionTableLayoutPanel_CellPaint);
			// 
			// m_BalanceLabel
			// 
			resources.ApplyResources(this.m_BalanceLabel, "m_BalanceLabel");
			this.m_BalanceLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_BalanceLabel.Name = "m_BalanceLabel";
			// 
			// m_totalSalesLabel
			// 
			resources.ApplyResources(this.m_totalSalesLabel, "m_totalSalesLabel");
			this.m_totalSalesLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_totalSalesLabel.Name = "m_totalSalesLabel";
			// 
			// m_TotalGSTLAbel
			// 
			resources.ApplyResources(this.m_TotalGSTLAbel, "m_TotalGSTLAbel");
			this.m_TotalGSTLAbel.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalGSTLAbel.Name = "m_TotalGSTLAbel";
			// 
			// m_GSTOnPurchaseLabel
			// 
			resources.ApplyResources(this.m_GSTOnPurchaseLabel, "m_GSTOnPurchaseLabel");
			this.m_GSTOnPurchaseLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_GSTOnPurchaseLabel.Name = "m_GSTOnPurchaseLabel";
			// 
			// LineTableLayoutPanel
			// 
			resources.ApplyResources(this.LineTableLayoutPanel, "LineTableLayoutPanel");
			this.LineTableLayoutPanel.Controls.Add(this.m_Line4Label, 0, 3);
			this.LineTableLayoutPanel.Controls.Add(this.m_Line1Label, 0, 0);
			this.LineTableLayoutPanel.Controls.Add(this.m_Line2Label, 0, 1);
			this.LineTableLayoutPanel.Controls.Add(this.m_Line3Label, 0, 2);
			this.LineTableLayoutPanel.Name = "LineTableLayoutPanel";
			this.LineTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.lineTableLayoutPanel_CellPaint);
			// 
			// m_Line4Label
			// 
			resources.ApplyResources(this.m_Line4Label, "m_Line4Label");
			this.m_Line4Label.BackColor = System.Drawing.Color.Transparent;
			this.m_Line4Label.Name = "m_Line4Label";
			// 
			// m_Line1Label
			// 
			resources.ApplyResources(this.m_Line1Label, "m_Line1Label");
			this.m_Line1Label.BackColor = System.Drawing.Color.Transparent;
			this.m_Line1Label.Name = "m_Line1Label";
			// 
			// m_Line2Label
			// 
			resources.ApplyResources(this.m_Line2Label, "m_Line2Label");
			this.m_Line2Label.BackColor = System.Drawing.Color.Transparent;
			this.m_Line2Label.Name = "m_Line2Label";
			// 
			// m_Line3Label
			// 
			resources.ApplyResources(this.m_Line3Label, "m_Line3Label");
			this.m_Line3Label.BackColor = System.Drawing.Color.Transparent;
			this.m_Line3Label.Name = "m_Line3Label";
			// 
			// TotalAdjTableLayoutPanel
			// 
			resources.ApplyResources(this.TotalAdjTableLayoutPanel, "TotalAdjTableLayoutPanel");
			this.TotalAdjTableLayoutPanel.Controls.Add(this.m_TotalAdjustments4Label, 0, 3);
			this.TotalAdjTableLayoutPanel.Controls.Add(this.m_TotalAdjustments1Label, 0, 0);
			this.TotalAdjTableLayoutPanel.Controls.Add(this.m_TotalAdjustments2Label, 0, 1);
			this.TotalAdjTableLayoutPanel.Controls.Add(this.m_TotalAdjustments3Label, 0, 2);
			this.TotalAdjTableLayoutPanel.Name = "TotalAdjTableLayoutPanel";
			this.TotalAdjTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.totalAdjTableLayoutPanel_CellPaint);
			// 
			// m_TotalAdjustments4Label
			// 
			resources.ApplyResources(this.m_TotalAdjustments4Label, "m_TotalAdjustments4Label");
			this.m_TotalAdjustments4Label.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalAdjustments4Label.Name = "m_TotalAdjustments4Label";
			// 
			// m_TotalAdjustments1Label
			// 
			resources.ApplyResources(this.m_TotalAdjustments1Label, "m_TotalAdjustments1Label");
			this.m_TotalAdjustments1Label.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalAdjustments1Label.Name = "m_TotalAdjustments1Label";
			// 
			// m_TotalAdjustments2Label
			// 
			resources.ApplyResources(this.m_TotalAdjustments2Label, "m_TotalAdjustments2Label");
			this.m_TotalAdjustments2Label.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalAdjustments2Label.Name = "m_TotalAdjustments2Label";
			// 
			// m_TotalAdjustments3Label
			// 
			resources.ApplyResources(this.m_TotalAdjustments3Label, "m_TotalAdjustments3Label");
			this.m_TotalAdjustments3Label.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalAdjustments3Label.Name = "m_TotalAdjustments3Label";
			// 
			// adjDiffTableLayoutPanel
			// 
			resources.ApplyResources(this.adjDiffTableLayoutPanel, "adjDiffTableLayoutPanel");
			this.adjDiffTableLayoutPanel.Controls.Add(this.m_AdjustmentDropdowPanel2, 0, 2);
			this.adjDiffTableLayoutPanel.Controls.Add(this.label1, 0, 3);
			this.adjDiffTableLayoutPanel.Controls.Add(this.m_AdjustmentDropdowPanel1, 0, 1);
			this.adjDiffTableLayoutPanel.Name = "adjDiffTableLayoutPanel";
			this.adjDiffTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.adjDiffTableLayoutPanel_CellPaint);
			// 
			// m_AdjustmentDropdowPanel2
			// 
			resources.ApplyResources(this.m_AdjustmentDropdowPanel2, "m_AdjustmentDropdowPanel2");
			this.m_AdjustmentDropdowPanel2.BackColor = System.Drawing.Color.Transparent;
			this.m_AdjustmentDropdowPanel2.Controls.Add(this.m_Adjustment2List);
			this.m_AdjustmentDropdowPanel2.Name = "m_AdjustmentDropdowPanel2";
			// 
			// m_Adjustment2List
			// 
			resources.ApplyResources(this.m_Adjustment2List, "m_Adjustment2List");
			this.m_Adjustment2List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_Adjustment2List.DropDownWidth = 200;
			this.m_Adjustment2List.FormattingEnabled = true;
			this.m_Adjustment2List.Items.AddRange(new object[] {
            resources.GetString("m_Adjustment2List.Items"),
            resources.GetString("m_Adjustment2List.Items1"),
            resources.GetString("m_Adjustment2List.Items2"),
            resources.GetString("m_Adjustment2List.Items3")});
			this.m_Adjustment2List.Name = "m_Adjustment2List";
			this.m_Adjustment2List.SelectedIndexChanged += new System.EventHandler(this.taxOnPurchasesList_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// m_AdjustmentDropdowPanel1
			// 
			resources.ApplyResources(this.m_AdjustmentDropdowPanel1, "m_AdjustmentDropdowPanel1");
			this.m_AdjustmentDropdowPanel1.BackColor = System.Drawing.Color.Transparent;
			this.m_AdjustmentDropdowPanel1.Controls.Add(this.m_WarningMsg);
			this.m_AdjustmentDropdowPanel1.Controls.Add(this.m_Adjustment1List);
			this.m_AdjustmentDropdowPanel1.Name = "m_AdjustmentDropdowPanel1";
			// 
			// m_WarningMsg
			// 
			this.m_WarningMsg.BackColor = System.Drawing.Color.White;
			this.m_WarningMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_WarningMsg, "m_WarningMsg");
			this.m_WarningMsg.Name = "m_WarningMsg";
			this.m_WarningMsg.ReadOnly = true;
			// 
			// m_Adjustment1List
			// 
			this.m_Adjustment1List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_Adjustment1List.DropDownWidth = 200;
			resources.ApplyResources(this.m_Adjustment1List, "m_Adjustment1List");
			this.m_Adjustment1List.FormattingEnabled = true;
			this.m_Adjustment1List.Items.AddRange(new object[] {
            resources.GetString("m_Adjustment1List.Items"),
            resources.GetString("m_Adjustment1List.Items1"),
            resources.GetString("m_Adjustment1List.Items2"),
            resources.GetString("m_Adjustment1List.Items3")});
			this.m_Adjustment1List.Name = "m_Adjustment1List";
			this.m_Adjustment1List.SelectedIndexChanged += new System.EventHandler(this.taxCollectedList_SelectedIndexChanged);
			// 
			// m_TaxDescriptionLabel
			// 
			resources.ApplyResources(this.m_TaxDescriptionLabel, "m_TaxDescriptionLabel");
			this.m_TaxDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_TaxDescriptionLabel.Name = "m_TaxDescriptionLabel";
			// 
			// m_LineLabel
			// 
			resources.ApplyResources(this.m_LineLabel, "m_LineLabel");
			this.m_LineLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_LineLabel.Name = "m_LineLabel";
			// 
			// m_TotalAdjustmentsLabel
			// 
			resources.ApplyResources(this.m_TotalAdjustmentsLabel, "m_TotalAdjustmentsLabel");
			this.m_TotalAdjustmentsLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalAdjustmentsLabel.Name = "m_TotalAdjustmentsLabel";
			// 
			// m_AdjustDifferenceLabel
			// 
			resources.ApplyResources(this.m_AdjustDifferenceLabel, "m_AdjustDifferenceLabel");
			this.m_AdjustDifferenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_AdjustDifferenceLabel.Name = "m_AdjustDifferenceLabel";
			// 
			// taxOwingDisplayControl
			// 
			this.taxOwingDisplayControl.AgencyType = 0;
			this.taxOwingDisplayControl.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.taxOwingDisplayControl, "taxOwingDisplayControl");
			this.taxOwingDisplayControl.Name = "taxOwingDisplayControl";
			// 
			// ReconcileAdjust
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.taxOwingDisplayControl);
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Controls.Add(this.m_HeadLine4Label);
			this.Controls.Add(this.m_HeadLine3Label);
			this.Controls.Add(this.m_HeadLine2Label);
			this.Controls.Add(this.m_PleaseChooseLabel);
			this.Controls.Add(this.m_BasedOnLabel);
			this.Controls.Add(this.m_HeadLine1Label);
			this.Name = "ReconcileAdjust";
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.PerformLayout();
			this.taxDescriptionTableLayoutPanel.ResumeLayout(false);
			this.taxDescriptionTableLayoutPanel.PerformLayout();
			this.LineTableLayoutPanel.ResumeLayout(false);
			this.LineTableLayoutPanel.PerformLayout();
			this.TotalAdjTableLayoutPanel.ResumeLayout(false);
			this.TotalAdjTableLayoutPanel.PerformLayout();
			this.adjDiffTableLayoutPanel.ResumeLayout(false);
			this.adjDiffTableLayoutPanel.PerformLayout();
			this.m_AdjustmentDropdowPanel2.ResumeLayout(false);
			this.m_AdjustmentDropdowPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
