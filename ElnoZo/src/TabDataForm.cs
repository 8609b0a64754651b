using System;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// 帳簿の追加
    /// </summary>
    public partial class TabDataForm : Form
    {
        /// <summary>
        /// Only Btn_ok sets this, after validation. Any other close leaves it false, so callers
        /// check dialogIsOk.
        /// </summary>
        private bool isOk = false;
        private string strTempMoneyInput = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabDataForm()
        {
            InitializeComponent();
            cmBox_kind.Items.AddRange(TabKindCST.NAME);
            cmBox_kind.SelectedIndex = 0;
        }

        public bool dialogIsOk
        {
            get { return this.isOk; }
        }

        /// <summary>
        /// 帳簿の名称
        /// </summary>
        public string tabName
        {
            get { return texBox_name.Text.Trim(); }
        }

        /// <summary>
        /// 帳簿種別
        /// </summary>
        public int kind
        {
            get { return cmBox_kind.SelectedIndex; }
        }

        /// <summary>
        /// 初期残高
        /// </summary>
        public decimal initialBalance
        {
            // Parses text that Btn_ok already validated. Commas added on leave are accepted by
            // decimal.Parse.
            get { return decimal.Parse(texBox_initialBalance.Text); }
        }

        private void Btn_ok_Click(object sender, EventArgs e)
        {
            if (tabName == "")
            {
                MessageBox.Show("帳簿の名称を入力してください", "確認");
                texBox_name.Focus();
                return;
            }
            if (!CompLib.StrCheck.isMoney(texBox_initialBalance.Text))
            {
                MessageBox.Show("初期残高は1桁以上の半角数字を入力してください", "確認");
                texBox_initialBalance.Focus();
                return;
            }
            this.isOk = true;
            this.Close();
        }

        private void Btn_can_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void KeyDown_MoneyInput(object sender, KeyEventArgs e)
        {
            // Saves the text before each key so TextChanged can revert an invalid edit.
            strTempMoneyInput = ((TextBox)sender).Text;
        }

        private void TextChanged_MoneyInput(object sender, EventArgs e)
        {
            string tempVal = ((TextBox)sender).Text;

            // Empty text and a lone "-" pass through as partial input while typing.
            if (tempVal != "" && tempVal != "-" && !CompLib.StrCheck.isMoney(tempVal))
            {
                ((TextBox)sender).Text = strTempMoneyInput;
            }
        }

        /// <summary>
        /// Commas are removed while editing and added back on leave.
        /// </summary>
        private void Enter_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
        }

        private void Leave_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = CompLib.StrConv.toCommaMoney(((TextBox)sender).Text);
        }
    }
}
