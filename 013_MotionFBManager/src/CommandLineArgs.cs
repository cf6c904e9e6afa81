/*
 * Wraps the raw process argument array and exposes fixed positions as named values: slot 0 is
 * skipped, slots 1 to 6 are returned as strings and slot 7 is read as a flag. IsValid only checks
 * that the array exists and has exactly eight entries. Callers need to call it before reading any
 * property, because each getter indexes the array directly and would throw on a null or shorter
 * array.
 */
using System;

namespace MotionFBManager
{
    /// <summary>
    /// コマンドライン引数を扱うためのクラスです。
    /// </summary>
    public class CommandLineArgs
    {
        /// <summary>
        /// 起動パス取得用
        /// </summary>
        private readonly string[] _args;

        /// <summary>
        /// ウィンドウハンドルを文字列で保持する
        /// 0番の要素は起動パス固定なので、1から参照する。
        /// </summary>
        internal string hWnd
        {
            get { return _args[1]; }
        }

        /// <summary>
        /// プロジェクトのフルパスを保持する
        /// 0番の要素は起動パス固定なので、2から参照する。
        /// </summary>
        internal string projectPath
        {
            get { return _args[2]; }
        }

        /// <summary>
        /// コンフィグのフルパスを保持する
        /// 0番の要素は起動パス固定なので、3から参照する。
        /// </summary>
        internal string configPath
        {
            get { return _args[3]; }
        }

        /// <summary>
        /// コンフィグ名を保持する
        /// 0番の要素は起動パス固定なので、4から参照する。
        /// </summary>
        internal string configName
        {
            get { return _args[4]; }
        }

        /// <summary>
        /// ノード情報ファイルのフルパスを保持する
        /// 0番の要素は起動パス固定なので、5から参照する。
        /// </summary>
        internal string nodeInfoPath
        {
            get { return _args[5]; }
        }

        /// <summary>
        /// 国情報を保持する
        /// 0番の要素は起動パス固定なので、6から参照する。
        /// </summary>
        internal string szCountry
        {
            get { return _args[6]; }
        }

        /// <summary>
        /// 書き込み禁止化（オンライン中）情報を保持する
        /// 0番の要素は起動パス固定なので、7から参照する。
        /// </summary>
        internal bool isWriteProtect
        {
            get
            {
                int flag;
                bool retVal = false;
                // Text that is not a whole 32-bit integer, such as "yes", yields false. Any
                // non-zero number, e.g. "1" or "-3", yields true, and "0" yields false.
                if (Int32.TryParse(_args[7], out flag))
	            {
                    retVal = flag != 0;
	            }
                return retVal;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="args">起動パス取得用</param>
        public CommandLineArgs(string[] args)
        {
            this._args = args;
        }

        /// <summary>
        /// 保持する引数数
        /// </summary>
        /// <returns></returns>
        internal bool IsValid()
        {
            if (_args == null)
            {
                return false;
            }

            // Exactly eight entries, index 0 through 7, are required, so extra arguments make the
            // set invalid just as missing ones do.
            if (_args.Length != 8)
            {
                return false;
            }

            return true;
        }
    }
}
