namespace ElnoZo
{
    partial class BasicInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicInfoForm));
            this.texBox_initialBalance = new System.Windows.Forms.TextBox();
            this.texBox_year = new System.Windows.Forms.TextBox();
            this.Lb4 = new System.Windows.Forms.Label();
            this.Lb3 = new System.Windows.Forms.Label();
            this.Lb2 = new System.Windows.Forms.Label();
            this.texBox_company = new System.Windows.Forms.TextBox();
            this.Lb1 = new System.Windows.Forms.Label();
            this.cmBox_month = new System.Windows.Forms.ComboBox();
            this.Lb7 = new System.Windows.Forms.Label();
            this.texBox_password1 = new System.Windows.Forms.TextBox();
            this.texBox_password2 = new System.Windows.Forms.TextBox();
            this.Lb5 = new System.Windows.Forms.Label();
            this.Lb6 = new System.Windows.Forms.Label();
            this.Btn_can = new System.Windows.Forms.Button();
            this.Btn_Create = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioBtn_statedDay = new System.Windows.Forms.RadioButton();
            this.radioBtn_monthEnd = new System.Windows.Forms.RadioButton();
            this.UpDown_Day = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDown_Day)).BeginInit();
            this.SuspendLayout();
            // 
            // texBox_initialBalance
            // 
            this.texBox_initialBalance.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.texBox_initialBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_initialBalance.Location = new System.Drawing.Point(113, 127);
            this.texBox_initialBalance.MaxLength = 10;
            this.texBox_initialBalance.Name = "texBox_initialBalance";
            this.texBox_initialBalance.ShortcutsEnabled = false;
            this.texBox_initialBalance.Size = new System.Drawing.Size(123, 23);
            this.texBox_initialBalance.TabIndex = 4;
            this.texBox_initialBalance.Text = "0";
            this.texBox_initialBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.texBox_initialBalance.TextChanged += new System.EventHandler(this.TextChanged_MoneyInput);
            this.texBox_initialBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MoneyInput);
            this.texBox_initialBalance.Leave += new System.EventHandler(this.Leave_MoneyInput);
            this.texBox_initialBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress_MoneyInput);
            this.texBox_initialBalance.Enter += new System.EventHandler(this.Enter_MoneyInput);
            // 
            // texBox_year
            // 
            this.texBox_year.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.texBox_year.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_year.Location = new System.Drawing.Point(113, 68);
            this.texBox_year.MaxLength = 4;
            this.texBox_year.Name = "texBox_year";
            this.texBox_year.Size = new System.Drawing.Size(81, 23);
            this.texBox_year.TabIndex = 2;
            // 
            // Lb4
            // 
            this.Lb4.AutoSize = true;
            this.Lb4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb4.Location = new System.Drawing.Point(3, 130);
            this.Lb4.Name = "Lb4";
            this.Lb4.Size = new System.Drawing.Size(104, 16);
            this.Lb4.TabIndex = 10;
            this.Lb4.Text = "初期現金残高";
            // 
            // Lb3
            // 
            this.Lb3.AutoSize = true;
            this.Lb3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb3.Location = new System.Drawing.Point(3, 100);
            this.Lb3.Name = "Lb3";
            this.Lb3.Size = new System.Drawing.Size(104, 16);
            this.Lb3.TabIndex = 9;
            this.Lb3.Text = "開始月（期首）";
            // 
            // Lb2
            // 
            this.Lb2.AutoSize = true;
            this.Lb2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb2.Location = new System.Drawing.Point(3, 71);
            this.Lb2.Name = "Lb2";
            this.Lb2.Size = new System.Drawing.Size(40, 16);
            this.Lb2.TabIndex = 8;
            this.Lb2.Text = "年度";
            // 
            // texBox_company
            // 
            this.texBox_company.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.texBox_company.Location = new System.Drawing.Point(65, 17);
            this.texBox_company.Name = "texBox_company";
            this.texBox_company.Size = new System.Drawing.Size(255, 23);
            this.texBox_company.TabIndex = 1;
            this.texBox_company.TextChanged += new System.EventHandler(this.texBox_company_TextChanged);
            this.texBox_company.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.texBox_company_KeyPress);
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb1.Location = new System.Drawing.Point(3, 20);
            this.Lb1.Name = "Lb1";
            this.Lb1.Size = new System.Drawing.Size(55, 16);
            this.Lb1.TabIndex = 6;
            this.Lb1.Text = "タイトル";
            // 
            // cmBox_month
            // 
            this.cmBox_month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_month.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmBox_month.FormattingEnabled = true;
            this.cmBox_month.Items.AddRange(new object[] {
            "１月",
            "２月",
            "３月",
            "４月",
            "５月",
            "６月",
            "７月",
            "８月",
            "９月",
            "１０月",
            "１１月",
            "１２月"});
            this.cmBox_month.Location = new System.Drawing.Point(113, 97);
            this.cmBox_month.Name = "cmBox_month";
            this.cmBox_month.Size = new System.Drawing.Size(83, 24);
            this.cmBox_month.TabIndex = 3;
            // 
            // Lb7
            // 
            this.Lb7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.Lb7.AutoSize = true;
            this.Lb7.Location = new System.Drawing.Point(200, 79);
            this.Lb7.Name = "Lb7";
            this.Lb7.Size = new System.Drawing.Size(126, 12);
            this.Lb7.TabIndex = 15;
            this.Lb7.Text = "※西暦で入力してください";
            // 
            // texBox_password1
            // 
            this.texBox_password1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.texBox_password1.Location = new System.Drawing.Point(128, 233);
            this.texBox_password1.MaxLength = 10;
            this.texBox_password1.Name = "texBox_password1";
            this.texBox_password1.PasswordChar = '*';
            this.texBox_password1.ShortcutsEnabled = false;
            this.texBox_password1.Size = new System.Drawing.Size(123, 23);
            this.texBox_password1.TabIndex = 6;
            // 
            // texBox_password2
            // 
            this.texBox_password2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.texBox_password2.Location = new System.Drawing.Point(128, 262);
            this.texBox_password2.MaxLength = 10;
            this.texBox_password2.Name = "texBox_password2";
            this.texBox_password2.PasswordChar = '*';
            this.texBox_password2.ShortcutsEnabled = false;
            this.texBox_password2.Size = new System.Drawing.Size(123, 23);
            this.texBox_password2.TabIndex = 7;
            // 
            // Lb5
            // 
            this.Lb5.AutoSize = true;
            this.Lb5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb5.Location = new System.Drawing.Point(3, 236);
            this.Lb5.Name = "Lb5";
            this.Lb5.Size = new System.Drawing.Size(70, 16);
            this.Lb5.TabIndex = 16;
            this.Lb5.Text = "パスワード";
            // 
            // Lb6
            // 
            this.Lb6.AutoSize = true;
            this.Lb6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lb6.Location = new System.Drawing.Point(3, 265);
            this.Lb6.Name = "Lb6";
            this.Lb6.Size = new System.Drawing.Size(118, 16);
            this.Lb6.TabIndex = 16;
            this.Lb6.Text = "パスワード（確認）";
            // 
            // Btn_can
            // 
            this.Btn_can.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.Btn_can.Location = new System.Drawing.Point(172, 308);
            this.Btn_can.Name = "Btn_can";
            this.Btn_can.Size = new System.Drawing.Size(100, 35);
            this.Btn_can.TabIndex = 9;
            this.Btn_can.Text = "キャンセル";
            this.Btn_can.UseVisualStyleBackColor = true;
            this.Btn_can.Click += new System.EventHandler(this.BasicInfo_Btn_can_Click);
            // 
            // Btn_Create
            // 
            this.Btn_Create.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.Btn_Create.Location = new System.Drawing.Point(66, 308);
            this.Btn_Create.Name = "Btn_Create";
            this.Btn_Create.Size = new System.Drawing.Size(100, 35);
            this.Btn_Create.TabIndex = 8;
            this.Btn_Create.Text = "作成";
            this.Btn_Create.UseVisualStyleBackColor = true;
            this.Btn_Create.Click += new System.EventHandler(this.Btn_Create_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "パソコン家計簿ファイル（*.pkb）|*.pkb";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioBtn_statedDay);
            this.groupBox1.Controls.Add(this.radioBtn_monthEnd);
            this.groupBox1.Controls.Add(this.UpDown_Day);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.groupBox1.Location = new System.Drawing.Point(11, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "締め日";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "日";
            // 
            // radioBtn_statedDay
            // 
            this.radioBtn_statedDay.AutoSize = true;
            this.radioBtn_statedDay.Location = new System.Drawing.Point(93, 29);
            this.radioBtn_statedDay.Name = "radioBtn_statedDay";
            this.radioBtn_statedDay.Size = new System.Drawing.Size(90, 20);
            this.radioBtn_statedDay.TabIndex = 2;
            this.radioBtn_statedDay.Text = "日付指定";
            this.radioBtn_statedDay.UseVisualStyleBackColor = true;
            this.radioBtn_statedDay.CheckedChanged += new System.EventHandler(this.radioBtn_statedDay_CheckedChanged);
            // 
            // radioBtn_monthEnd
            // 
            this.radioBtn_monthEnd.AutoSize = true;
            this.radioBtn_monthEnd.Checked = true;
            this.radioBtn_monthEnd.Location = new System.Drawing.Point(16, 29);
            this.radioBtn_monthEnd.Name = "radioBtn_monthEnd";
            this.radioBtn_monthEnd.Size = new System.Drawing.Size(58, 20);
            this.radioBtn_monthEnd.TabIndex = 1;
            this.radioBtn_monthEnd.TabStop = true;
            this.radioBtn_monthEnd.Text = "月末";
            this.radioBtn_monthEnd.UseVisualStyleBackColor = true;
            // 
            // UpDown_Day
            // 
            this.UpDown_Day.Enabled = false;
            this.UpDown_Day.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.UpDown_Day.Location = new System.Drawing.Point(186, 26);
            this.UpDown_Day.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.UpDown_Day.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDown_Day.Name = "UpDown_Day";
            this.UpDown_Day.Size = new System.Drawing.Size(52, 23);
            this.UpDown_Day.TabIndex = 3;
            this.UpDown_Day.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // BasicInfoForm
            // 
            this.AcceptButton = this.Btn_Create;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 353);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Btn_can);
            this.Controls.Add(this.Btn_Create);
            this.Controls.Add(this.Lb6);
            this.Controls.Add(this.Lb5);
            this.Controls.Add(this.Lb7);
            this.Controls.Add(this.cmBox_month);
            this.Controls.Add(this.texBox_password2);
            this.Controls.Add(this.texBox_password1);
            this.Controls.Add(this.texBox_initialBalance);
            this.Controls.Add(this.texBox_year);
            this.Controls.Add(this.Lb4);
            this.Controls.Add(this.Lb3);
            this.Controls.Add(this.Lb2);
            this.Controls.Add(this.texBox_company);
            this.Controls.Add(this.Lb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(340, 380);
            this.MinimumSize = new System.Drawing.Size(340, 380);
            this.Name = "BasicInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "基本情報設定";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDown_Day)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox texBox_initialBalance;
        private System.Windows.Forms.TextBox texBox_year;
        private System.Windows.Forms.Label Lb4;
        private System.Windows.Forms.Label Lb3;
        private System.Windows.Forms.Label Lb2;
        private System.Windows.Forms.TextBox texBox_company;
        private System.Windows.Forms.Label Lb1;
        private System.Windows.Forms.ComboBox cmBox_month;
        private System.Windows.Forms.Label Lb7;
        private System.Windows.Forms.TextBox texBox_password1;
        private System.Windows.Forms.TextBox texBox_password2;
        private System.Windows.Forms.Label Lb5;
        private System.Windows.Forms.Label Lb6;
        private System.Windows.Forms.Button Btn_can;
        private System.Windows.Forms.Button Btn_Create;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioBtn_statedDay;
        private System.Windows.Forms.RadioButton radioBtn_monthEnd;
        private System.Windows.Forms.NumericUpDown UpDown_Day;
        private System.Windows.Forms.Label label1;
    }
}
