/*
 * Runs a fixed-size dialog for entering a new transaction into one book, or changing a stored one,
 * and passes the result to TransactionDataMgr. The constructor reads the company settings to work
 * out the fiscal date range, fills the title and tax lists, fills the counterpart-book list when
 * the chosen title asks for one, and in change mode copies the stored record into the controls.
 * The title and tax combo boxes each have a hidden keyword grid that shows prefix matches while
 * the user types; a hidden INDEX column in each grid points back into the form's lists, so a pick
 * becomes a combo SelectedIndex. Picking a title rebuilds the memo and counterpart lists and
 * decides which amount boxes are shown. On input or change, inputCheck validates the fields, the
 * typed M/D is turned into a yyyymmdd integer whose year comes from the company month and cutoff
 * day, and the owner form, which must be a MainFrom, is told to redisplay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CompLib;

namespace ElnoZo {
	public partial class TransactionDataForm : Form {
		/// <summary>
		/// The managers are handed in by the caller and shared with it; this form only reads from
		/// them and sends adds and changes through them.
		/// </summary>
		TransactionDataMgr transactionDataMgr;	//取引データ管理（メイン）
		TabMgr tabMgr;							//帳簿管理
		AccountTitleMgr accountTitleMgr;		//費目管理
		TaxingDistrictMgr taxingDistrictMgr;	//課税区分管理
		CompanyDataMgr companyDataMgr;			//会社データ管理
		CompanyData companyData;				//会社データ

		/// <summary>
		/// Positions in this list equal the items of cmBox_AccountTitle, because the combo is
		/// filled from it in the same order. That makes SelectedIndex and the grid's INDEX column
		/// valid indexes into it.
		/// </summary>
		List<AccountTitleData> accountTitleList = new List<AccountTitleData>();			//費目リスト（有効な費目のみ）
		/// <summary>
		/// Holds every tax district in manager order. Positions equal the items of
		/// cmBox_taxingDistrict and the INDEX values written by dispDgvTax.
		/// </summary>
		List<TaxingDistrictData> taxingDistrictList = new List<TaxingDistrictData>();	//課税区分リスト
		/// <summary>
		/// Rebuilt by cmBox_companionTab_ItemSet. Its positions equal the cmBox_companionTab items,
		/// which Btn_input_Click uses to read the counterpart id and kind.
		/// </summary>
		List<TabData> tabList = new List<TabData>();		//帳簿リスト（同種の帳簿のみ）

		uint inputTabId;				//入力時の帳簿のID（呼出時の指定）
		/// <summary>
		/// Values 0 to 4 choose which per-kind config of a title (CfgCash, CfgPettyCash, CfgCredit,
		/// CfgCreditSales, CfgPayable) decides whether the title is offered and which amount boxes
		/// show.
		/// </summary>
		int inputTabKind;				//入力時の帳簿種別（呼出時の指定）
		/// <summary>
		/// Loaded only when the form is opened in change mode, so reads of it are guarded by
		/// InputOrChange == 1 or sit on the change path.
		/// </summary>
		TransactionData changeTransaction;	//修正する取引データ（呼出時の指定）

		/// <summary>
		/// Each DataSet gets one table "Main" with columns INDEX, 名称 and キーワード in the constructor;
		/// its rows are rebuilt on every keystroke in the matching combo box.
		/// </summary>
		DataSet DGV_ACCOUNTTITLE_DATA = new DataSet();		//費目リストDBのDataSet
		DataSet DGV_TAX_DATA = new DataSet();				//課税区分リストDBのDataSet

		//月日入力バリデーションのため
		DateTime maxDate;
		/// <summary>
		/// Set once in the constructor as the fiscal period bounds; they choose the default date
		/// and limit the calendar while it is dropped down.
		/// </summary>
		DateTime minDate;

		/// <summary>
		/// One snapshot shared by both amount boxes: the text before the key being typed, which
		/// TextChanged_MoneyInput puts back when the new text is not a valid amount.
		/// </summary>
		string strTempMoneyInput;		//入力時の金額保存用

		#region 初期化処理
		/// <summary>
		/// InputOrChange 0 opens the form for input and any other value for change, with
		/// idChangeData and editTabId naming the record to load. The steps run in a fixed order:
		/// the lists must be filled and a title selected before the memo list, the counterpart list
		/// and the amount boxes are set, because those read cmBox_AccountTitle.SelectedIndex.
		/// </summary>
		public TransactionDataForm(TransactionDataMgr transactionDataMgrRef, TabMgr tabMgrRef, AccountTitleMgr accountTitleMgrRef, TaxingDistrictMgr taxingDistrictMgrRef, CompanyDataMgr companyDataMgrRef, int InputOrChange, int editTabKind, uint editTabId, uint idChangeData) {
			InitializeComponent();
			this.transactionDataMgr = transactionDataMgrRef;
			this.tabMgr = tabMgrRef;
			this.accountTitleMgr = accountTitleMgrRef;
			this.taxingDistrictMgr = taxingDistrictMgrRef;
			this.companyDataMgr = companyDataMgrRef;

			this.inputTabId = editTabId;
			this.inputTabKind = editTabKind;

			//処理モード(入力or変更)状態取得
			string strErrorMessageID, strErrorMessageVal;
			// Only one of the two buttons is shown; both sit at the same spot and share
			// Btn_input_Click, which tells them apart by sender.
			if (InputOrChange == 0) {
				this.Text = "データ入力";

				btn_input.Visible = true;
				btn_change.Visible = false;
			}else {
				this.Text = "データ修正";

				btn_input.Visible = false;
				btn_change.Visible = true;

				transactionDataMgr.getById(out strErrorMessageID, out strErrorMessageVal, out changeTransaction, idChangeData, editTabId);
			}

			//帳簿種別により 収入（入金）と支出（出金）を分ける
			switch (this.inputTabKind) {
				// Each book kind gets its own pair of texts for the two amount labels; for a kind
				// outside 0 to 4 the designer texts stay.
				case 0:
					lbl_debtor.Text = "収入";
					lbl_creditor.Text = "支出";
					break;
				case 2:
					lbl_debtor.Text = "入金";
					lbl_creditor.Text = "出金";
					break;
				case 3:
					lbl_debtor.Text = "売上";
					lbl_creditor.Text = "入金";
					break;
				case 4:
					lbl_debtor.Text = "借入";
					lbl_creditor.Text = "支払";
					break;
				case 1:		//小口現金
					lbl_debtor.Text = "入金";
					lbl_creditor.Text = "出金";
					break;
			}

			//会社決算年月から取引日付入力可能範囲取得
			companyDataMgr.get(out strErrorMessageID, out strErrorMessageVal, out companyData);
			// Example: with company year Y, month 4 and cutoffDate 31, the range runs from 4/1 of
			// Y to 3/31 of Y+1. With cutoffDate 20 instead, minDate is 4/20 of Y minus one month
			// plus one day, giving 3/21 of Y, and maxDate is 4/20 of Y+1 minus one month, giving
			// 3/20 of Y+1.
			if (companyData.cutoffDate == 31) {
				minDate = new DateTime(companyData.year, companyData.month, 1);
				maxDate = minDate.AddYears(1).AddDays(-1);

			} else {
				minDate = new DateTime(companyData.year, companyData.month, companyData.cutoffDate);
				minDate = minDate.AddMonths(-1).AddDays(1);
				maxDate = new DateTime(companyData.year + 1, companyData.month, companyData.cutoffDate);
				maxDate = maxDate.AddMonths(-1);
			}

			//入力日期の決定
			DateTime tmpDate;
			// If today falls outside the fiscal period, the nearest bound is used as the default
			// date; otherwise today is used.
			if (DateTime.Today < minDate) {
				tmpDate = minDate;
			} else if (DateTime.Today > maxDate) {
				tmpDate = maxDate;
			} else {
				tmpDate = DateTime.Today;
			}
			// The date is shown as month/day without zero padding, so the fourth of January reads
			// "1/4"; the longest form, "12/31", fits the box's MaxLength of 5. Because
			// ValueChanged is wired to dateTimePicker1_CloseUp, the next line also runs that
			// handler, which writes the same text and widens the picker bounds.
			texBox_monthDay.Text = tmpDate.Month.ToString() + "/" + tmpDate.Day.ToString();
			dateTimePicker1.Value = tmpDate;

			//自由項目が有効な場合は設定
			if (companyData.useFreeItem == true) {
				// The free item's label text comes from the company settings.
				lbl_freeMemo.Text = companyData.nameFreeItem;
				lbl_freeMemo.Visible = true;
				texBox_freeMemo.Visible = true;
			} else {
				lbl_freeMemo.Visible = false;
				texBox_freeMemo.Visible = false;
			}

			//相手帳簿コンボボックスは無効
			lbl_companionTab.Visible = false;
			// The counterpart controls start hidden; cmBox_companionTab_ItemSet shows them when
			// the selected title has intendTab set.
			cmBox_companionTab.Visible = false;

			//費目コンボボックスに費目リストから出力（入力、変更で有効になっている費目のみ）
			AccountTitleCfgData tmpCfg = new AccountTitleCfgData();	//条件分岐で最後に取り出す費目設定
			// getByOrder is given inputTabKind, so the order of titles and of the combo items
			// follows that kind's ordering. For a kind outside 0 to 4 the switch leaves tmpCfg
			// unchanged from the previous pass, or the new default on the first pass.
			for (uint i = 0; i <accountTitleMgr.count; i++) {		//全費目数ループ
				AccountTitleData accountTitleData;
				accountTitleMgr.getByOrder(out strErrorMessageID, out strErrorMessageVal, out accountTitleData, inputTabKind, i);

				switch (inputTabKind) {
					case 0:
						tmpCfg = accountTitleData.CfgCash;
						break;
					case 2:
						tmpCfg = accountTitleData.CfgCredit;
						break;
					case 3:
						tmpCfg = accountTitleData.CfgCreditSales;
						break;
					case 4:
						tmpCfg = accountTitleData.CfgPayable;
						break;
					case 1:
						tmpCfg = accountTitleData.CfgPettyCash;
						break;
					default:
						break;
				}
				//取り出した編集種別の費目設定で有効状態ならリストに入れる
				if (tmpCfg.use == true || (InputOrChange == 1 && accountTitleData.id == changeTransaction.idAccountTitle)) {
					// Reached when the title is enabled for this book kind, or, in change mode,
					// when it is the stored record's own title, so an older record still shows its
					// title after that title has been turned off. The || short-circuits, so
					// changeTransaction is read only in change mode.
					accountTitleList.Add(accountTitleData);
				}
			}
			for (int i = 0; i < accountTitleList.Count; i++) {
				cmBox_AccountTitle.Items.Add(accountTitleList[i].name);
			}
			// Assumes at least one title was added; setting index 0 on an empty ComboBox throws
			// ArgumentOutOfRangeException.
			cmBox_AccountTitle.SelectedIndex = 0;

			//課税区分コンボボックスに課税区分リストから出力
			for (uint i = 0; i < taxingDistrictMgr.count; i++) {
				TaxingDistrictData taxingDistrictData;
				taxingDistrictMgr.getByOrder(out strErrorMessageID, out strErrorMessageVal, out taxingDistrictData, i);
				// Every tax district is listed, with no per-kind filter.
				taxingDistrictList.Add(taxingDistrictData);
			}
			//課税区分コンボボックスへ課税区分リストの中身を表示
			for (int i = 0; i < taxingDistrictList.Count; i++) {
				string displayName;		//税の種類記載用
				displayName = taxingDistrictList[i].name;
				// A nonzero rate is appended with its rounding label. For example, a district
				// named X with rate 10 and roundingOff 0 shows as "X10% 切捨て". A rate of 0 shows
				// the name alone, and a roundingOff outside 0 to 2 adds no label.
				if (taxingDistrictList[i].rate != 0) {
					displayName += taxingDistrictList[i].rate.ToString() + "%";
					switch (taxingDistrictList[i].roundingOff) {
						case 0:
							displayName += " 切捨て";
							break;
						case 1:
							displayName += " 切上げ";
							break;
						case 2:
							displayName += " 四捨五入";
							break;
						default:
							break;
					}
				}
				cmBox_taxingDistrict.Items.Add(displayName);
			}
			// Like the title combo, this assumes at least one tax district exists.
			cmBox_taxingDistrict.SelectedIndex = 0;

			//修正するなら表示
			if (InputOrChange == 1) {
				//日付けを表示	（int型から月日を取り出し日時型へ変換）
				texBox_monthDay.Text = int.Parse((changeTransaction.date.ToString()).Substring(4, 2)).ToString() + "/" + int.Parse((changeTransaction.date.ToString()).Substring(6, 2)).ToString();
				// The stored date is read as the digits of a yyyymmdd integer: characters 0 to 3
				// are the year, 4 and 5 the month, 6 and 7 the day. int.Parse drops leading zeros,
				// so month 03 and day 05 show as "3/5" on the line above, and the same parts build
				// the picker's value here.
				dateTimePicker1.Value = new DateTime(int.Parse((changeTransaction.date.ToString()).Substring(0, 4)), int.Parse((changeTransaction.date.ToString()).Substring(4, 2)), int.Parse((changeTransaction.date.ToString()).Substring(6, 2)));
				//費目コンボボックスを現在費目に合わせる
				for (int i = 0; i < accountTitleList.Count; i++) {
					// Matching is by id. If the stored title is not in the list, the earlier index
					// 0 stays selected.
					if (changeTransaction.idAccountTitle == accountTitleList[i].id) {
						cmBox_AccountTitle.SelectedIndex = i;
					}
				}
				cmBox_memo.Text = changeTransaction.memo;								//摘要表示
				texBox_freeMemo.Text = changeTransaction.freeMemo;						//自由項目表示
				for (int i = 0; i < taxingDistrictList.Count; i++) {
					if (changeTransaction.idTaxingDistrict == taxingDistrictList[i].id) {
						cmBox_taxingDistrict.SelectedIndex = i;							//課税区分表示
					}
				}
				// Amounts are shown unformatted; commas are added only when a box loses focus
				// (Leave_MoneyInput).
				texBox_debtor.Text = changeTransaction.debtor.ToString();				//借方金額表示
				texBox_creditor.Text = changeTransaction.creditor.ToString();			//貸方金額表示
			}

			//摘要リスト表示
			cmBox_memo_ItemSet();
			//相手帳簿
			if (accountTitleList[cmBox_AccountTitle.SelectedIndex].intendTab == true) {	//コンボボックスの費目が相手帳簿指定であれば
				// cmBox_companionTab_ItemSet checks intendTab again and, when no counterpart book
				// qualifies, shows a message and disables both buttons.
				cmBox_companionTab_ItemSet();											//相手帳簿リストを設定
				//修正するなら相手帳簿表示
				if (InputOrChange == 1) {
					// If the stored counterpart no longer qualifies, the first book chosen by
					// cmBox_companionTab_ItemSet stays selected.
					for (int i = 0; i < tabList.Count; i++) {							//構築した相手帳簿コンボリスト表示分ループ
						// Positions in tabList match the combo items, so the loop index can be
						// used directly as SelectedIndex.
						if (changeTransaction.idCompanionTab == tabList[i].id) {
							cmBox_companionTab.SelectedIndex = i;						//その中に現在のIDがあればコンボボックスを現在IDにあわせる
						}
					}
				}
			}
			//借方貸方の入出力を決定
			dispBPArea_VisibleSet();

			//行ヘッダ代わりのINDEX列
			DGV_ACCOUNTTITLE_DATA.Tables.Add("Main");
			// INDEX carries the position in accountTitleList, and is hidden once the user starts
			// typing, in place of a row header.
			DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("INDEX");

			//名称
			DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("名称");

			//キーワード
			DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("キーワード");
			// Binding with DataMember "Main" makes the grid generate its columns from the table,
			// so Columns["INDEX"] and the others exist only after these two lines.
			DGV_AccountTitle.DataSource = DGV_ACCOUNTTITLE_DATA;
			DGV_AccountTitle.DataMember = "Main";

			//列サイズ調整
			DGV_AccountTitle.Columns["INDEX"].Width = DGV_AccountTitle.Columns["INDEX"].MinimumWidth;
			DGV_AccountTitle.Columns["名称"].Width = 130;
			DGV_AccountTitle.Columns["キーワード"].Width = 60;

			//行ヘッダ代わりのINDEX列
			DGV_TAX_DATA.Tables.Add("Main");
			// The tax grid is built with the same three-column layout as the title grid, with
			// INDEX pointing into taxingDistrictList.
			DGV_TAX_DATA.Tables["Main"].Columns.Add("INDEX");

			//名称
			DGV_TAX_DATA.Tables["Main"].Columns.Add("名称");

			//キーワード
			DGV_TAX_DATA.Tables["Main"].Columns.Add("キーワード");
			DGV_Tax.DataSource = DGV_TAX_DATA;
			DGV_Tax.DataMember = "Main";

			//列サイズ調整
			DGV_Tax.Columns["INDEX"].Width = DGV_Tax.Columns["INDEX"].MinimumWidth;
			DGV_Tax.Columns["名称"].Width = 130;
			DGV_Tax.Columns["キーワード"].Width = 60;

			return;
		}

		//入力、変更で入力状態からボタンの表示を変更
		void STATUS_CHANGE(int state) {
			if (state == 0) {
				INPUT_MODE();
			} else {
				CHANGE_MODE();
			}
		}
		void INPUT_MODE() {
			this.btn_input.Text = "入力";
		}
		void CHANGE_MODE() {
			this.btn_input.Text = "変更";
		}
		#endregion
		#region コンボボックスに出す関数
		/// <summary>
		/// 摘要リスト 設定
		/// </summary>
		void cmBox_memo_ItemSet() {
			string workStr;
			string[] memoItem;

			// memoList holds one memo per line. Blank or whitespace-only lines are skipped, and
			// the combo's old items are cleared first, so a title change never mixes two titles'
			// memos. The typed memo text itself is not cleared here.
			workStr = accountTitleList[cmBox_AccountTitle.SelectedIndex].memoList;
			memoItem = workStr.Split('\n');

			this.cmBox_memo.Items.Clear();
			foreach (string temp in memoItem) {
				//空行は読み込まない
				if (temp.Trim() != "") {
					this.cmBox_memo.Items.Add(temp);
				}
			}
		}

		/// <summary>
		/// 相手帳簿 設定
		/// </summary>
		void cmBox_companionTab_ItemSet() {
			// Both the list and the combo are emptied on each call, which keeps their positions
			// aligned when a new title is picked.
			tabList.Clear();			//相手帳簿リストのクリア（クリアしてないと入るたびに入力される）
			this.cmBox_companionTab.Items.Clear();		//相手帳簿コンボのアイテムをクリア
			//費目列の選択アイテムが相手帳簿だったら
			if (accountTitleList[cmBox_AccountTitle.SelectedIndex].intendTab) {
				this.lbl_companionTab.Visible = true;
				this.cmBox_companionTab.Visible = true;
				//帳簿リスト設定
				for (uint i = 0; i < tabMgr.count; i++) {
					TabData tabData;
					string strErrorMessageID, strErrorMessageVal;
					tabMgr.getByOrder(out strErrorMessageID, out strErrorMessageVal, out tabData, i);
					// A book qualifies when it is not the book being entered into and its kind
					// equals the tabKind named by the selected title.
					if (tabData.id != inputTabId && accountTitleList[cmBox_AccountTitle.SelectedIndex].tabKind == tabData.kind) {	//今入力している帳簿以外かつ費目で指定した種類の帳簿のみ
						tabList.Add(tabData);
						cmBox_companionTab.Items.Add(tabData.name);
					}
				}

				//入力できる相手帳簿が無ければ初期化して戻る
				if (tabList.Count == 0) {
					// With no qualifying book, both buttons are disabled and the method returns
					// early, so they stay disabled until a call reaches the end of this method.
					MessageBox.Show("相手帳簿が作成されていません", "確認");
					btn_input.Enabled = false;
					btn_change.Enabled = false;
					return;
				} else {
					//帳簿リストのインデックスは0を選択
					cmBox_companionTab.SelectedIndex = 0;
				}
			} else {
				this.lbl_companionTab.Visible = false;
				this.cmBox_companionTab.Visible = false;
			}
			//入力できる相手帳簿が有った場合は入力ボタンを有効としておく
			btn_input.Enabled = true;
			// Every call that does not hit the empty case ends here, so picking another title
			// after one with no counterpart book enables the buttons again.
			btn_change.Enabled = true;

			return;
		}
		#endregion
		#region 各入力関係（入力確認、計算）
		/// <summary>
		/// Both the input and the change button are wired here, and sender decides between adding a
		/// record and changing changeTransaction. Validation runs first; the date, the counterpart
		/// data and the decimal amounts are derived only after it passes.
		/// </summary>
		private void Btn_input_Click(object sender, EventArgs e) {
			string strErrorMessageID, strErrorMessageVal;

			// These stay 0 when the selected title has no counterpart book, that is, when the
			// counterpart combo is hidden.
			uint idAccountTitle = 0;		//費目ID
			uint idCompanionTab = 0;		//相手帳簿ID
			int tabKindCounterpart = 0;		//相手帳簿種別

			//	入力されていない項目が存在するかチェックし、
			//	存在する場合、項目名を表示し、ルーチンを抜ける。
			if (inputCheck() == false) {
				return;
			}

			//変更日付
			DateTime nowDate = System.DateTime.Today;

			//費目指定の場合（相手帳簿コンボが見えていれば）費目と相手帳簿を処理
			if (cmBox_companionTab.Visible == true) {
				// Looks through the titles in kind-0 order for the first one that is a counterpart
				// title pointing at this book's kind, and passes its id as idAccountTitle together
				// with the chosen counterpart book's id and kind.
				for (uint i = 0; i < accountTitleMgr.count; i++) {							//全費目数ループ
					AccountTitleData accountTitleData;
					accountTitleMgr.getByOrder(out strErrorMessageID, out strErrorMessageVal, out accountTitleData, 0, i);
					if (accountTitleData.intendTab && accountTitleData.tabKind == inputTabKind) {				//相手帳簿指定の費目でかつ入力している帳簿種別と同じなら
						idAccountTitle = accountTitleData.id;												//費目IDを指定
						break;
					}
				}
				idCompanionTab = tabList[cmBox_companionTab.SelectedIndex].id;									//相手帳簿IDを指定
				tabKindCounterpart = tabList[cmBox_companionTab.SelectedIndex].kind;
			}

			//入力された月日から日付を作成
			int inputDate;
			// Example with month 4 and cutoffDate 31: "3/15" has month 3, which is below 4, so it
			// becomes (year+1)*10000 + 315, and "5/1" becomes year*10000 + 501. The month is the
			// text before "/", and the day is the text after it.
			if (companyData.cutoffDate == 31) {						//決算区分が末日なら入力されたデータは年が必要
				if (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) < companyData.month) {		//入力月が当社の決算月より前ならデータの年単位は決算年＋１
					inputDate = (companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));
				} else {											//入力月が当社決算月以降ならデータの年単位は決算年と同じ
					inputDate = companyData.year * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));
				}
			} else {											//決算日が末日じゃなければデータは年が必要
				// With a cutoff day other than 31, the period starts the day after the cutoff in
				// the month before the company month. Example with month 4 and cutoff 20: "3/25"
				// gets the company year, "3/10" and "2/5" get year+1, and "5/1" gets the company
				// year.
				int inputMonth = int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/")));					//入力月の抽出
				int inputDay = int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));				//入力日の抽出

				if (companyData.month != 1) {
					if (inputMonth >= (companyData.month - 1)) {
						if (inputMonth != (companyData.month - 1) || inputDay > companyData.cutoffDate) {
							inputDate = (companyData.year + 0) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));		//決算前月以降で、決算前月なら入力日が決算日より後であれば決算年
						} else {
							inputDate = (companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));			//上記不一致なら次年度
						}
					} else {
						inputDate = (companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));				//決算前々月以下であれば次年度
					}
				} else {								//決算月が１であれば12月の決算日より後は前年、それ以外は決算年
					// When the company month is 1, the period starts after the cutoff day in
					// December of the year before. So "12/25" with cutoff 20 gets year-1, while
					// "12/10" and every other month get the company year.
					if (inputMonth != 12 || inputDay <= companyData.cutoffDate) {
						inputDate = companyData.year * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));
					} else {
						inputDate = (companyData.year - 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));
					}
				}
			}

			//入力だったら作成
			if (sender.Equals(btn_input)) {
				// The entry date is encoded as yyyymmdd from today's date, the same way as the
				// transaction date. cmBox_companionTab.Visible tells the manager whether a
				// counterpart entry is involved.
				transactionDataMgr.add(out strErrorMessageID, out strErrorMessageVal, inputDate, cmBox_memo.Text, texBox_freeMemo.Text, inputTabId, accountTitleList[cmBox_AccountTitle.SelectedIndex].id, taxingDistrictList[cmBox_taxingDistrict.SelectedIndex].id, decimal.Parse(texBox_debtor.Text), decimal.Parse(texBox_creditor.Text), nowDate.Year * 10000 + nowDate.Month * 100 + nowDate.Day, cmBox_companionTab.Visible, idAccountTitle, idCompanionTab, this.inputTabKind, tabKindCounterpart);

				//親フォームの内容を更新
				((MainFrom)Owner).DISP();

				//入力系項目初期化
				cmBox_memo_ItemSet();
				// After an input the form stays open for the next entry. Date, title and tax keep
				// their values, while memo, free item and both amounts are emptied and focus goes
				// back to the date box.
				cmBox_memo.Text = "";
				texBox_freeMemo.Text = "";
				texBox_debtor.Text = "";
				texBox_creditor.Text = "";
				texBox_monthDay.Focus();

			//変更だったら更新
			} else if (sender.Equals(btn_change)) {
				// Change mode keeps the stored record's id, and the form closes after the owner
				// has redisplayed.
				transactionDataMgr.change(out strErrorMessageID, out strErrorMessageVal, changeTransaction.id, inputDate, cmBox_memo.Text, texBox_freeMemo.Text, inputTabId, accountTitleList[cmBox_AccountTitle.SelectedIndex].id, taxingDistrictList[cmBox_taxingDistrict.SelectedIndex].id, decimal.Parse(texBox_debtor.Text), decimal.Parse(texBox_creditor.Text), nowDate.Year * 10000 + nowDate.Month * 100 + nowDate.Day, cmBox_companionTab.Visible, idAccountTitle, idCompanionTab, this.inputTabKind, tabKindCounterpart);

				//親フォームの内容を更新
				((MainFrom)Owner).DISP();

				//変更は閉じる
				this.Close();
			}

			return;
		}
		#endregion
		#region ドロップリストの要素移動
		/// <summary>
		/// 費目リストへの要素追加・削除
		/// </summary>
		void dispDgvAccountTitle() {
			//データグリッドビュー（費目）の条件マッチ内容初期化
			DGV_ACCOUNTTITLE_DATA.Tables["Main"].Rows.Clear();

			// Lists the titles whose keyword starts with the typed text, using a
			// culture-sensitive, case-sensitive String.Compare. Example: "ab" matches keyword
			// "abc" but not "a", because the length test drops keywords shorter than the input,
			// which also keeps Substring in range. Empty text matches every title.
			for (int i = 0; i < accountTitleList.Count; i++) {
				//行ヘッダーの代わりのカラムに費目データのインデックスを入れておく
				if (cmBox_AccountTitle.Text.Length <= accountTitleList[i].keyword.Length) {							//入力よりキーワード文長いの場合
					if (String.Compare(cmBox_AccountTitle.Text, accountTitleList[i].keyword.Substring(0, cmBox_AccountTitle.Text.Length)) == 0) {		//入力キーワードの長さで一致比較
						DataRow newRow = DGV_ACCOUNTTITLE_DATA.Tables["Main"].NewRow();
						// Storing i, the position in accountTitleList, lets
						// selectAccountTitleKeyword set the combo index directly even though the
						// grid shows only a subset.
						newRow["INDEX"] = i.ToString();
						newRow["名称"] = accountTitleList[i].name;
						newRow["キーワード"] = accountTitleList[i].keyword;
						DGV_ACCOUNTTITLE_DATA.Tables["Main"].Rows.Add(newRow);
					}
				}
			}

			//マッチした要素があるならカレントセルを先頭に持ってくる
			if (DGV_AccountTitle.Rows.Count > 0) {
				// When nothing matches, the cleared grid has no current cell, which the Return
				// handling in the KeyDown handlers checks for.
				DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", 0];
			}

			return;
		}

		/// <summary>
		/// 課税区分リストへの要素追加・削除
		/// </summary>
		void dispDgvTax() {
			//データグリッドビュー初期化
			DGV_TAX_DATA.Tables["Main"].Rows.Clear();

			// Uses the same prefix match as dispDgvAccountTitle, and builds the display name with
			// the same rate and rounding text as the constructor.
			for (int i = 0; i < taxingDistrictList.Count; i++) {
				//行ヘッダーの代わりのカラムに課税区分データのインデックスを入れておく
				if (cmBox_taxingDistrict.Text.Length <= taxingDistrictList[i].keyword.Length) {							//入力よりキーワード文長いの場合
					if (String.Compare(cmBox_taxingDistrict.Text, taxingDistrictList[i].keyword.Substring(0, cmBox_taxingDistrict.Text.Length)) == 0) {		//入力キーワードの長さで一致比較
						DataRow newRow = DGV_TAX_DATA.Tables["Main"].NewRow();
						newRow["INDEX"] = i.ToString();
						string displayName = taxingDistrictList[i].name;		//税の種類記載用
						if (taxingDistrictList[i].rate != 0) {
							displayName += taxingDistrictList[i].rate.ToString() + "%";
							switch (taxingDistrictList[i].roundingOff) {
								case 0:
									displayName += " 切捨て";
									break;
								case 1:
									displayName += " 切上げ";
									break;
								case 2:
									displayName += " 四捨五入";
									break;
								default:
									break;
							}
						}
						newRow["名称"] = displayName;
						newRow["キーワード"] = taxingDistrictList[i].keyword;
						DGV_TAX_DATA.Tables["Main"].Rows.Add(newRow);
					}
				}
			}

			//一個でもマッチしていたら先頭をカレントセルに持ってくる
			if (DGV_Tax.Rows.Count > 0) {
				DGV_Tax.CurrentCell = DGV_Tax["名称", 0];
			}
		}
		#endregion
		#region データ入力エラーチェック
		/// <summary>
		/// データ入力エラーチェック
		/// </summary>
		/// <returns></returns>
		bool inputCheck() {
			//体験版用入力数チェック
			int InputMaxCount = 10;
			// Counts every stored transaction of this book, so once 10 exist the check fails in
			// both input and change mode.
			int count = 0;

			string strErrorMessageID, strErrorMessageVal;
			uint i;
			for (i = 0; i < transactionDataMgr.count; i++) {
				TransactionData tmpTransaction;
				transactionDataMgr.getByOrder(out strErrorMessageID, out strErrorMessageVal, out tmpTransaction, i);
				if (tmpTransaction.idTab == inputTabId) {
					count++;
				}
			}

			if (count >= InputMaxCount) {
				MessageBox.Show("体験版では１帳簿あたり" + InputMaxCount + "件を超えるデータ入力はできません");
				return false;
			}

			string tmpCheckDate;
			try {
				// Any malformed text lands in the catch. For example, "13" has no "/", so IndexOf
				// returns -1 and Substring(0, -1) throws; "a/1" fails in int.Parse.
				if (companyData.cutoffDate == 31) {	//決算日が月末なら
					//入力規定範囲月日かチェック（年は決算年分から作る）
					if (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) < companyData.month) {		//入力月が当社の決算月より前ならデータの年単位は決算年＋１
						tmpCheckDate = ((companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)))).ToString();
					} else {											//入力月が当社決算月以降ならデータの年単位は決算年と同じ
						tmpCheckDate = (companyData.year * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)))).ToString();
					}
				} else {										//決算日が末日じゃなければ入力年月日データは年が必要
					int inputMonth = int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/")));				//入力月の抽出
					int inputDay = int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)));			//入力日の抽出

					if (inputMonth >= (companyData.month - 1)) {
						if (inputMonth != (companyData.month - 1) || inputDay > companyData.cutoffDate) {
							tmpCheckDate = ((companyData.year + 0) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)))).ToString();		//決算前月以降で、決算前月なら入力日が決算日より後であれば決算年
						} else {
							tmpCheckDate = ((companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)))).ToString();			//上記不一致なら次年度
						}
					} else {
						tmpCheckDate = ((companyData.year + 1) * 10000 + int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100 + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1, texBox_monthDay.Text.Length - (texBox_monthDay.Text.IndexOf("/") + 1)))).ToString();				//それ以外なら次年度
					}
				}
			} catch {
				// The year is chosen the same way as in Btn_input_Click, but there is no separate
				// branch for company month 1 here.
				MessageBox.Show("日付の入力が正しくありません", "確認");
				texBox_monthDay.Focus();
				return false;	//データ入力不正
			}

			//作った日付が実在の日付か確認
			if (!StrCheck.isDate(tmpCheckDate)) {
				// The parse step accepts numbers that form no real date, such as "2/30", so the
				// yyyymmdd string is checked again as a calendar date.
				MessageBox.Show("日付の入力が正しくありません", "確認");
				texBox_monthDay.Focus();
				return false;
			}

			// Index -1 means the typed text matches no item, for example free text left in the
			// combo after the keyword grid was closed.
			if (cmBox_AccountTitle.SelectedIndex < 0) {
				MessageBox.Show("費目の入力が正しくありません", "確認");
				this.cmBox_AccountTitle.Focus();
				return false;
			}

			if (cmBox_taxingDistrict.SelectedIndex < 0) {
				MessageBox.Show("課税区分の入力が正しくありません", "確認");
				this.cmBox_taxingDistrict.Focus();
				return false;
			}

			//自由項目はチェックなし（自由に入れてよい規定のため）

			if (!StrCheck.isMoney(texBox_debtor.Text) && texBox_debtor.Visible == true) {
				// An amount box is checked only while it is visible; dispBPArea_VisibleSet hides
				// one of them for titles set to debit-only or credit-only.
				MessageBox.Show("金額の入力が正しくありません", "確認");
				texBox_debtor.Focus();
				return false;
			}
			if (!StrCheck.isMoney(texBox_creditor.Text) && texBox_creditor.Visible == true) {
				MessageBox.Show("金額の入力が正しくありません", "確認");
				texBox_creditor.Focus();
				return false;
			}

			return true;
		}
		#endregion

		//閉じる
		private void Btn_close_Click(object sender, EventArgs e) {
			this.Close();
		}

		#region 費目による相手帳簿と借方貸方の有効
		/// <summary>
		/// 費目を変更した場合は相手帳簿の選択を変更
		/// </summary>
		void cmBox_AccountTitle_SelectionChangeCommitted(object sender, EventArgs e) {
			//摘要リストを設定
			cmBox_memo_ItemSet();

			//相手帳簿リストを変更
			cmBox_companionTab_ItemSet();

			//借方貸方の入出力を決定
			dispBPArea_VisibleSet();
		}

		/// <summary>
		/// 借方貸方のどちらが有効になっているか
		/// </summary>
		void dispBPArea_VisibleSet() {
			//コンボボックスで選択された費目の借方貸方表示設定
			int tmpCfgDispBPArea = 2;

			// Starts at 2, which shows both boxes, so a kind outside 0 to 4 or a dispBPArea other
			// than 0 or 1 shows both.
			switch (inputTabKind) {
				case 0:
					tmpCfgDispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCash.dispBPArea;
					break;
				case 2:
					tmpCfgDispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCredit.dispBPArea;
					break;
				case 3:
					tmpCfgDispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCreditSales.dispBPArea;
					break;
				case 4:
					tmpCfgDispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgPayable.dispBPArea;
					break;
				case 1:
					tmpCfgDispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgPettyCash.dispBPArea;
					break;
				default:
					break;
			}
			//選択された費目の借方貸方表示設定により分岐
			if (tmpCfgDispBPArea == 0) {			//借方入力のみ
				// 0 shows only the debtor box, 1 shows only the creditor box, and anything else
				// shows both.
				texBox_debtor.Visible = true;
				lbl_debtor.Visible = true;
				texBox_creditor.Visible = false;
				lbl_creditor.Visible = false;
			} else if (tmpCfgDispBPArea == 1) {	//貸方入力のみ
				texBox_debtor.Visible = false;
				lbl_debtor.Visible = false;
				texBox_creditor.Visible = true;
				lbl_creditor.Visible = true;
			} else {															//通常＝借方貸方入力
				texBox_debtor.Visible = true;
				lbl_debtor.Visible = true;
				texBox_creditor.Visible = true;
				lbl_creditor.Visible = true;

			}
		}
		#endregion
		#region 貸方借方に合わせて0を入れる
		//借方は数値が入った場合は貸方を＝0にする
		void texBox_debtor_KeyPress(object sender, KeyPressEventArgs e) {
			// Any key other than Return, Backspace included, sets the other amount to "0", so only
			// one side carries a value. The snapshot is taken again before the key changes the
			// text.
			if (e.KeyChar != '\r') {
				texBox_creditor.Text = "0";
				strTempMoneyInput = ((TextBox)sender).Text;
			}
		}
		//貸方は数値が入った場合は借方を＝0にする
		void texBox_creditor_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar != '\r') {
				texBox_debtor.Text = "0";
				strTempMoneyInput = ((TextBox)sender).Text;
			}
		}
		#endregion
		#region driInputイベント
		//フォーカスが外れたらドロップリストを消す
		void cmBox_AccountTitle_Leave(object sender, EventArgs e) {
			// The grid stays open while focus moves between the combo and its grid, and is hidden
			// only when focus leaves the pair.
			if (!DGV_AccountTitle.Focused) {
				DGV_AccountTitle.Visible = false;
			}
		}
		void DGV_AccountTitle_Leave(object sender, EventArgs e) {
			if (!cmBox_AccountTitle.Focused) {
				DGV_AccountTitle.Visible = false;
			}
		}

		//コンボボックスの値が書き変わった場合の処理
		void cmBox_AccountTitle_TextUpdate(object sender, EventArgs e) {
			//ドロップダウンリストを表示
			DGV_AccountTitle.Visible = true;

			//費目
			DGV_AccountTitle.Columns["INDEX"].Visible = false;
			// Runs on every user edit of the combo text. INDEX is hidden each time because the
			// grid's columns come from binding.
			dispDgvAccountTitle();
		}

		//コンボボックス特殊動作
		void cmBox_AccountTitle_KeyDown(object sender, KeyEventArgs e) {
			//各ドロップダウンリスト内でも選択有効化 方向キーの場合
			if (DGV_AccountTitle.Visible == true) {
				// Up and Down move the highlighted grid row while focus stays in the combo;
				// SuppressKeyPress stops the combo from changing its own selection, and the
				// highlight stops at the first and last row.
				if (e.KeyCode == Keys.Up) {
					//2行以上あって、アクティブセルが０行より大きければ
					if (DGV_AccountTitle.Rows.Count >= 2) {		//アイテム数
						if (DGV_AccountTitle.CurrentCell.RowIndex > 0) {
							DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", DGV_AccountTitle.CurrentCell.RowIndex - 1];
						}
					}
					e.SuppressKeyPress = true;	//その行は無視
				}

				if (e.KeyCode == Keys.Down) {
					//2行以上あって、アクティブセルが最大行より小さければ
					if (DGV_AccountTitle.Rows.Count >= 2) {		//アイテム数
						if (DGV_AccountTitle.CurrentCell.RowIndex < DGV_AccountTitle.Rows.Count - 1) {
							DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", DGV_AccountTitle.CurrentCell.RowIndex + 1];
						}
					}
					e.SuppressKeyPress = true;
				}

				//リターンではデータグリッドビューに入ったキーワードをコンボボックスに入れる
				if (e.KeyCode == Keys.Return) {
					// CurrentCell is null when no title matched; Return then only moves focus.
					// The selection runs after this key is done, so that a message it shows cannot take
					// the key's pending character and clear the selection (Mono clears it on a key press).
					if (DGV_AccountTitle.CurrentCell != null) {
						BeginInvoke(new MethodInvoker(selectAccountTitleKeyword));
					}
					e.SuppressKeyPress = true;	//Windows警告音止める
				}
			}

			//リターンでフォーカス操作
			if (e.KeyCode == Keys.Return) {
				//次のコントロールにフォーカスを
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}

		//データグリッドビューをマウスクリックした場合は選択されたキーワードをコンボボックスに入れる
		void DGV_AccountTitle_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			// A mouse pick takes effect at once and sends focus to the memo combo.
			selectAccountTitleKeyword();
			cmBox_memo.Focus();
		}

		//費目のデータグリッドビューで選択された項目のインデックスをコンボボックスで対応するインデックスに入れる
		void selectAccountTitleKeyword() {
			// The INDEX cell holds the row's position in accountTitleList, so it is a valid combo
			// index. The memo list, counterpart list and amount boxes are then refreshed, as for a
			// pick from the combo itself.
			int indexRow = DGV_AccountTitle.CurrentCell.RowIndex;
			cmBox_AccountTitle.SelectedIndex = int.Parse(DGV_AccountTitle.Rows[indexRow].Cells["INDEX"].Value.ToString());

			//摘要リストを設定
			cmBox_memo_ItemSet();

			//相手帳簿リストを変更
			cmBox_companionTab_ItemSet();

			//借方貸方の入出力を決定
			dispBPArea_VisibleSet();
		}
		//日付、自由欄共通の入力コントロールのエンターキー入力
		void input_Control_KeyDown(object sender, KeyEventArgs e) {
			//リターンでフォーカス操作
			if (e.KeyCode == Keys.Return) {
				//次のコントロールにフォーカスを
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}
		#endregion
		#region driTaxイベント
		//フォーカスが外れたらドロップリストを消す
		void cmBox_taxingDistrict_Leave(object sender, EventArgs e) {
			// Same pairing as the title grid: it is hidden only when focus leaves both the combo
			// and its grid.
			if (!DGV_Tax.Focused) {
				DGV_Tax.Visible = false;
			}
		}
		void DGV_Tax_Leave(object sender, EventArgs e) {
			if (!cmBox_taxingDistrict.Focused) {
				DGV_Tax.Visible = false;
			}
		}

		//コンボボックスの値が書き変わった場合の処理
		void cmBox_taxingDistrict_TextUpdate(object sender, EventArgs e) {
			//ドロップダウンリストを表示
			DGV_Tax.Visible = true;

			//課税区分
			DGV_Tax.Columns["INDEX"].Visible = false;
			// Rebuilds the matching rows on each user edit, as for titles.
			dispDgvTax();
		}

		//コンボボックス特殊動作
		void cmBox_taxingDistrict_KeyDown(object sender, KeyEventArgs e) {
			//各ドロップダウンリスト内でも選択有効化 方向キーの場合
			if (DGV_Tax.Visible == true) {
				if (e.KeyCode == Keys.Up) {
					//2行以上あって、アクティブセルが０行より大きければ
					if (DGV_Tax.Rows.Count >= 2) {		//アイテム数
						if (DGV_Tax.CurrentCell.RowIndex > 0) {
							DGV_Tax.CurrentCell = DGV_Tax["名称", DGV_Tax.CurrentCell.RowIndex - 1];
						}
					}
					e.SuppressKeyPress = true;	//その行は無視
				}

				if (e.KeyCode == Keys.Down) {
					//2行以上あって、アクティブセルが最大行より小さければ
					if (DGV_Tax.Rows.Count >= 2) {		//アイテム数
						if (DGV_Tax.CurrentCell.RowIndex < DGV_Tax.Rows.Count - 1) {
							DGV_Tax.CurrentCell = DGV_Tax["名称", DGV_Tax.CurrentCell.RowIndex + 1];
						}
					}
					e.SuppressKeyPress = true;
				}

				//リターンではデータグリッドビューに入ったキーワードをコンボボックスに入れる
				if (e.KeyCode == Keys.Return) {
					// Unlike the title combo, the pick runs at once here; it only sets the combo
					// index and refreshes no other lists.
					if (DGV_Tax.CurrentCell != null) {
						selectTaxKeyword();
					}
					e.SuppressKeyPress = true;	//Windows警告音止める
				}
			}

			//リターンでフォーカス操作
			if (e.KeyCode == Keys.Return) {
				//次のコントロールにフォーカスを
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}

		//データグリッドビューをマウスクリックした場合は選択されたキーワードをコンボボックスに入れる
		void DGV_Tax_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			// Focus moves to the next control in tab order after the grid.
			selectTaxKeyword();
			//次のコントロールにフォーカスを
			this.SelectNextControl((Control)sender, true, true, true, true);
		}

		//課税区分のデータグリッドビューで選択された項目のインデックスをコンボボックスで対応するインデックスに入れる
		void selectTaxKeyword() {
			int indexRow = DGV_Tax.CurrentCell.RowIndex;
			// No other fields depend on the tax choice, so only the index is set.
			cmBox_taxingDistrict.SelectedIndex = int.Parse(DGV_Tax.Rows[indexRow].Cells["INDEX"].Value.ToString());
		}
		#endregion
		#region driDateイベント
		//ドロップ下で月日に書き換え
		void dateTimePicker1_CloseUp(Object sender, EventArgs e) {
			//月日を表示
			texBox_monthDay.Text = dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString();

			//日付範囲設定のためリセットしておいた日時を元に戻す
			((DateTimePicker)sender).MinDate = new DateTime(1900, 1, 1);
			((DateTimePicker)sender).MaxDate = new DateTime(2100, 1, 1);
		}
		#endregion
		#region 数値での共通コントロール化イベント
		/// <summary>
		/// Return moves focus, which runs Leave_MoneyInput and adds commas. Any other key snapshots
		/// the text before the key is applied, so TextChanged_MoneyInput has a value to restore.
		/// </summary>
		void KeyDown_MoneyInput(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				//次のコントロールにフォーカスを
				this.SelectNextControl((Control)sender, true, true, true, true);	//if分でリターンキーで項目移動が実行された場合はカンマ入れをする候態にならないように
			} else {
				strTempMoneyInput = ((TextBox)sender).Text;
			}
		}

		//テキストボックスの文字を変更したイベント発生時
		void TextChanged_MoneyInput(object sender, EventArgs e) {
			// Empty text and a lone "-" are accepted as in-between states while typing. Any other
			// text that is not a valid amount is replaced by the snapshot, and setting Text fires
			// this handler again with that snapshot.
			string tmpStr = ((TextBox)sender).Text;

			//空でも−記号だけでもない場合数値入力チェック
			if (tmpStr != "" && tmpStr != "-") {
				if (!StrCheck.isMoney(tmpStr)) {
					//変換前の保存値を戻す
					((TextBox)sender).Text = strTempMoneyInput;
				}
			}
		}

		//フォーカス来た時の数値処理
		void Enter_MoneyInput(object sender, EventArgs e) {
			//カンマ抜き
			((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
		}
		//フォーカス出た時の数値処理
		void Leave_MoneyInput(object sender, EventArgs e) {
			//カンマ挿入
			((TextBox)sender).Text = StrConv.toCommaMoney(((TextBox)sender).Text);
		}

		//ドロップ下でも日付チェックできるよう書き換え
		void dateTimePicker1_DropDown(object sender, EventArgs e) {
			((DateTimePicker)sender).MinDate = minDate;
			((DateTimePicker)sender).MaxDate = maxDate;
		}
		#endregion

		//コンボボックスドロップダウンでドロップリストは消す
		void cmBox_AccountTitle_DropDown(object sender, EventArgs e) {
			// Opening the native drop-down list hides the keyword grid so the two do not overlap;
			// the tax combo does the same.
			DGV_AccountTitle.Visible = false;
		}
		void cmBox_taxingDistrict_DropDown(object sender, EventArgs e) {
			DGV_Tax.Visible = false;
		}
	}
}
