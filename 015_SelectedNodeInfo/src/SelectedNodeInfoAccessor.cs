using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SelectedNodeInfo
{
	/// <summary>
	/// SelectedNodeInfo XMLファイルの読み込みを行なうクラス。
	/// </summary>
	public class SelectedNodeInfoAccessor
	{
		// コンストラクタ
		public SelectedNodeInfoAccessor()
		{
		}

		#region public メソッド

		/// <summary>
		/// XMLファイルを読み込んでクラスに格納する。
		/// </summary>
		/// <param name="fileName">XMLファイルのパス</param>
		/// <param name="selectedNodeInfo">格納用のクラス</param>
		/// <returns>関数結果</returns>
		public int Load(string fileName, ref RunPlugin selectedNodeInfo)
		{
			XmlSerializer serializer =
				new XmlSerializer(typeof(RunPlugin));
			// A missing file is reported before any open attempt, so it gets its own code rather
			// than CANNOT_OPEN_FILE.
			if (!File.Exists(fileName)) {
				return (int)XmlResultCode.FILE_DOES_NOT_EXIST;
			}
			try {
				using (StreamReader reader =
					new StreamReader(fileName, new UTF8Encoding(false))) {
					try {
						// On any failure selectedNodeInfo is left as the caller passed it, so only
						// a NORMAL result means it was replaced.
						selectedNodeInfo = (RunPlugin)serializer.Deserialize(reader);
					} catch (InvalidOperationException) {
						// XMLの内容が格納用クラスの定義と相違しているとき。
						// 以下例外が発生：
						// System.InvalidOperationException 
						return (int)XmlResultCode.FAILED_DESERIALIZE;
					}
					reader.Close();
				}
			} catch (IOException) {
				// Also covers the file vanishing or being locked after the existence check.
				return (int)XmlResultCode.CANNOT_OPEN_FILE;
			}
			return (int)XmlResultCode.NORMAL;
		}

		#endregion
	}

	/// <summary>
	/// Accessorクラスのプロパティまたは関数の
	/// 返り値に使用する列挙型。
	/// 戻り値
	/// </summary>
	public enum XmlResultCode {
		/// <summary> 正常終了 </summary>
		NORMAL = 0,
		/// <summary> ファイルを開けない </summary>
		CANNOT_OPEN_FILE = 1,
		/// <summary> デシリアライズ失敗  </summary>
		FAILED_DESERIALIZE = 2,
		/// <summary> ファイルを保存できない </summary>
		CANNOT_SAVE_FILE = 3,
		/// <summary> ディスク容量不足  </summary>
		DISK_SPACE_IS_SHORT = 4,
		/// <summary> バージョン違いにより失敗  </summary>
		VERSION_FAILED = 5,
		/// <summary> ファイルが存在しない  </summary>
		FILE_DOES_NOT_EXIST = 6
	}
}
