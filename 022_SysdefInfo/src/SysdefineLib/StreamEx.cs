/*
 * Builds a 16-bit word from a stream by writing two successive bytes into one static WordRec, Lo
 * first and then Hi, and returning its Value.
 */
using CommonLib;
using System.IO;

namespace SysdefineLib
{
    public class StreamEx
    {
        #region プライベートフィールド

        static private WordRec _w = new WordRec();

        #endregion プライベートフィールド


        #region パブリックメソッド

        /// --------------------------------------------------------------
        /// <summary>
        ///     入力ストリームから指定の型を読み込む
        /// </summary>
        /// <param name="stream">
        ///     ストリーム
        /// </param>
        /// <returns>
        ///     読み込んだデータ
        /// </returns>
        /// --------------------------------------------------------------
        static public ushort ReadWord(Stream stream)
        {
            // ReadByte returns -1 at end of stream, and the cast turns that into 0xFF.
            _w.Lo = (byte)stream.ReadByte();
            _w.Hi = (byte)stream.ReadByte();
            return _w.Value;
        }
        #endregion
    }
}
