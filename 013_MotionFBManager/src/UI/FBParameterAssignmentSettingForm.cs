/*
 * Lets the user review and edit, for each config resource with RM memory, the start address (AT)
 * of the memory area assigned to it. On Load it builds working rows from the config resources and
 * overlays stored addresses from the settings passed in. It then sums each resource's required
 * area from the station terminals, proposes a start address where none is stored, drops rows no
 * station uses, and binds the rows to the grid. The proposal reads AreaSize, so the area sum must
 * run first. OK validates each row's address format, DWORD alignment and range against the config,
 * and only when all rows pass does it publish them through Settings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LibraryRegistrationInfo;
using SysconfigInfo;

namespace MotionFBManager.UI
{
	/// <summary>
	/// モーションFB起動パラメータ割当て設定ダイアログ（Express）
	/// </summary>
	public partial class FBParameterAssignmentSettingForm : Form
	{
		/// <summary> 「リソース名」カラム名定義 </summary>
		private const string COL_RESOURCE_NAME = "ResourceName";
		/// <summary> 「プロセッサタイプ」カラム名定義 </summary>
		private const string COL_PROCESSOR_TYPE = "ProcessorType";
		/// <summary> 「ESバス番号」カラム名定義 </summary>
		private const string COL_ESBUS_NO = "ESBusNo";
		/// <summary> 「開始AT」カラム名定義 </summary>
		private const string COL_BEGIN_ADDRESS = "BeginAddress";
		/// <summary> 「割当て済みサイズ」カラム名定義 </summary>
		private const string COL_AREA_SIZE = "AreaSize";
		/// <summary> バスタイプ プレフィクス </summary>
		private const string BUS_TYPE_PREFIX = "ES";

		private Stations _stations;
		private FBParameterSettings _settings;
		private SysconfigInfo.SyscnfInfo.Config _config;
		private bool _OkClick;
		/// <summary> コンフィグ名 </summary>
		private string _configName;
		/// <summary>
		/// Working rows built on Load, one per RM resource. The grid is bound to this list, so cell
		/// edits land in these objects, and OK swaps it into _settings only after every row
		/// validates.
		/// </summary>
		private FBParameterSettings _settingList = new FBParameterSettings();
		private FBParameterSettings _settingDefaultList = new FBParameterSettings();

		/// <summary>
		/// 設定データ取得プロパティ
		/// </summary>
		public FBParameterSettings Settings
		{
			// Returns the list given to the constructor until OK succeeds, and the edited working
			// list after that, so after Cancel the caller gets its own list back.
			get { return _settings; }
		}

		/// <summary>
		/// 登録確認ダイアログのコンストラクタ
		/// </summary>
		/// <param name="settings">FB起動パラメータリスト</param>
		/// <param name="configName">コンフィグ名</param>
		/// <param name="config">コンフィグ情報</param>
		/// <param name="stations">DeviceName情報</param>
		public FBParameterAssignmentSettingForm(FBParameterSettings settings, string configName, SysconfigInfo.SyscnfInfo.Config config, Stations stations)
		{
			InitializeComponent();

			_stations = stations;
			_settings = settings;
			_config = config;
			_configName = configName;

			waringLabel.Text = Properties.Resources.UI_MESSAGE_REGISTER_CONFIRM;
		}

		/// <summary>
		/// OKボタン押下時イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OKButton_Click(object sender, EventArgs e)
		{
			// 「開始AT」が入力されているかチェック
			for (int index = 0; index < _settingList.Count; index++)
			{
				// Rows are checked in grid order, and the first failure shows one warning and
				// returns, leaving the dialog open and _settings unchanged. An empty address gets
				// the format hint for a row without a bus (SX) or with one (ESX).
				if (string.IsNullOrEmpty(_settingList[index].BeginAddress))
				{
					if (string.IsNullOrEmpty(_settingList[index].ESBusNo))
					{
						MsgUtility.ShowOkWaring(string.Format(Properties.Resources.UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR, Properties.Resources.UI_SX_AT_ADDRESS_FORMAT));
					}
					else
					{
						MsgUtility.ShowOkWaring(string.Format(Properties.Resources.UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR, Properties.Resources.UI_ESX_AT_ADDRESS_FORMAT));
					}
					return;
				}

				if (string.IsNullOrEmpty(_settingList[index].AreaSize.ToString()))
				{
					_settingList[index].AreaSize = _settingDefaultList[index].AreaSize;
				}

				// AT時入力書式チェック
				string symbolicOffset = string.Empty;
				string[] offsetArray = _settingList[index].BeginAddress.Split('.');
				if (string.IsNullOrEmpty(_settingList[index].ESBusNo))
				{
					// Without a bus the address must match %MW3.<digits> at its end, the form
					// MakeStartATAddress builds for such rows.
					if (!Regex.IsMatch(_settingList[index].BeginAddress, @"\%MW3\.[0-9]+$", RegexOptions.ECMAScript))
					{
						MsgUtility.ShowOkWaring(string.Format(Properties.Resources.UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR, Properties.Resources.UI_SX_AT_ADDRESS_FORMAT));
						return;
					}
					symbolicOffset = offsetArray[1];
				}
				else
				{
					// With a bus the form is %MW<station>.<bus>.3.<digits>, as MakeStartATAddress
					// builds it from StationNo and the bare bus number.
					if (!Regex.IsMatch(_settingList[index].BeginAddress, @"\%MW[0-9]+\.[0-9]+\.3\.[0-9]+$", RegexOptions.ECMAScript))
					{
						MsgUtility.ShowOkWaring(string.Format(Properties.Resources.UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR, Properties.Resources.UI_ESX_AT_ADDRESS_FORMAT));
						return;
					}
					symbolicOffset = offsetArray[3];
				}


				// OffsetがDWORD単位かをチェック
				uint uintOffset = 0;
				// An offset that does not parse as uint gets the non-numeric warning. An odd
				// offset gets the not-even warning because the area must start on a DWORD (two
				// 16-bit AT) boundary: 825 fails, 824 passes.
				if (UInt32.TryParse(symbolicOffset, out uintOffset))
				{
					if (uintOffset % 2 != 0)
					{
						MsgUtility.ShowOkWaring(Properties.Resources.UI_MESSAGE_AT_ADDRESS_NOT_EVEN_ERROR);
						return;
					}
				}
				else
				{
					MsgUtility.ShowOkWaring(Properties.Resources.UI_MESSAGE_AT_ADDRESS_NOT_NUMERIC_ERROR);
					return;
				}

				// 開始ATの範囲チェック
				_settingList[index].MemoryType = string.Empty;
				string setTypeName = string.Empty;

				foreach (SysconfigInfo.SyscnfInfo.ResourceProcessorType resource in _config.ResourceProcessorTypes)
				{
					if (resource.MemoryType == DataAreaReader.GetMemorySectionName(DataAreaReader.MemoryKind.mkRM))
					{
						// Each resource has its own bus: an SX resource after an ES one has none.
						setTypeName = string.Empty;
						if (!string.IsNullOrEmpty(resource.ESBusNo))
						{
							setTypeName = BUS_TYPE_PREFIX + resource.ESBusNo;
						}
						// コンフィグのリソース名とESバス番号が一致した場合、AT範囲をチェックする。
						if (resource.ResourceName == _settingList[index].ResourceName &&
							setTypeName == _settingList[index].ESBusNo)
						{
							// The start offset must lie from Begin to ATLimit, both inclusive.
							if (resource.Begin <= uintOffset && uintOffset <= resource.ATLimit)
							{
								_settingList[index].MemoryType = resource.MemoryType;
								// The area's last AT must lie below ATLimit, so offset + AreaSize
								// <= ATLimit. Example: with ATLimit 900 and offset 824, AreaSize
								// 76 ends at 899 and passes, while 77 ends at 900 and fails.
								if (uintOffset + _settingList[index].AreaSize - 1 > resource.ATLimit - 1)
								{
									MsgUtility.ShowOkWaring(Properties.Resources.UI_MESSAGE_AT_ADDRESS_RANGE_ERROR);
									return;
								}
							}
							else
							{
								MsgUtility.ShowOkWaring(Properties.Resources.UI_MESSAGE_AT_ADDRESS_RANGE_ERROR);
								return;
							}
						}
					}
				}
				if (string.IsNullOrEmpty(_settingList[index].MemoryType))
				{
					MsgUtility.ShowOkWaring(Properties.Resources.UI_MESSAGE_AT_ADDRESS_ERROR);
					return;
				}
			}

			// Reached only when every row passed. The grid-edited list replaces the one from the
			// constructor.
			_settings = _settingList;

			// OKButton has no DialogResult of its own, so it is set here. A failed check returns
			// before this point and leaves the dialog open.
			DialogResult = DialogResult.OK;
			_OkClick = true;
			Close();
		}

		/// <summary>
		/// キャンセルボタン押下時イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			// ButtonCancel carries DialogResult.Cancel, and _settings keeps the list passed in.
			Close();
		}

		#region フォームイベント

		private void FBParameterAssignmentSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		private void FBParameterAssignmentSettingForm_Load(object sender, EventArgs e)
		{
			dispFBParameterAssignmentSettings();
		}

		#region 初期表示

		/// <summary>
		/// FBLIB起動パラメータ割当て設定編集画面に情報を設定します。
		/// </summary>
		private void dispFBParameterAssignmentSettings()
		{
			// 対象となるリソースを抽出し、リストを作る
			CreateResourceList();

			// 割当て済みサイズを計算する
			SumFBParameterAreaSize();

			// 開始シンボリックAT(XMl保持していない場合だけ,)を自動作成する
			MakeStartATAddress();

			// stationsにないリソースのデータを削除する
			RemoveEmptyResource();

			// Binding comes last, so the grid shows the rows only after the unused ones are
			// removed.
			InitDataGirdView();

		}

		/// <summary>
		/// 登録対象となるリソースを抽出する
		/// </summary>
		private void CreateResourceList()
		{

			// Builds one row per config resource whose memory type is the RM section. Each row
			// gets an 'ES'-prefixed bus name when the resource has a bus, an empty address and
			// zero size. A stored setting with the same resource name and prefixed bus supplies
			// the row's fields and address. AreaSize stays 0 because SumFBParameterAreaSize
			// recomputes it.
			FBParameterSetting items;
			string setTypeName;
			foreach (SysconfigInfo.SyscnfInfo.ResourceProcessorType resource in _config.ResourceProcessorTypes)
			{
				// シンボリックメモリ対象の場合のみ処理する
				if (resource.MemoryType == DataAreaReader.GetMemorySectionName(DataAreaReader.MemoryKind.mkRM))
				{
					items = new FBParameterSetting();
					items.StationNo = resource.StationNo;
					items.ResourceName = resource.ResourceName;
					items.ProcessorType = resource.ProcessorType;

					// ESバス番号入力された場合の入力文字整形
					if (!string.IsNullOrEmpty(resource.ESBusNo))
					{
						items.ESBusNo = BUS_TYPE_PREFIX + resource.ESBusNo;
					}

					items.MemoryType = resource.MemoryType;
					items.BeginAddress = string.Empty;
					items.AreaSize = 0;
					setTypeName = string.Empty;

					// xmlから読み込まれている場合、値を代入する
					foreach (FBParameterSetting settingItem in _settings)
					{
						if (!string.IsNullOrEmpty(resource.ESBusNo))
						{
							setTypeName = BUS_TYPE_PREFIX + resource.ESBusNo;
						}
						// The key is resource name plus prefixed bus. For a resource without a
						// bus, setTypeName stays empty, so it matches stored settings whose
						// ESBusNo is empty. The first match wins.
						if (resource.ResourceName == settingItem.ResourceName &&
							setTypeName == settingItem.ESBusNo)
						{
							items.StationNo = settingItem.StationNo;
							items.ResourceName = settingItem.ResourceName;
							items.ProcessorType = settingItem.ProcessorType;
							items.ESBusNo = settingItem.ESBusNo;
							items.MemoryType = settingItem.MemoryType;
							items.BeginAddress = settingItem.BeginAddress;
							items.AreaSize = 0;
							break;
						}
					}
					_settingList.Add(items);
				}
			}
		}

		/// <summary>
		/// それぞれのリソースの（割当サイズ/必ずDbytes単位に合わせる）を計算する
		/// </summary>
		private void SumFBParameterAreaSize()
		{
			// Sizes are counted in bits (BOOLs as a count) for three groups: GLOBAL, RETAIN and
			// every other block type, which is treated as instance data.
			uint boolArea = 0;
			uint wordArea = 0;
			uint dwordArea = 0;

			uint retainBoolArea = 0;
			uint retainWordArea = 0;
			uint retainDwordArea = 0;

			uint instanceBoolArea = 0;
			uint instanceWordArea = 0;
			uint instanceDwordArea = 0;

			uint areaSize = 0;

			foreach (Station station in _stations)
			{
				if (!String.IsNullOrEmpty(station.ActualResourceName))
				{
					// Counters restart for each station that has a resource, since each station's
					// total is added to that station's row.
					boolArea = 0;
					wordArea = 0;
					dwordArea = 0;
					retainBoolArea = 0;
					retainWordArea = 0;
					retainDwordArea = 0;
					instanceBoolArea = 0;
					instanceWordArea = 0;
					instanceDwordArea = 0;
					areaSize = 0;

					foreach (MotionFBManager.Terminal terminal in station.Terminals)
					{
						// Bit size 1 counts one BOOL, 32 adds 32 bits to the DWORD total, 1040
						// adds 1040 bits to the word total, and any other size counts as 16 bits.
						switch (MotionFBManagerForm.getBitSize(terminal.DataType))
						{
							case 1: // BOOL型
								switch (terminal.BlockType)
								{
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.GLOBAL:
										boolArea++;
										break;
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.RETAIN:
										retainBoolArea++;
										break;
									default:
										instanceBoolArea++;
										break;
								}
								break;
							case 32: // 32bit型
								switch (terminal.BlockType)
								{
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.GLOBAL:
										dwordArea += 32;
										break;
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.RETAIN:
										retainDwordArea += 32;
										break;
									default:
										instanceDwordArea += 32;
										break;
								}
								break;
							case 1040:	// string型
								switch (terminal.BlockType)
								{
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.GLOBAL:
										wordArea += 1040;
										break;
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.RETAIN:
										retainWordArea += 1040;
										break;
									default:
										instanceWordArea += 1040;
										break;
								}
								break;
							default:    // 16bit以下の型(bit以外)
								switch (terminal.BlockType)
								{
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.GLOBAL:
										wordArea += 16;
										break;
									case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.RETAIN:
										retainWordArea += 16;
										break;
									default:
										instanceWordArea += 16;
										break;
								}
								break;
						}
					}

					// BOOL(16個毎に増加する)
					//  寄せる必要があるエリア数
					areaSize += (uint)Math.Ceiling((double)boolArea / (double)16);
					//  寄せる必要がないエリア数
					areaSize += wordArea / 16;
					//  寄せたエリアはDWORDになっているかを判定する
					if ((areaSize % 2) != 0)
					{
						// In each group, BOOLs are packed 16 per AT and words add bits/16 ATs. The
						// running total is then padded to an even AT count, so the next group
						// starts on a DWORD boundary.
						areaSize += 1;
					}

					// RETAIN(16個毎に増加する)
					//  寄せる必要があるエリア数
					areaSize += (uint)Math.Ceiling((double)retainBoolArea / (double)16);
					//  寄せる必要がないエリア数
					areaSize += retainWordArea / 16;
					//  寄せたエリアはDWORDになっているかを判定する
					if ((areaSize % 2) != 0)
					{
						areaSize += 1;
					}

					// FB
					//  寄せる必要があるエリア数
					areaSize += (uint)Math.Ceiling((double)instanceBoolArea / (double)16);
					//  寄せる必要がないエリア数
					areaSize += instanceWordArea / 16;
					//  寄せたエリアはDWORDになっているかを判定する
					if ((areaSize % 2) != 0)
					{
						areaSize += 1;
					}

					// DWORD　割当済サイズ計算（1AT：16bit）
					areaSize += (dwordArea + retainDwordArea + instanceDwordArea) / 16;

					// Example: 3 global BOOLs and two global 16-bit terminals give 1 + 2 = 3,
					// padded to 4. One instance BOOL makes 5, padded to 6. Two global 32-bit
					// terminals add 64/16 = 4, for 10 ATs. DWORDs come last and add 2 ATs each, so
					// the sum stays even. The value is added, not assigned, so stations sharing a
					// resource and bus accumulate into one row.
					_settingList.ContainsKey(station.ActualResourceName, station.ActualESBusNo).AreaSize += areaSize;
				}
			}
		}

		/// <summary>
		/// 各リソースごとにシンボリックAT領域を計算して自動設定する。
		/// </summary>
		private void MakeStartATAddress()
		{
			// Proposes a start address only for rows whose address is still empty after
			// CreateResourceList, and places the area just below ATLimit using the size summed
			// earlier.
			string setTypeName;
			FBParameterSetting items;
			foreach (SysconfigInfo.SyscnfInfo.ResourceProcessorType resource in _config.ResourceProcessorTypes)
			{
				// シンボリックメモリ対象の場合のみ処理する
				if (resource.MemoryType == DataAreaReader.GetMemorySectionName(DataAreaReader.MemoryKind.mkRM))
				{
					setTypeName = resource.ESBusNo != string.Empty ? BUS_TYPE_PREFIX + resource.ESBusNo : resource.ESBusNo;
					items = _settingList.ContainsKey(resource.ResourceName, setTypeName);
					if (string.IsNullOrEmpty(items.BeginAddress))
					{
						string beginAddress = string.Empty;
						// Rounded down to even for DWORD alignment, which never moves the end of
						// the area further up. Example: ATLimit 900 and AreaSize 75 give 825,
						// stored as 824.
						uint offsetAddress = resource.ATLimit - items.AreaSize;
						if ((offsetAddress % 2) != 0)
						{
							offsetAddress -= 1;
						}

						beginAddress = offsetAddress.ToString();

						if (string.IsNullOrEmpty(items.ESBusNo))
						{
							beginAddress = "%MW3." + beginAddress;
						}
						else
						{
							beginAddress = "%MW" + resource.StationNo + "." + resource.ESBusNo + ".3." + beginAddress;
						}
						items.BeginAddress = beginAddress;
					}
				}
			}
		}

		/// <summary>
		/// データグリッドビュー初期化
		/// </summary>
		private void InitDataGirdView()
		{
			// Because the working list is bound, edits in the address column write straight into
			// the row objects that OKButton_Click validates. Columns are defined by hand, so only
			// resource name, start address and area size appear, and only the address is editable.
			BindingSource bindSource = new BindingSource(this._settingList, string.Empty);
			this.FBParameterAssignmentSettingDataGridView.AutoGenerateColumns = false;
			this.FBParameterAssignmentSettingDataGridView.DataSource = bindSource;

			// 「リソース名」カラム
			DataGridViewColumn col = new DataGridViewTextBoxColumn();
			col.Name = COL_RESOURCE_NAME;
			col.DataPropertyName = COL_RESOURCE_NAME;
			col.HeaderText = Properties.Resources.UI_DISP_NAME_RESOURCE_NAME;
			col.MinimumWidth = 130;
			col.Width = 130;
			col.ReadOnly = true;
			col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.FBParameterAssignmentSettingDataGridView.Columns.Add(col);

			// 「開始AT」カラム
			col = new DataGridViewTextBoxColumn();
			col.Name = COL_BEGIN_ADDRESS;
			col.DataPropertyName = COL_BEGIN_ADDRESS;
			col.HeaderText = Properties.Resources.UI_DISP_NAME_ASSIGNMENT_BEGIN_ADDRESS;
			col.MinimumWidth = 150;
			col.Width = 150;
			col.ReadOnly = false;
			this.FBParameterAssignmentSettingDataGridView.Columns.Add(col);

			// 「割当て済みサイズ」カラム
			col = new DataGridViewTextBoxColumn();
			col.Name = COL_AREA_SIZE;
			col.DataPropertyName = COL_AREA_SIZE;
			col.HeaderText = Properties.Resources.UI_DISP_NAME_ASSIGNED_AREA_SIZE;
			col.MinimumWidth = 150;
			col.Width = 150;
			col.ReadOnly = true;
			col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
			col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.FBParameterAssignmentSettingDataGridView.Columns.Add(col);

			this.FBParameterAssignmentSettingDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;


		}

		/// <summary>
		/// ステーション情報に定義が無いリソースの情報を削除する。
		/// </summary>
		private void RemoveEmptyResource()
		{
			// Rows are collected first and removed afterwards, so _settingList is not changed
			// while it is enumerated. A row stays only if some station has the same resource (the
			// part of its ResourceName before the bus) and an ActualESBusNo equal to the row's
			// ESBusNo.
			List<FBParameterSetting> deleteSettings = new List<FBParameterSetting>();
			int resourceIndex;
			foreach (FBParameterSetting settingItem in _settingList)
			{

				// Both keys are compared whole with ==: ActualResourceName against the row's
				// ResourceName, and ActualESBusNo against the row's 'ES'-prefixed bus name. This
				// is the same pair SumFBParameterAreaSize uses to find rows.
				resourceIndex = _stations.FindIndex(s => s.ActualResourceName == settingItem.ResourceName && s.ActualESBusNo == settingItem.ESBusNo);
				if (resourceIndex < 0)
				{
					deleteSettings.Add(settingItem);
				}
			}

			foreach (FBParameterSetting items in deleteSettings)
			{
				_settingList.Remove(items);
			}
		}

		#endregion

		#endregion
	}
}
