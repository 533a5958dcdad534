namespace EPON
{
    partial class SOLNORIA
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLNORIA));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.Menu_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_LC_CN = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_LC_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.MN_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MN_Hp_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MN_Hp_About = new System.Windows.Forms.ToolStripMenuItem();
            this.TB_FilePath = new System.Windows.Forms.TextBox();
            this.BN_SaveAs = new System.Windows.Forms.Button();
            this.DataGrid = new System.Windows.Forms.DataGridView();
            this.ColumnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1310 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1490 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1550 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BN_Collect = new System.Windows.Forms.Button();
            this.PB_Rx = new System.Windows.Forms.ProgressBar();
            this.TB_Tx = new System.Windows.Forms.TextBox();
            this.TB_Rx = new System.Windows.Forms.TextBox();
            this.TimerNew = new System.Windows.Forms.Timer(this.components);
            this.TimerRxErr = new System.Windows.Forms.Timer(this.components);
            this.TimerChkErr = new System.Windows.Forms.Timer(this.components);
            this.TimerOld = new System.Windows.Forms.Timer(this.components);
            this.cb_port = new System.Windows.Forms.ToolStripComboBox();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // menu
            // 
            resources.ApplyResources(this.menu, "menu");
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cb_port,
            this.Menu_Language,
            this.MN_Help});
            this.menu.Name = "menu";
            // 
            // Menu_Language
            // 
            resources.ApplyResources(this.Menu_Language, "Menu_Language");
            this.Menu_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_LC_CN,
            this.Menu_LC_EN});
            this.Menu_Language.Name = "Menu_Language";
            // 
            // Menu_LC_CN
            // 
            resources.ApplyResources(this.Menu_LC_CN, "Menu_LC_CN");
            this.Menu_LC_CN.Name = "Menu_LC_CN";
            this.Menu_LC_CN.Click += new System.EventHandler(this.Menu_LC_CN_Click);
            // 
            // Menu_LC_EN
            // 
            resources.ApplyResources(this.Menu_LC_EN, "Menu_LC_EN");
            this.Menu_LC_EN.Name = "Menu_LC_EN";
            this.Menu_LC_EN.Click += new System.EventHandler(this.Menu_LC_EN_Click);
            // 
            // MN_Help
            // 
            resources.ApplyResources(this.MN_Help, "MN_Help");
            this.MN_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MN_Hp_Help,
            this.MN_Hp_About});
            this.MN_Help.Name = "MN_Help";
            // 
            // MN_Hp_Help
            // 
            resources.ApplyResources(this.MN_Hp_Help, "MN_Hp_Help");
            this.MN_Hp_Help.Name = "MN_Hp_Help";
            this.MN_Hp_Help.Click += new System.EventHandler(this.MN_Hp_Help_Click);
            // 
            // MN_Hp_About
            // 
            resources.ApplyResources(this.MN_Hp_About, "MN_Hp_About");
            this.MN_Hp_About.Name = "MN_Hp_About";
            this.MN_Hp_About.Click += new System.EventHandler(this.MN_Hp_About_Click);
            // 
            // TB_FilePath
            // 
            resources.ApplyResources(this.TB_FilePath, "TB_FilePath");
            this.TB_FilePath.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TB_FilePath.Name = "TB_FilePath";
            this.TB_FilePath.ReadOnly = true;
            this.TB_FilePath.TabStop = false;
            // 
            // BN_SaveAs
            // 
            resources.ApplyResources(this.BN_SaveAs, "BN_SaveAs");
            this.BN_SaveAs.Name = "BN_SaveAs";
            this.BN_SaveAs.UseVisualStyleBackColor = true;
            this.BN_SaveAs.Click += new System.EventHandler(this.BN_SaveAs_Click);
            // 
            // DataGrid
            // 
            resources.ApplyResources(this.DataGrid, "DataGrid");
            this.DataGrid.AllowUserToAddRows = false;
            this.DataGrid.AllowUserToDeleteRows = false;
            this.DataGrid.AllowUserToResizeRows = false;
            this.DataGrid.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.DataGrid.CausesValidation = false;
            this.DataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNo,
            this.Column1310,
            this.Column1490,
            this.Column1550});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.ReadOnly = true;
            this.DataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid.RowHeadersVisible = false;
            this.DataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid.RowTemplate.Height = 15;
            this.DataGrid.RowTemplate.ReadOnly = true;
            this.DataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid.TabStop = false;
            // 
            // ColumnNo
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnNo.FillWeight = 45F;
            this.ColumnNo.Frozen = true;
            resources.ApplyResources(this.ColumnNo, "ColumnNo");
            this.ColumnNo.Name = "ColumnNo";
            this.ColumnNo.ReadOnly = true;
            this.ColumnNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1310
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1310.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1310.Frozen = true;
            resources.ApplyResources(this.Column1310, "Column1310");
            this.Column1310.Name = "Column1310";
            this.Column1310.ReadOnly = true;
            this.Column1310.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1310.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1490
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1490.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column1490.Frozen = true;
            resources.ApplyResources(this.Column1490, "Column1490");
            this.Column1490.Name = "Column1490";
            this.Column1490.ReadOnly = true;
            this.Column1490.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1490.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1550
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1550.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column1550.Frozen = true;
            resources.ApplyResources(this.Column1550, "Column1550");
            this.Column1550.Name = "Column1550";
            this.Column1550.ReadOnly = true;
            this.Column1550.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1550.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BN_Collect
            // 
            resources.ApplyResources(this.BN_Collect, "BN_Collect");
            this.BN_Collect.Name = "BN_Collect";
            this.BN_Collect.UseVisualStyleBackColor = true;
            this.BN_Collect.Click += new System.EventHandler(this.BN_Collect_Click);
            // 
            // PB_Rx
            // 
            resources.ApplyResources(this.PB_Rx, "PB_Rx");
            this.PB_Rx.Name = "PB_Rx";
            // 
            // TB_Tx
            // 
            resources.ApplyResources(this.TB_Tx, "TB_Tx");
            this.TB_Tx.Name = "TB_Tx";
            // 
            // TB_Rx
            // 
            resources.ApplyResources(this.TB_Rx, "TB_Rx");
            this.TB_Rx.Name = "TB_Rx";
            this.TB_Rx.ReadOnly = true;
            // 
            // TimerNew
            // 
            this.TimerNew.Interval = 10;
            // 
            // cb_port
            // 
            resources.ApplyResources(this.cb_port, "cb_port");
            this.cb_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_port.Name = "cb_port";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PB_Rx);
            this.Controls.Add(this.BN_Collect);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.BN_SaveAs);
            this.Controls.Add(this.TB_FilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.TB_Tx);
            this.Controls.Add(this.TB_Rx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.Name = "SOLNORIA";
            this.Load += new System.EventHandler(this.EPON_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem Menu_Language;
        private System.Windows.Forms.ToolStripMenuItem Menu_LC_CN;
        private System.Windows.Forms.ToolStripMenuItem Menu_LC_EN;
        private System.Windows.Forms.ToolStripMenuItem MN_Help;
        private System.Windows.Forms.TextBox TB_FilePath;
        private System.Windows.Forms.Button BN_SaveAs;
        private System.Windows.Forms.DataGridView DataGrid;
        private System.Windows.Forms.Button BN_Collect;
        private System.Windows.Forms.ProgressBar PB_Rx;
        private System.Windows.Forms.TextBox TB_Tx;
        private System.Windows.Forms.TextBox TB_Rx;
        private System.Windows.Forms.Timer TimerNew;
        private System.Windows.Forms.Timer TimerRxErr;
        private System.Windows.Forms.Timer TimerChkErr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1310;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1490;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1550;
        private System.Windows.Forms.ToolStripMenuItem MN_Hp_Help;
        private System.Windows.Forms.ToolStripMenuItem MN_Hp_About;
        private System.Windows.Forms.Timer TimerOld;
        private System.Windows.Forms.ToolStripComboBox cb_port;
    }
}
