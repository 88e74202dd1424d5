namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    partial class ReconcileReviewControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileReviewControl));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dateRange1_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_DiffAdj1Label4 = new System.Windows.Forms.Label();
            this.m_FenriVex1Label4 = new System.Windows.Forms.Label();
            this.m_PaperReturn1Label4 = new System.Windows.Forms.Label();
            this.m_DiffAdj1Label3 = new System.Windows.Forms.Label();
            this.m_FenriVex1Label3 = new System.Windows.Forms.Label();
            this.m_PaperReturn1Label3 = new System.Windows.Forms.Label();
            this.m_DiffAdj1Label2 = new System.Windows.Forms.Label();
            this.m_FenriVex1Label2 = new System.Windows.Forms.Label();
            this.m_PaperReturn1Label2 = new System.Windows.Forms.Label();
            this.m_DiffAdj1Label1 = new System.Windows.Forms.Label();
            this.m_FenriVex1Label1 = new System.Windows.Forms.Label();
            this.m_DiffAdj1Label = new System.Windows.Forms.Label();
            this.m_FenriVex1Label = new System.Windows.Forms.Label();
            this.m_PaperReturn1Label = new System.Windows.Forms.Label();
            this.m_Daterange1Label = new System.Windows.Forms.Label();
            this.m_PaperReturn1Label1 = new System.Windows.Forms.Label();
            this.dateRange2_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_PaperReturn2Label4 = new System.Windows.Forms.Label();
            this.m_FenriVex2Label4 = new System.Windows.Forms.Label();
            this.m_DiffAdj2Label4 = new System.Windows.Forms.Label();
            this.m_Daterange2Label = new System.Windows.Forms.Label();
            this.m_DiffAdj2Label = new System.Windows.Forms.Label();
            this.m_FenriVex2Label = new System.Windows.Forms.Label();
            this.m_PaperReturn2Label = new System.Windows.Forms.Label();
            this.m_FenriVex2Label1 = new System.Windows.Forms.Label();
            this.m_DiffAdj2Label1 = new System.Windows.Forms.Label();
            this.m_PaperReturn2Label1 = new System.Windows.Forms.Label();
            this.m_PaperReturn2Label2 = new System.Windows.Forms.Label();
            this.m_FenriVex2Label2 = new System.Windows.Forms.Label();
            this.m_DiffAdj2Label2 = new System.Windows.Forms.Label();
            this.m_PaperReturn2Label3 = new System.Windows.Forms.Label();
            this.m_FenriVex2Label3 = new System.Windows.Forms.Label();
            this.m_DiffAdj2Label3 = new System.Windows.Forms.Label();
            this.dateRange3_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_PaperReturn3Label4 = new System.Windows.Forms.Label();
            this.m_FenriVex3Label4 = new System.Windows.Forms.Label();
            this.m_DiffAdj3Label4 = new System.Windows.Forms.Label();
            this.m_DateRange3Label = new System.Windows.Forms.Label();
            this.m_PaperReturn3Label = new System.Windows.Forms.Label();
            this.m_PaperReturn3Label1 = new System.Windows.Forms.Label();
            this.m_PaperReturn3Label2 = new System.Windows.Forms.Label();
            this.m_PaperReturn3Label3 = new System.Windows.Forms.Label();
            this.m_FenriVex3Label = new System.Windows.Forms.Label();
            this.m_FenriVex3Label1 = new System.Windows.Forms.Label();
            this.m_FenriVex3Label2 = new System.Windows.Forms.Label();
            this.m_FenriVex3Label3 = new System.Windows.Forms.Label();
            this.m_DiffAdj3Label = new System.Windows.Forms.Label();
            this.m_DiffAdj3Label1 = new System.Windows.Forms.Label();
            this.m_DiffAdj3Label2 = new System.Windows.Forms.Label();
            this.m_DiffAdj3Label3 = new System.Windows.Forms.Label();
            this.m_TaxDescriptionLabel = new System.Windows.Forms.Label();
            this.m_LineLabel = new System.Windows.Forms.Label();
            this.nextPrevTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_PrevButton = new System.Windows.Forms.Button();
            this.m_NextButton = new System.Windows.Forms.Button();
            this.taxDescriptionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Balancelabel = new System.Windows.Forms.Label();
            this.m_TotalSalesLabel = new System.Windows.Forms.Label();
            this.m_TptalGSTLabel = new System.Windows.Forms.Label();
            this.m_GSTOnPurchasesLabel = new System.Windows.Forms.Label();
            this.lineTableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_Line1Label = new System.Windows.Forms.Label();
            this.m_Line2Label = new System.Windows.Forms.Label();
            this.m_Line3Label = new System.Windows.Forms.Label();
            this.m_Line4Label = new System.Windows.Forms.Label();
            this.dateRange_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_DateRangeLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel.SuspendLayout();
            this.dateRange1_TableLayoutPanel.SuspendLayout();
            this.dateRange2_TableLayoutPanel.SuspendLayout();
            this.dateRange3_TableLayoutPanel.SuspendLayout();
            this.nextPrevTableLayoutPanel.SuspendLayout();
            this.taxDescriptionTableLayoutPanel.SuspendLayout();
            this.lineTableLayoutPanel3.SuspendLayout();
            this.dateRange_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.dateRange1_TableLayoutPanel, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.dateRange2_TableLayoutPanel, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.dateRange3_TableLayoutPanel, 4, 1);
            this.mainTableLayoutPanel.Controls.Add(this.m_TaxDescriptionLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.m_LineLabel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.nextPrevTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.taxDescriptionTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.lineTableLayoutPanel3, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.dateRange_TableLayoutPanel, 2, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mainTableLayoutPanel_Paint);
            this.mainTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.mainTableLayoutPanel_CellPaint);
            // 
            // dateRange1_TableLayoutPanel
            // 
            resources.ApplyResources(this.dateRange1_TableLayoutPanel, "dateRange1_TableLayoutPanel");
            this.dateRange1_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_DiffAdj1Label4, 2, 5);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_FenriVex1Label4, 1, 5);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_PaperReturn1Label4, 0, 5);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_DiffAdj1Label3, 2, 4);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_FenriVex1Label3, 1, 4);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_PaperReturn1Label3, 0, 4);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_DiffAdj1Label2, 2, 3);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_FenriVex1Label2, 1, 3);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_PaperReturn1Label2, 0, 3);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_DiffAdj1Label1, 2, 2);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_FenriVex1Label1, 1, 2);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_DiffAdj1Label, 2, 1);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_FenriVex1Label, 1, 1);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_PaperReturn1Label, 0, 1);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_Daterange1Label, 0, 0);
            this.dateRange1_TableLayoutPanel.Controls.Add(this.m_PaperReturn1Label1, 0, 2);
            this.dateRange1_TableLayoutPanel.Name = "dateRange1_TableLayoutPanel";
            this.dateRange1_TableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dateRange1_TableLayoutPanel_Paint);
            this.dateRange1_TableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.dateRange1_TableLayoutPanel_CellPaint);
            // 
            // m_DiffAdj1Label4
            // 
            resources.ApplyResources(this.m_DiffAdj1Label4, "m_DiffAdj1Label4");
            this.m_DiffAdj1Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj1Label4.Name = "m_DiffAdj1Label4";
            // 
            // m_FenriVex1Label4
            // 
            resources.ApplyResources(this.m_FenriVex1Label4, "m_FenriVex1Label4");
            this.m_FenriVex1Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex1Label4.Name = "m_FenriVex1Label4";
            // 
            // m_PaperReturn1Label4
            // 
            resources.ApplyResources(this.m_PaperReturn1Label4, "m_PaperReturn1Label4");
            this.m_PaperReturn1Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn1Label4.Name = "m_PaperReturn1Label4";
            // 
            // m_DiffAdj1Label3
            // 
            resources.ApplyResources(this.m_DiffAdj1Label3, "m_DiffAdj1Label3");
            this.m_DiffAdj1Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj1Label3.Name = "m_DiffAdj1Label3";
            // 
            // m_FenriVex1Label3
            // 
            resources.ApplyResources(this.m_FenriVex1Label3, "m_FenriVex1Label3");
            this.m_FenriVex1Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex1Label3.Name = "m_FenriVex1Label3";
            // 
            // m_PaperReturn1Label3
            // 
            resources.ApplyResources(this.m_PaperReturn1Label3, "m_PaperReturn1Label3");
            this.m_PaperReturn1Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn1Label3.Name = "m_PaperReturn1Label3";
            // 
            // m_DiffAdj1Label2
            // 
            resources.ApplyResources(this.m_DiffAdj1Label2, "m_DiffAdj1Label2");
            this.m_DiffAdj1Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj1Label2.Name = "m_DiffAdj1Label2";
            // 
            // m_FenriVex1Label2
            // 
            resources.ApplyResources(this.m_FenriVex1Label2, "m_FenriVex1Label2");
            this.m_FenriVex1Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex1Label2.Name = "m_FenriVex1Label2";
            // 
            // m_PaperReturn1Label2
            // 
            resources.ApplyResources(this.m_PaperReturn1Label2, "m_PaperReturn1Label2");
            this.m_PaperReturn1Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn1Label2.Name = "m_PaperReturn1Label2";
            // 
            // m_DiffAdj1Label1
            // 
            resources.ApplyResources(this.m_DiffAdj1Label1, "m_DiffAdj1Label1");
            this.m_DiffAdj1Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj1Label1.Name = "m_DiffAdj1Label1";
            // 
            // m_FenriVex1Label1
            // 
            resources.ApplyResources(this.m_FenriVex1Label1, "m_FenriVex1Label1");
            this.m_FenriVex1Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex1Label1.Name = "m_FenriVex1Label1";
            // 
            // m_DiffAdj1Label
            // 
            resources.ApplyResources(this.m_DiffAdj1Label, "m_DiffAdj1Label");
            this.m_DiffAdj1Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj1Label.Name = "m_DiffAdj1Label";
            // 
            // m_FenriVex1Label
            // 
            resources.ApplyResources(this.m_FenriVex1Label, "m_FenriVex1Label");
            this.m_FenriVex1Label.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex1Label.Name = "m_FenriVex1Label";
            // 
            // m_PaperReturn1Label
            // 
            resources.ApplyResources(this.m_PaperReturn1Label, "m_PaperReturn1Label");
            this.m_PaperReturn1Label.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn1Label.Name = "m_PaperReturn1Label";
            // 
            // m_Daterange1Label
            // 
            resources.ApplyResources(this.m_Daterange1Label, "m_Daterange1Label");
            this.m_Daterange1Label.BackColor = System.Drawing.Color.Gray;
            this.dateRange1_TableLayoutPanel.SetColumnSpan(this.m_Daterange1Label, 3);
            this.m_Daterange1Label.ForeColor = System.Drawing.Color.White;
            this.m_Daterange1Label.Name = "m_Daterange1Label";
            // 
            // m_PaperReturn1Label1
            // 
            resources.ApplyResources(this.m_PaperReturn1Label1, "m_PaperReturn1Label1");
            this.m_PaperReturn1Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn1Label1.Name = "m_PaperReturn1Label1";
            // 
            // dateRange2_TableLayoutPanel
            // 
            resources.ApplyResources(this.dateRange2_TableLayoutPanel, "dateRange2_TableLayoutPanel");
            this.dateRange2_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_PaperReturn2Label4, 0, 5);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_FenriVex2Label4, 1, 5);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_DiffAdj2Label4, 2, 5);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_Daterange2Label, 0, 0);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_DiffAdj2Label, 2, 1);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_FenriVex2Label, 1, 1);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_PaperReturn2Label, 0, 1);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_FenriVex2Label1, 1, 2);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_DiffAdj2Label1, 2, 2);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_PaperReturn2Label1, 0, 2);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_PaperReturn2Label2, 0, 3);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_FenriVex2Label2, 1, 3);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_DiffAdj2Label2, 2, 3);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_PaperReturn2Label3, 0, 4);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_FenriVex2Label3, 1, 4);
            this.dateRange2_TableLayoutPanel.Controls.Add(this.m_DiffAdj2Label3, 2, 4);
            this.dateRange2_TableLayoutPanel.Name = "dateRange2_TableLayoutPanel";
            this.dateRange2_TableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dateRange2_TableLayoutPanel_Paint);
            this.dateRange2_TableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.dateRange2_TableLayoutPanel_CellPaint);
            // 
            // m_PaperReturn2Label4
            // 
            resources.ApplyResources(this.m_PaperReturn2Label4, "m_PaperReturn2Label4");
            this.m_PaperReturn2Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn2Label4.Name = "m_PaperReturn2Label4";
            // 
            // m_FenriVex2Label4
            // 
            resources.ApplyResources(this.m_FenriVex2Label4, "m_FenriVex2Label4");
            this.m_FenriVex2Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex2Label4.Name = "m_FenriVex2Label4";
            // 
            // m_DiffAdj2Label4
            // 
            resources.ApplyResources(this.m_DiffAdj2Label4, "m_DiffAdj2Label4");
            this.m_DiffAdj2Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj2Label4.Name = "m_DiffAdj2Label4";
            // 
            // m_Daterange2Label
            // 
            resources.ApplyResources(this.m_Daterange2Label, "m_Daterange2Label");
            this.m_Daterange2Label.BackColor = System.Drawing.Color.Gray;
            this.dateRange2_TableLayoutPanel.SetColumnSpan(this.m_Daterange2Label, 3);
            this.m_Daterange2Label.ForeColor = System.Drawing.Color.White;
            this.m_Daterange2Label.Name = "m_Daterange2Label";
            // 
            // m_DiffAdj2Label
            // 
            resources.ApplyResources(this.m_DiffAdj2Label, "m_DiffAdj2Label");
            this.m_DiffAdj2Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj2Label.Name = "m_DiffAdj2Label";
            // 
            // m_FenriVex2Label
            // 
            resources.ApplyResources(this.m_FenriVex2Label, "m_FenriVex2Label");
            this.m_FenriVex2Label.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex2Label.Name = "m_FenriVex2Label";
            // 
            // m_PaperReturn2Label
            // 
            resources.ApplyResources(this.m_PaperReturn2Label, "m_PaperReturn2Label");
            this.m_PaperReturn2Label.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn2Label.Name = "m_PaperReturn2Label";
            // 
            // m_FenriVex2Label1
            // 
            resources.ApplyResources(this.m_FenriVex2Label1, "m_FenriVex2Label1");
            this.m_FenriVex2Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex2Label1.Name = "m_FenriVex2Label1";
            // 
            // m_DiffAdj2Label1
            // 
            resources.ApplyResources(this.m_DiffAdj2Label1, "m_DiffAdj2Label1");
            this.m_DiffAdj2Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj2Label1.Name = "m_DiffAdj2Label1";
            // 
            // m_PaperReturn2Label1
            // 
            resources.ApplyResources(this.m_PaperReturn2Label1, "m_PaperReturn2Label1");
            this.m_PaperReturn2Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn2Label1.Name = "m_PaperReturn2Label1";
            // 
            // m_PaperReturn2Label2
            // 
            resources.ApplyResources(this.m_PaperReturn2Label2, "m_PaperReturn2Label2");
            this.m_PaperReturn2Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn2Label2.Name = "m_PaperReturn2Label2";
            // 
            // m_FenriVex2Label2
            // 
            resources.ApplyResources(this.m_FenriVex2Label2, "m_FenriVex2Label2");
            this.m_FenriVex2Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex2Label2.Name = "m_FenriVex2Label2";
            // 
            // m_DiffAdj2Label2
            // 
            resources.ApplyResources(this.m_DiffAdj2Label2, "m_DiffAdj2Label2");
            this.m_DiffAdj2Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj2Label2.Name = "m_DiffAdj2Label2";
            // 
            // m_PaperReturn2Label3
            // 
            resources.ApplyResources(this.m_PaperReturn2Label3, "m_PaperReturn2Label3");
            this.m_PaperReturn2Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn2Label3.Name = "m_PaperReturn2Label3";
            // 
            // m_FenriVex2Label3
            // 
            resources.ApplyResources(this.m_FenriVex2Label3, "m_FenriVex2Label3");
            this.m_FenriVex2Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex2Label3.Name = "m_FenriVex2Label3";
            // 
            // m_DiffAdj2Label3
            // 
            resources.ApplyResources(this.m_DiffAdj2Label3, "m_DiffAdj2Label3");
            this.m_DiffAdj2Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj2Label3.Name = "m_DiffAdj2Label3";
            // 
            // dateRange3_TableLayoutPanel
            // 
            resources.ApplyResources(this.dateRange3_TableLayoutPanel, "dateRange3_TableLayoutPanel");
            this.dateRange3_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_PaperReturn3Label4, 0, 5);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_FenriVex3Label4, 1, 5);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DiffAdj3Label4, 2, 5);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DateRange3Label, 0, 0);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_PaperReturn3Label, 0, 1);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_PaperReturn3Label1, 0, 2);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_PaperReturn3Label2, 0, 3);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_PaperReturn3Label3, 0, 4);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_FenriVex3Label, 1, 1);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_FenriVex3Label1, 1, 2);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_FenriVex3Label2, 1, 3);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_FenriVex3Label3, 1, 4);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DiffAdj3Label, 2, 1);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DiffAdj3Label1, 2, 2);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DiffAdj3Label2, 2, 3);
            this.dateRange3_TableLayoutPanel.Controls.Add(this.m_DiffAdj3Label3, 2, 4);
            this.dateRange3_TableLayoutPanel.Name = "dateRange3_TableLayoutPanel";
            this.dateRange3_TableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dateRange3_TableLayoutPanel_Paint);
            this.dateRange3_TableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.daterange3_TableLayoutPanel_CellPaint);
            // 
            // m_PaperReturn3Label4
            // 
            resources.ApplyResources(this.m_PaperReturn3Label4, "m_PaperReturn3Label4");
            this.m_PaperReturn3Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn3Label4.Name = "m_PaperReturn3Label4";
            // 
            // m_FenriVex3Label4
            // 
            resources.ApplyResources(this.m_FenriVex3Label4, "m_FenriVex3Label4");
            this.m_FenriVex3Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex3Label4.Name = "m_FenriVex3Label4";
            // 
            // m_DiffAdj3Label4
            // 
            resources.ApplyResources(this.m_DiffAdj3Label4, "m_DiffAdj3Label4");
            this.m_DiffAdj3Label4.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj3Label4.Name = "m_DiffAdj3Label4";
            // 
            // m_DateRange3Label
            // 
            resources.ApplyResources(this.m_DateRange3Label, "m_DateRange3Label");
            this.m_DateRange3Label.BackColor = System.Drawing.Color.Gray;
            this.dateRange3_TableLayoutPanel.SetColumnSpan(this.m_DateRange3Label, 3);
            this.m_DateRange3Label.ForeColor = System.Drawing.Color.White;
            this.m_DateRange3Label.Name = "m_DateRange3Label";
            // 
            // m_PaperReturn3Label
            // 
            resources.ApplyResources(this.m_PaperReturn3Label, "m_PaperReturn3Label");
            this.m_PaperReturn3Label.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn3Label.Name = "m_PaperReturn3Label";
            // 
            // m_PaperReturn3Label1
            // 
            resources.ApplyResources(this.m_PaperReturn3Label1, "m_PaperReturn3Label1");
            this.m_PaperReturn3Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn3Label1.Name = "m_PaperReturn3Label1";
            // 
            // m_PaperReturn3Label2
            // 
            resources.ApplyResources(this.m_PaperReturn3Label2, "m_PaperReturn3Label2");
            this.m_PaperReturn3Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn3Label2.Name = "m_PaperReturn3Label2";
            // 
            // m_PaperReturn3Label3
            // 
            resources.ApplyResources(this.m_PaperReturn3Label3, "m_PaperReturn3Label3");
            this.m_PaperReturn3Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_PaperReturn3Label3.Name = "m_PaperReturn3Label3";
            // 
            // m_FenriVex3Label
            // 
            resources.ApplyResources(this.m_FenriVex3Label, "m_FenriVex3Label");
            this.m_FenriVex3Label.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex3Label.Name = "m_FenriVex3Label";
            // 
            // m_FenriVex3Label1
            // 
            resources.ApplyResources(this.m_FenriVex3Label1, "m_FenriVex3Label1");
            this.m_FenriVex3Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex3Label1.Name = "m_FenriVex3Label1";
            // 
            // m_FenriVex3Label2
            // 
            resources.ApplyResources(this.m_FenriVex3Label2, "m_FenriVex3Label2");
            this.m_FenriVex3Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex3Label2.Name = "m_FenriVex3Label2";
            // 
            // m_FenriVex3Label3
            // 
            resources.ApplyResources(this.m_FenriVex3Label3, "m_FenriVex3Label3");
            this.m_FenriVex3Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_FenriVex3Label3.Name = "m_FenriVex3Label3";
            // 
            // m_DiffAdj3Label
            // 
            resources.ApplyResources(this.m_DiffAdj3Label, "m_DiffAdj3Label");
            this.m_DiffAdj3Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj3Label.Name = "m_DiffAdj3Label";
            // 
            // m_DiffAdj3Label1
            // 
            resources.ApplyResources(this.m_DiffAdj3Label1, "m_DiffAdj3Label1");
            this.m_DiffAdj3Label1.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj3Label1.Name = "m_DiffAdj3Label1";
            // 
            // m_DiffAdj3Label2
            // 
            resources.ApplyResources(this.m_DiffAdj3Label2, "m_DiffAdj3Label2");
            this.m_DiffAdj3Label2.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj3Label2.Name = "m_DiffAdj3Label2";
            // 
            // m_DiffAdj3Label3
            // 
            resources.ApplyResources(this.m_DiffAdj3Label3, "m_DiffAdj3Label3");
            this.m_DiffAdj3Label3.BackColor = System.Drawing.Color.Transparent;
            this.m_DiffAdj3Label3.Name = "m_DiffAdj3Label3";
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
            // nextPrevTableLayoutPanel
            // 
            resources.ApplyResources(this.nextPrevTableLayoutPanel, "nextPrevTableLayoutPanel");
            this.nextPrevTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mainTableLayoutPanel.SetColumnSpan(this.nextPrevTableLayoutPanel, 5);
            this.nextPrevTableLayoutPanel.Controls.Add(this.m_PrevButton, 1, 0);
            this.nextPrevTableLayoutPanel.Controls.Add(this.m_NextButton, 3, 0);
            this.nextPrevTableLayoutPanel.Name = "nextPrevTableLayoutPanel";
            this.nextPrevTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.nextPrevTableLayoutPanel_CellPaint);
            // 
            // m_PrevButton
            // 
            this.m_PrevButton.Image = Intuit.FenriVex.Features.TaxReconcileWizard.res.ReconcileReviewResource.RW_button_16X16_copy;
            resources.ApplyResources(this.m_PrevButton, "m_PrevButton");
            this.m_PrevButton.Name = "m_PrevButton";
            this.m_PrevButton.UseVisualStyleBackColor = true;
            this.m_PrevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // m_NextButton
            // 
            this.m_NextButton.Image = Intuit.FenriVex.Features.TaxReconcileWizard.res.ReconcileReviewResource.FF_button_16X16_copy;
            resources.ApplyResources(this.m_NextButton, "m_NextButton");
            this.m_NextButton.Name = "m_NextButton";
            this.m_NextButton.UseVisualStyleBackColor = true;
            this.m_NextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // taxDescriptionTableLayoutPanel
            // 
            resources.ApplyResources(this.taxDescriptionTableLayoutPanel, "taxDescriptionTableLayoutPanel");
            this.taxDescriptionTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_Balancelabel, 0, 5);
            this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_TotalSalesLabel, 0, 2);
            this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_TptalGSTLabel, 0, 3);
            this.taxDescriptionTableLayoutPanel.Controls.Add(this.m_GSTOnPurchasesLabel, 0, 4);
            this.taxDescriptionTableLayoutPanel.Name = "taxDescriptionTableLayoutPanel";
            this.taxDescriptionTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.taxDescriptionTableLayoutPanel_CellPaint);
            // 
            // m_Balancelabel
            // 
            resources.ApplyResources(this.m_Balancelabel, "m_Balancelabel");
            this.m_Balancelabel.BackColor = System.Drawing.Color.Transparent;
            this.m_Balancelabel.Name = "m_Balancelabel";
            // 
            // m_TotalSalesLabel
            // 
            resources.ApplyResources(this.m_TotalSalesLabel, "m_TotalSalesLabel");
            this.m_TotalSalesLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_TotalSalesLabel.Name = "m_TotalSalesLabel";
            // 
            // m_TptalGSTLabel
            // 
            resources.ApplyResources(this.m_TptalGSTLabel, "m_TptalGSTLabel");
            this.m_TptalGSTLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_TptalGSTLabel.Name = "m_TptalGSTLabel";
            // 
            // m_GSTOnPurchasesLabel
            // 
            resources.ApplyResources(this.m_GSTOnPurchasesLabel, "m_GSTOnPurchasesLabel");
            this.m_GSTOnPurchasesLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_GSTOnPurchasesLabel.Name = "m_GSTOnPurchasesLabel";
            // 
            // lineTableLayoutPanel3
            // 
            resources.ApplyResources(this.lineTableLayoutPanel3, "lineTableLayoutPanel3");
            this.lineTableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.lineTableLayoutPanel3.Controls.Add(this.m_Line1Label, 0, 2);
            this.lineTableLayoutPanel3.Controls.Add(this.m_Line2Label, 0, 3);
            this.lineTableLayoutPanel3.Controls.Add(this.m_Line3Label, 0, 4);
            this.lineTableLayoutPanel3.Controls.Add(this.m_Line4Label, 0, 5);
            this.lineTableLayoutPanel3.Name = "lineTableLayoutPanel3";
            this.lineTableLayoutPanel3.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.lineTableLayoutPanel_CellPaint);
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
            // m_Line4Label
            // 
            resources.ApplyResources(this.m_Line4Label, "m_Line4Label");
            this.m_Line4Label.BackColor = System.Drawing.Color.Transparent;
            this.m_Line4Label.Name = "m_Line4Label";
            // 
            // dateRange_TableLayoutPanel
            // 
            resources.ApplyResources(this.dateRange_TableLayoutPanel, "dateRange_TableLayoutPanel");
            this.dateRange_TableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.dateRange_TableLayoutPanel, 3);
            this.dateRange_TableLayoutPanel.Controls.Add(this.m_DateRangeLabel, 0, 0);
            this.dateRange_TableLayoutPanel.Name = "dateRange_TableLayoutPanel";
            this.dateRange_TableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.dateRange_TableLayoutPanel_CellPaint);
            // 
            // m_DateRangeLabel
            // 
            resources.ApplyResources(this.m_DateRangeLabel, "m_DateRangeLabel");
            this.m_DateRangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRangeLabel.Name = "m_DateRangeLabel";
            // 
            // ReconcileReviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "ReconcileReviewControl";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.dateRange1_TableLayoutPanel.ResumeLayout(false);
            this.dateRange1_TableLayoutPanel.PerformLayout();
            this.dateRange2_TableLayoutPanel.ResumeLayout(false);
            this.dateRange2_TableLayoutPanel.PerformLayout();
            this.dateRange3_TableLayoutPanel.ResumeLayout(false);
            this.dateRange3_TableLayoutPanel.PerformLayout();
            this.nextPrevTableLayoutPanel.ResumeLayout(false);
            this.taxDescriptionTableLayoutPanel.ResumeLayout(false);
            this.taxDescriptionTableLayoutPanel.PerformLayout();
            this.lineTableLayoutPanel3.ResumeLayout(false);
            this.lineTableLayoutPanel3.PerformLayout();
            this.dateRange_TableLayoutPanel.ResumeLayout(false);
            this.dateRange_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel taxDescriptionTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel lineTableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel dateRange1_TableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel dateRange2_TableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel dateRange3_TableLayoutPanel;
        private System.Windows.Forms.Label m_DateRangeLabel;
        private System.Windows.Forms.Label m_TotalSalesLabel;
        private System.Windows.Forms.Label m_TptalGSTLabel;
        private System.Windows.Forms.Label m_GSTOnPurchasesLabel;
        private System.Windows.Forms.Label m_Balancelabel;
        private System.Windows.Forms.Label m_Line1Label;
        private System.Windows.Forms.Label m_Line2Label;
        private System.Windows.Forms.Label m_Line3Label;
        private System.Windows.Forms.Label m_Line4Label;
        private System.Windows.Forms.Label m_DiffAdj1Label4;
        private System.Windows.Forms.Label m_FenriVex1Label4;
        private System.Windows.Forms.Label m_PaperReturn1Label4;
        private System.Windows.Forms.Label m_DiffAdj1Label3;
        private System.Windows.Forms.Label m_FenriVex1Label3;
        private System.Windows.Forms.Label m_PaperReturn1Label3;
        private System.Windows.Forms.Label m_DiffAdj1Label2;
        private System.Windows.Forms.Label m_FenriVex1Label2;
        private System.Windows.Forms.Label m_PaperReturn1Label2;
        private System.Windows.Forms.Label m_DiffAdj1Label1;
        private System.Windows.Forms.Label m_FenriVex1Label1;
        private System.Windows.Forms.Label m_DiffAdj1Label;
        private System.Windows.Forms.Label m_FenriVex1Label;
        private System.Windows.Forms.Label m_PaperReturn1Label;
        private System.Windows.Forms.Label m_Daterange1Label;
        private System.Windows.Forms.Label m_PaperReturn1Label1;
        private System.Windows.Forms.Label m_PaperReturn2Label4;
        private System.Windows.Forms.Label m_FenriVex2Label4;
        private System.Windows.Forms.Label m_DiffAdj2Label4;
        private System.Windows.Forms.Label m_Daterange2Label;
        private System.Windows.Forms.Label m_DiffAdj2Label;
        private System.Windows.Forms.Label m_FenriVex2Label;
        private System.Windows.Forms.Label m_PaperReturn2Label;
        private System.Windows.Forms.Label m_FenriVex2Label1;
        private System.Windows.Forms.Label m_DiffAdj2Label1;
        private System.Windows.Forms.Label m_PaperReturn2Label1;
        private System.Windows.Forms.Label m_PaperReturn2Label2;
        private System.Windows.Forms.Label m_FenriVex2Label2;
        private System.Windows.Forms.Label m_DiffAdj2Label2;
        private System.Windows.Forms.Label m_PaperReturn2Label3;
        private System.Windows.Forms.Label m_FenriVex2Label3;
        private System.Windows.Forms.Label m_DiffAdj2Label3;
        private System.Windows.Forms.Label m_TaxDescriptionLabel;
        private System.Windows.Forms.Label m_LineLabel;
        private System.Windows.Forms.Label m_PaperReturn3Label4;
        private System.Windows.Forms.Label m_FenriVex3Label4;
        private System.Windows.Forms.Label m_DiffAdj3Label4;
        private System.Windows.Forms.Label m_DateRange3Label;
        private System.Windows.Forms.Label m_PaperReturn3Label;
        private System.Windows.Forms.Label m_PaperReturn3Label1;
        private System.Windows.Forms.Label m_PaperReturn3Label2;
        private System.Windows.Forms.Label m_PaperReturn3Label3;
        private System.Windows.Forms.Label m_FenriVex3Label;
        private System.Windows.Forms.Label m_FenriVex3Label1;
        private System.Windows.Forms.Label m_FenriVex3Label2;
        private System.Windows.Forms.Label m_FenriVex3Label3;
        private System.Windows.Forms.Label m_DiffAdj3Label;
        private System.Windows.Forms.Label m_DiffAdj3Label1;
        private System.Windows.Forms.Label m_DiffAdj3Label2;
        private System.Windows.Forms.Label m_DiffAdj3Label3;
        private System.Windows.Forms.TableLayoutPanel nextPrevTableLayoutPanel;
        private System.Windows.Forms.Button m_PrevButton;
        private System.Windows.Forms.Button m_NextButton;
        private System.Windows.Forms.TableLayoutPanel dateRange_TableLayoutPanel;
    }
}
