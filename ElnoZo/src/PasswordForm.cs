using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// パスワード入力
    /// </summary>
    public partial class PasswordForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string password
        {
            get { return texBox_password.Text; }
        }
    }
}
