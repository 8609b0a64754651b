/*
 * Holds fixed strings grouped by screen area: captions for the account-title and tax-category
 * settings, the three rounding-method names, labels for the tracing controls, and parallel arrays
 * indexed by book kind. Every member is a const or a static readonly field, so nothing here
 * changes at run time.
 */
namespace ElnoZo
{
    //******************************************************************
    //* 費目設定
    //******************************************************************
    class AccountTitleCST
    {
        public const string AT_NO = "No";               // No
        public const string AT_ACCOUNT_TITLE = "費目";    // 費目
        public const string AT_KEYID = "短縮ID";          // 短縮ID
        /// <summary>
        /// Here the debit caption is 出金 and the credit caption is 入金, whereas TabKindCST.DEBTOR
        /// holds the incoming side (収入, 入金). The two sets of headings are therefore not
        /// interchangeable.
        /// </summary>
        public const string AT_DEBTOR = "出金";         // 借方（出金）
        public const string AT_CREDITOR = "入金";       // 貸方（入金）
        public const string AT_ID = "費目データＩＤ";     // 費目データＩＤ
        public const string AT_MEMO = "摘要";           // 摘要
        public const string AT_USE = "使用/不使用";      // 使用/不使用
        /// <summary>
        /// A value rather than a caption: the single mark paired with the AT_USE field, unlike the
        /// AT_ names above it.
        /// </summary>
        public const string USE = "○";
    }

    //******************************************************************
    //* 課税区分設定
    //******************************************************************
    class TaxingDistrictCST
    {
        public const string TD_NO = "NO";               // No
        public const string TD_NAME = "名称";            // 名称
        public const string TD_KEYID = "短縮ID";          // 短縮ID
        public const string TD_TAX = "税率";             // 税率
        public const string TD_ROUNDING_OFF = "端数計算方法";      // 端数計算方法
        public const string TD_ID = "課税区分データＩＤ";     // 課税区分データＩＤ
        /// <summary>
        /// These three are the values for the TD_ROUNDING_OFF field, not column captions.
        /// </summary>
        public const string TD_ROUND_UP = "切上げ";
        public const string TD_ROUND_DOWN = "切捨て";
        public const string TD_HALF_ADJUST = "四捨五入";
    }

    //******************************************************************
    //* トレーシングコントロールの文字列リスト
    //******************************************************************
    class ControlCST
    {
        /// <summary>
        /// Plain label texts; the CR_AT ones are full sentences naming which ledger's descriptions
        /// are registered or edited.
        /// </summary>
        public const string CR_CASH = "現金";
        public const string CR_PETTY_CASH = "小口現金出納帳";
        public const string CR_CREDIT = "預金編集";
        public const string CR_CREDIT_SALES = "売掛帳";
        public const string CR_PAYABLE = "ローン編集";
        public const string CR_CHANGE = "変更";
        public const string CR_ADD = "追加";
        public const string CR_NEW = "新規作成";
        public const string CR_ADDTAB = "帳簿の追加";
        public const string CR_CHANGETAB = "帳簿の変更";
        public const string CR_ATPETTY_CASH = "小口現金出納帳の摘要を登録・編集";
        public const string CR_ATCREDIT = "預金の摘要を登録・編集";
        public const string CR_ATCREDIT_SALES = "売掛金元帳の摘要を登録・編集";
        public const string CR_ATPAYABLE = "買掛金元帳の摘要を登録・編集";
        public const string CR_MONTH = "月";
    }

    //******************************************************************
    //* 帳簿種別（0:現金 1:小口現金 2:預金 3:売掛金 4:ローン）
    //******************************************************************
    class TabKindCST
    {
        /// <summary>
        /// NAME, DEBTOR and CREDITOR are parallel arrays of five entries each, ordered as the class
        /// comment lists the kinds. One kind index picks the name and both headings; for example,
        /// index 3 gives 売掛金, 売上 and 入金. Adding a kind means extending all three arrays at the same
        /// position.
        /// </summary>
        public static readonly string[] NAME = { "現金", "小口現金", "預金", "売掛金", "ローン" };
        // 借方・貸方の見出し（TransactionDataForm と同じ）
        public static readonly string[] DEBTOR = { "収入", "入金", "入金", "売上", "借入" };
        public static readonly string[] CREDITOR = { "支出", "出金", "出金", "入金", "支払" };
    }

}
