/*
 * Result codes for loading a system definition file; zero means success.
 */
namespace SysdefInfo
{
    public enum SYS_DEF_RESULT
    {
        OK = 0,                 // 正常
        CANNOT_READ_FILE = 1,   // ファイルの読み込みに失敗
        FILE_NOT_FOUND = 2,     // ファイルが見つかりません
        DATA_ERROR = 3,         // データが誤っています
    }
}
