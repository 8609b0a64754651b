namespace ElnoZo
{
    partial class MainFrom
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_new = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_open = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_addTab = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_add = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_change = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_chart = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DGV_Transaction = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Transaction)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_file,
            this.menu_addTab,
            this.menu_add,
            this.menu_change,
            this.menu_chart});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // menu_file
            // 
            this.menu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_new,
            this.menu_open,
            this.menu_save,
            this.menu_exit});
            this.menu_file.Name = "menu_file";
            this.menu_file.Text = "ファイル";
            // 
            // menu_new
            // 
            this.menu_new.Name = "menu_new";
            this.menu_new.Text = ControlCST.CR_NEW;
            this.menu_new.Click += new System.EventHandler(this.menu_new_Click);
            // 
            // menu_open
            // 
            this.menu_open.Name = "menu_open";
            this.menu_open.Text = "開く";
            this.menu_open.Click += new System.EventHandler(this.menu_open_Click);
            // 
            // menu_save
            // 
            this.menu_save.Name = "menu_save";
            this.menu_save.Text = "上書き保存";
            this.menu_save.Click += new System.EventHandler(this.menu_save_Click);
            // 
            // menu_exit
            // 
            this.menu_exit.Name = "menu_exit";
            this.menu_exit.Text = "終了";
            this.menu_exit.Click += new System.EventHandler(this.menu_exit_Click);
            // 
            // menu_addTab
            // 
            this.menu_addTab.Name = "menu_addTab";
            this.menu_addTab.Text = ControlCST.CR_ADDTAB;
            this.menu_addTab.Click += new System.EventHandler(this.menu_addTab_Click);
            // 
            // menu_add
            // 
            this.menu_add.Name = "menu_add";
            this.menu_add.Text = ControlCST.CR_ADD;
            this.menu_add.Click += new System.EventHandler(this.menu_add_Click);
            // 
            // menu_change
            // 
            this.menu_change.Name = "menu_change";
            this.menu_change.Text = ControlCST.CR_CHANGE;
            this.menu_change.Click += new System.EventHandler(this.menu_change_Click);
            // 
            // menu_chart
            // 
            this.menu_chart.Name = "menu_chart";
            this.menu_chart.Text = "グラフ";
            this.menu_chart.Click += new System.EventHandler(this.menu_chart_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 26);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // DGV_Transaction
            // 
            this.DGV_Transaction.AllowUserToAddRows = false;
            this.DGV_Transaction.AllowUserToDeleteRows = false;
            this.DGV_Transaction.AllowUserToResizeRows = false;
            this.DGV_Transaction.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Transaction.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Transaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Transaction.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.DGV_Transaction.Location = new System.Drawing.Point(0, 50);
            this.DGV_Transaction.MultiSelect = false;
            this.DGV_Transaction.Name = "DGV_Transaction";
            this.DGV_Transaction.ReadOnly = true;
            this.DGV_Transaction.RowHeadersVisible = false;
            this.DGV_Transaction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Transaction.Size = new System.Drawing.Size(784, 511);
            this.DGV_Transaction.TabIndex = 2;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "パソコン家計簿ファイル（*.pkb）|*.pkb";
            // 
            // MainFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.DGV_Transaction);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帳簿";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrom_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Transaction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_file;
        private System.Windows.Forms.ToolStripMenuItem menu_new;
        private System.Windows.Forms.ToolStripMenuItem menu_open;
        private System.Windows.Forms.ToolStripMenuItem menu_save;
        private System.Windows.Forms.ToolStripMenuItem menu_exit;
        private System.Windows.Forms.ToolStripMenuItem menu_addTab;
        private System.Windows.Forms.ToolStripMenuItem menu_add;
        private System.Windows.Forms.ToolStripMenuItem menu_change;
        private System.Windows.Forms.ToolStripMenuItem menu_chart;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.DataGridView DGV_Transaction;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
