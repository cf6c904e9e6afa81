using System.Windows.Forms;

namespace SysconfigInfo
{
    // SysConfigエラー種別
    public enum SYS_CONF_RESULT {
        /// <summary>
        /// OK must stay 0, because new result objects rely on the default value meaning no error.
        /// </summary>
        OK        = 0, // エラーナシ
        CANNOT_READ_FILE = 1, // ファイルを開けない 
        FILE_NOT_FOUND = 2, // ファイルが見つからない
        HEADDER_ERROR = 3, // ヘッダ部エラー
        DATA_ERROR = 4, // データ部エラー
    };
}
