namespace ElnoZo
{
    partial class PasswordForm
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
            this.texBox_password = new System.Windows.Forms.TextBox();
            this.Btn_ok = new System.Windows.Forms.Button();
            this.Btn_can = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.Location = new System.Drawing.Point(12, 18);
            this.Lb1.Name = "Lb1";
            this.Lb1.Size = new System.Drawing.Size(70, 16);
            this.Lb1.TabIndex = 0;
            this.Lb1.Text = "パスワード";
            // 
            // texBox_password
            // 
            this.texBox_password.Location = new System.Drawing.Point(98, 15);
            this.texBox_password.MaxLength = 10;
            this.texBox_password.Name = "texBox_password";
            this.texBox_password.PasswordChar = '*';
            this.texBox_password.ShortcutsEnabled = false;
            this.texBox_password.Size = new System.Drawing.Size(123, 23);
            this.texBox_password.TabIndex = 1;
            // 
            // Btn_ok
            // 
            this.Btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_ok.Location = new System.Drawing.Point(22, 54);
            this.Btn_ok.Name = "Btn_ok";
            this.Btn_ok.Size = new System.Drawing.Size(100, 35);
            this.Btn_ok.TabIndex = 2;
            this.Btn_ok.Text = "OK";
            this.Btn_ok.UseVisualStyleBackColor = true;
            // 
            // Btn_can
            // 
            this.Btn_can.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_can.Location = new System.Drawing.Point(128, 54);
            this.Btn_can.Name = "Btn_can";
            this.Btn_can.Size = new System.Drawing.Size(100, 35);
            this.Btn_can.TabIndex = 3;
            this.Btn_can.Text = "キャンセル";
            this.Btn_can.UseVisualStyleBackColor = true;
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.Btn_ok;
            this.CancelButton = this.Btn_can;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.Btn_can);
            this.Controls.Add(this.Btn_ok);
            this.Controls.Add(this.texBox_password);
            this.Controls.Add(this.Lb1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パスワード";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lb1;
        private System.Windows.Forms.TextBox texBox_password;
        private System.Windows.Forms.Button Btn_ok;
        private System.Windows.Forms.Button Btn_can;
    }
}
