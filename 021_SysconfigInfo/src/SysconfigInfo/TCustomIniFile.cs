/*
 * Base class for ini readers. A subclass supplies Dispose and ReadString, and ReadInteger builds
 * on ReadString to strip ";" comments and parse either a decimal value or a "0x"-prefixed hex
 * value, with a caller-given default.
 */
using System;
using System.Collections.Generic;

namespace SysconfigInfo
{
    #region INIファイルの規約
    //\r\nで、行を区切る
    //Key名における大文字と小文字は、区別しない
    //Key名の前後のスペース、タブは無視する
    //Keyに対する値が存在する場合、"="で区切られ、"="の前後にあるスペース、タブは無視する
    //大かっこで囲まれている行が節文字列
    //コメント行は";"でスタート。単独行する場合は、
    //"\r\n;"　行の中に存在する場合は、"　;"のように、一文字以上のスペースの後に";"を配置する 
    //なおスペース、タブは、" \t"で表現
    #endregion INIファイルの規約

    public abstract class TCustomIniFile : IDisposable
    {

        public abstract void Dispose();

        public abstract string ReadString(string sectionStr,string keyStr,string defaultValue);
        protected string FFileName = "";

        protected TCustomIniFile(string filename)
        {
            // The name is trimmed once here and kept in FFileName for subclasses. A null filename
            // throws at this call.
            FFileName = filename.Trim();
         }

        /// <summary>
        /// Example: " 0x1A ; note" loses its comment, is trimmed to "0x1A" and parses as hex to 26,
        /// while "42" goes through int.TryParse. An empty string from ReadString, "abc", a bare
        /// "0x" (too short for the hex branch) and bad hex like "0xZZ" all return defaultValue.
        /// </summary>
        public virtual int ReadInteger(string sectionStr, string keyStr, int defaultValue)
        {
            int retValue = defaultValue;
            string value = ReadString(sectionStr,keyStr, "");
            // コメント以降を削除
            int index = value.IndexOf(';');
            if (0 <= index)
            {
                value = value.Remove(index);
            }
            // 空白を削除
            value = value.Trim();
            //先頭が0で始まり、3文字以上ある場合
            if (2 < value.Length && '0' == value[0])
            {
                if ('X' == value[1] || 'x' == value[1])
                {
                    try
                    {
                        retValue = Convert.ToInt32(value, 16);
                    }
                    catch
                    {
                        retValue = defaultValue;
                    }
                    return retValue;
                }
            }
            int temp = 0;
            if (int.TryParse(value, out temp))
            {
                retValue = temp;
            }
            return retValue;
        }
    }
}
