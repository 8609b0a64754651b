/*
 * Backs the new-file dialog, stores the resulting basic settings, and serializes them. The caller
 * shows BasicInfoForm, checks dialogIsOk, and then reads its properties, which parse the control
 * texts each time they are read. CompanyData writes and reads seven fields in a fixed order.
 * CompanyDataMgr keeps one copy of that data and raises a change flag on change, which write
 * clears.
 */
using System;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// 初期値--基本情報設定
    /// </summary>
    public partial class BasicInfoForm : Form
    {

        #region フィールド
        /// <summary>
        /// Set to true only after every check passes and the save dialog returns OK. The cancel
        /// path closes the form with it still false.
        /// </summary>
        private bool isOk = false;
        /// <summary>
        /// Holds the money box's text as it was before the latest keystroke, so
        /// TextChanged_MoneyInput can put it back.
        /// </summary>
        private string strTempMoneyInput = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// Check this before reading the properties below, because year and initialBalance parse
        /// the boxes and are only known to be valid after a successful create.
        /// </summary>
        public bool dialogIsOk
        {
            get { return this.isOk; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasicInfoForm()
        {
            InitializeComponent();
            // Defaults the selection to January; with no selection, month would return -1 + 1 = 0.
            cmBox_month.SelectedIndex = 0;
        }

        private void BasicInfo_Btn_can_Click(object sender, EventArgs e)
        {
            // Answering No keeps the form open and leaves isOk false.
            if (MessageBox.Show("新規作成を中止しても宜しいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void Btn_Create_Click(object sender, EventArgs e)
        {
            // 入力チェック-----
            if (texBox_company.Text.Trim() == "")
            {
                // The checks run in order, and the first failure shows one message, focuses its
                // box and returns, so the user sees at most one complaint per click.
                MessageBox.Show("タイトルを入力してください", "確認");
                texBox_company.Focus();
                return;
            }
            // 年度を西暦形式で絞り込む
            if (!CompLib.StrCheck.isDate(texBox_year.Text + "0101") || int.Parse(texBox_year.Text) < 2000 || int.Parse(texBox_year.Text) > 2030)
            {
                // The year is appended with 0101 and checked as a date, then range-checked from
                // 2000 to 2030. Because || stops at the first true operand, int.Parse runs only
                // after the date check has passed.
                MessageBox.Show("年度は西暦形式で2000～2030の半角数字を入力してください", "確認");
                texBox_year.Focus();
                return;
            }
            if (!CompLib.StrCheck.isMoney(texBox_initialBalance.Text))
            {
                MessageBox.Show("初期現金残高は1桁以上の半角数字を入力してください", "確認");
                texBox_initialBalance.Focus();
                return;
            }
            if (texBox_password1.Text != texBox_password2.Text)
            {
                // The comparison is exact, so two empty boxes pass and an empty password is
                // accepted.
                MessageBox.Show("パスワード（確認）が一致しません", "確認");
                texBox_password2.Focus();
                return;
            }

            // ファイル名を決定-----
            MessageBox.Show("データ保存用ファイルを作成します\n保存場所とファイル名を決定してください", "確認");
            // The suggested name is year plus title; for example, 2015 and 家計 give 2015家計. The
            // dialog filter supplies the .pkb type, and the title handlers below strip path
            // characters from the text used here.
            this.saveFileDialog1.FileName = texBox_year.Text + texBox_company.Text;
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Cancelling the save dialog leaves the form open, so the user can retry without
                // re-entering anything.
                this.isOk = true;
                this.Close();
            }
        }

        /// <summary>
        /// 会社名
        /// </summary>
        public string company
        {
            get { return texBox_company.Text; }
        }

        /// <summary>
        /// 年度
        /// </summary>
        public int year
        {
            // Parses on every read and throws on text that is not an integer.
            get { return int.Parse(texBox_year.Text); }
        }

        /// <summary>
        /// 期首月
        /// </summary>
        public int month
        {
            // Maps the list index 0 to 11 onto the months 1 to 12.
            get { return cmBox_month.SelectedIndex + 1; }
        }

        /// <summary>
        /// 締日
        /// </summary>
        public int cutoffDate
        {
            get
            {
                if (radioBtn_monthEnd.Checked)
                {
                    // Month end is encoded as 31. Because the day picker only allows 1 to 28, 31
                    // never collides with an explicit day.
                    return 31;
                }
                return (int)UpDown_Day.Value;
            }
        }

        /// <summary>
        /// 初期値 現金
        /// </summary>
        public decimal initialBalance
        {
            // decimal.Parse accepts group separators by default, so text like 1,000 left by
            // Leave_MoneyInput reads as 1000 under a culture that groups digits with commas.
            get { return decimal.Parse(texBox_initialBalance.Text); }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string password
        {
            get { return texBox_password1.Text; }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string filePath
        {
            // Holds the path the user chose in the save dialog.
            get { return this.saveFileDialog1.FileName; }
        }

        /// <summary>
        /// KeyDown and KeyPress both capture the text before the key changes it. The designer turns
        /// off shortcuts on this box, so typing is the only way to change it.
        /// </summary>
        private void KeyDown_MoneyInput(object sender, KeyEventArgs e)
        {
            strTempMoneyInput = ((TextBox)sender).Text;
        }

        private void KeyPress_MoneyInput(object sender, KeyPressEventArgs e)
        {
            strTempMoneyInput = ((TextBox)sender).Text;
        }

        private void TextChanged_MoneyInput(object sender, EventArgs e)
        {
            // Empty text and a lone "-" are allowed as in-between states while typing. Any other
            // text that isMoney rejects is replaced by the snapshot; for example, if the box holds
            // 12 and a keystroke produces text that fails the check, 12 comes back. Setting Text
            // here raises this handler again with the restored value.
            string tempVal = ((TextBox)sender).Text;

            if (tempVal != "" && tempVal != "-" && !CompLib.StrCheck.isMoney(tempVal))
            {
                ((TextBox)sender).Text = strTempMoneyInput;
            }
        }

        /// <summary>
        /// Removes commas on entry so the user edits bare digits; Leave_MoneyInput adds them back
        /// through toCommaMoney.
        /// </summary>
        private void Enter_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
        }

        private void Leave_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = CompLib.StrConv.toCommaMoney(((TextBox)sender).Text);
        }
        #endregion

		private void radioBtn_statedDay_CheckedChanged(object sender, EventArgs e)
		{
			// The two radio buttons share groupBox1, so choosing 月末 unchecks this one and raises
			// this handler again, which disables the picker. cutoffDate decides from the radio
			// buttons, not from whether the picker is enabled.
			if (radioBtn_statedDay.Checked)
			{
				UpDown_Day.Enabled = true;
			}
			else
			{
				UpDown_Day.Enabled = false;
			}
		}

        private void texBox_company_KeyPress(object sender, KeyPressEventArgs e)
        {
            // These characters are barred from the title because the title becomes part of the
            // suggested file name.
            string noUse = "\\/:,;*?\"<>|";     // 使用しない文字

            if (noUse.Contains(e.KeyChar.ToString()))
            {
                // Setting Handled drops a typed forbidden character before it reaches the box.
                e.Handled = true;
            }
        }

        private void texBox_company_TextChanged(object sender, EventArgs e)
        {
            string noUse = "\\/:,;*?\"<>|";     // 使用しない文字

            // Catches forbidden characters that arrive other than by typing, such as pasted text.
            // For example, a/b:c becomes abc. Setting Text raises this handler again, and that
            // second pass finds nothing to remove.
            for (int i = 0; i < noUse.Length; i++)
            {
                if (texBox_company.Text.Contains(noUse[i].ToString()))
                {
                    // 文字列置換
                    texBox_company.Text = texBox_company.Text.Replace(noUse[i].ToString(), "");
                }
            }
        }
    }

    /// <summary>
    /// 基本情報設定データ
    /// </summary>
    public struct CompanyData
    {
        /// <summary>
        /// write and read use the order name, year, month, cutoffDate, password, useFreeItem,
        /// nameFreeItem. The three string fields pass through encryptionXor in both directions.
        /// </summary>
        public string name;
        public int year;
        public int month;
        public int cutoffDate;
        public string password;
        public bool useFreeItem;
        public string nameFreeItem;

        /// <summary>
        /// ファイル書込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="writeFile">書き込みファイルのインスタンス</param>
        /// <returns></returns>
        public int write(out string errMsg, out string logMsg, System.IO.BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            writeFile.Write(CompLib.StrConv.encryptionXor(this.name));
            writeFile.Write(this.year);
            writeFile.Write(this.month);
            writeFile.Write(this.cutoffDate);
            writeFile.Write(CompLib.StrConv.encryptionXor(this.password));
            // BinaryWriter stores a bool as a single byte, which ReadBoolean expects on the way
            // back in.
            writeFile.Write(this.useFreeItem);
            writeFile.Write(CompLib.StrConv.encryptionXor(nameFreeItem));

            return 0;
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="readFile">読み込みファイルのインスタンス</param>
        /// <param name="version">テーブルのバージョン</param>
        /// <returns></returns>
        public int read(out string errMsg, out string logMsg, System.IO.BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            // Mirrors the order in write field for field; any change must be made in both methods.
            this.name = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.year = readFile.ReadInt32();
            this.month = readFile.ReadInt32();
            this.cutoffDate = readFile.ReadInt32();
            this.password = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.useFreeItem = readFile.ReadBoolean();
            this.nameFreeItem = CompLib.StrConv.encryptionXor(readFile.ReadString());

            return 0;
        }
    }

    /// <summary>
    /// 基本情報設定テーブルのデータ管理テーブル
    /// </summary>
    public class CompanyDataMgr
    {
        /// <summary>
        /// 基本情報設定データ
        /// </summary>
        private CompanyData companyData = new CompanyData();

        /// <summary>
        /// データ変更フラグ
        /// </summary>
        private bool Change = false;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool isChanged
        {
            // The flag becomes true after change and false after write; read leaves it as it was.
            get { return this.Change; }
        }

        /// <summary>
        /// 基本情報設定データをセット
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="name">タイトル</param>
        /// <param name="year">年度</param>
        /// <param name="month">開始月</param>
        /// <param name="cutoffDate">締日</param>
        /// <param name="password">パスワード</param>
        /// <returns></returns>
        public int change( out string errMsg
                         , out string logMsg
                         , string name
                         , int year
                         , int month
                         , int cutoffDate
                         , string password
                         , bool useFreeItem
                         , string nameFreeItem
                         )
        {
            errMsg = "";
            logMsg = "";

            // Overwrites all seven fields at once.
            this.companyData.name = name;
            this.companyData.year = year;
            this.companyData.month = month;
            this.companyData.cutoffDate = cutoffDate;
            this.companyData.password = password;
            this.companyData.useFreeItem = useFreeItem;

            this.companyData.nameFreeItem = nameFreeItem;

            // Raised on every call, even when the new values equal the old ones.
            Change = true;

            return 0;
        }

        /// <summary>
        /// 基本情報設定データを取得
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">基本情報設定データ</param>
        /// <returns></returns>
        public int get(  out string errMsg
                       , out string logMsg
                       , out CompanyData data
                      )
        {
            errMsg = "";
            logMsg = "";

            // CompanyData is a struct, so the caller receives a copy, and changing that copy does
            // not affect the stored data.
            data = this.companyData;

            return 0;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="writeFile">書き込みファイルのインスタンス</param>
        /// <returns></returns>
        public int write(out string errMsg, out string logMsg, System.IO.BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // The inner call's messages overwrite the empty ones set above, and its return value
            // is not used, so this method always returns 0.
            this.companyData.write(out errMsg, out logMsg, writeFile);

            // Cleared only after the write call returns, so an exception from the stream leaves
            // the data still marked as changed.
            this.Change = false;

            return 0;
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="readFile">読み込みファイルのインスタンス</param>
        /// <param name="version">テーブルのバージョン</param>
        /// <returns></returns>
        public int read(out string errMsg, out string logMsg, System.IO.BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            this.companyData.read(out errMsg, out logMsg, readFile, version);

            return 0;
        }
    }
}
