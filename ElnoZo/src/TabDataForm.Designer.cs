namespace ElnoZo
{
    partial class TabDataForm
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
            this.Lb1 = new System.Windows.Forms.Label();
            this.texBox_name = new System.Windows.Forms.TextBox();
            this.Lb2 = new System.Windows.Forms.Label();
            this.cmBox_kind = new System.Windows.Forms.ComboBox();
            this.Lb3 = new System.Windows.Forms.Label();
            this.texBox_initialBalance = new System.Windows.Forms.TextBox();
            this.Btn_ok = new System.Windows.Forms.Button();
            this.Btn_can = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.Location = new System.Drawing.Point(12, 18);
            this.Lb1.Name = "Lb1";
            this.Lb1.Size = new System.Drawing.Size(56, 16);
            this.Lb1.TabIndex = 0;
            this.Lb1.Text = "帳簿名";
            // 
            // texBox_name
            // 
            this.texBox_name.Location = new System.Drawing.Point(98, 15);
            this.texBox_name.MaxLength = 20;
            this.texBox_name.Name = "texBox_name";
            this.texBox_name.Size = new System.Drawing.Size(180, 23);
            this.texBox_name.TabIndex = 1;
            // 
            // Lb2
            // 
            this.Lb2.AutoSize = true;
            this.Lb2.Location = new System.Drawing.Point(12, 50);
            this.Lb2.Name = "Lb2";
            this.Lb2.Size = new System.Drawing.Size(72, 16);
            this.Lb2.TabIndex = 2;
            this.Lb2.Text = "帳簿種別";
            // 
            // cmBox_kind
            // 
            this.cmBox_kind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_kind.Location = new System.Drawing.Point(98, 47);
            this.cmBox_kind.Name = "cmBox_kind";
            this.cmBox_kind.Size = new System.Drawing.Size(123, 24);
            this.cmBox_kind.TabIndex = 3;
            // 
            // Lb3
            // 
            this.Lb3.AutoSize = true;
            this.Lb3.Location = new System.Drawing.Point(12, 83);
            this.Lb3.Name = "Lb3";
            this.Lb3.Size = new System.Drawing.Size(72, 16);
            this.Lb3.TabIndex = 4;
            this.Lb3.Text = "初期残高";
            // 
            // texBox_initialBalance
            // 
            this.texBox_initialBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_initialBalance.Location = new System.Drawing.Point(98, 80);
            this.texBox_initialBalance.MaxLength = 10;
            this.texBox_initialBalance.Name = "texBox_initialBalance";
            this.texBox_initialBalance.ShortcutsEnabled = false;
            this.texBox_initialBalance.Size = new System.Drawing.Size(123, 23);
            this.texBox_initialBalance.TabIndex = 5;
            this.texBox_initialBalance.Text = "0";
            this.texBox_initialBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.texBox_initialBalance.TextChanged += new System.EventHandler(this.TextChanged_MoneyInput);
            this.texBox_initialBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MoneyInput);
            this.texBox_initialBalance.Leave += new System.EventHandler(this.Leave_MoneyInput);
            this.texBox_initialBalance.Enter += new System.EventHandler(this.Enter_MoneyInput);
            // 
            // Btn_ok
            // 
            this.Btn_ok.Location = new System.Drawing.Point(44, 120);
            this.Btn_ok.Name = "Btn_ok";
            this.Btn_ok.Size = new System.Drawing.Size(100, 35);
            this.Btn_ok.TabIndex = 6;
            this.Btn_ok.Text = "追加";
            this.Btn_ok.UseVisualStyleBackColor = true;
            this.Btn_ok.Click += new System.EventHandler(this.Btn_ok_Click);
            // 
            // Btn_can
            // 
            this.Btn_can.Location = new System.Drawing.Point(150, 120);
            this.Btn_can.Name = "Btn_can";
            this.Btn_can.Size = new System.Drawing.Size(100, 35);
            this.Btn_can.TabIndex = 7;
            this.Btn_can.Text = "キャンセル";
            this.Btn_can.UseVisualStyleBackColor = true;
            this.Btn_can.Click += new System.EventHandler(this.Btn_can_Click);
            // 
            // TabDataForm
            // 
            this.AcceptButton = this.Btn_ok;
            this.ClientSize = new System.Drawing.Size(294, 168);
            this.Controls.Add(this.Btn_can);
            this.Controls.Add(this.Btn_ok);
            this.Controls.Add(this.texBox_initialBalance);
            this.Controls.Add(this.Lb3);
            this.Controls.Add(this.cmBox_kind);
            this.Controls.Add(this.Lb2);
            this.Controls.Add(this.texBox_name);
            this.Controls.Add(this.Lb1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ControlCST.CR_ADDTAB;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lb1;
        private System.Windows.Forms.TextBox texBox_name;
        private System.Windows.Forms.Label Lb2;
        private System.Windows.Forms.ComboBox cmBox_kind;
        private System.Windows.Forms.Label Lb3;
        private System.Windows.Forms.TextBox texBox_initialBalance;
        private System.Windows.Forms.Button Btn_ok;
        private System.Windows.Forms.Button Btn_can;
    }
}
