/*
 * Holds a table that maps a parent RAS address to the next address to follow. The table is built
 * from comma-separated rows, or loaded from a binary-serialized file, and saved back the same way.
 * Keys are stored in the masked form of RasAddr.Value (word offset and bit only). Values keep the
 * full RawValue, so the analyzer type and extra-word count survive a lookup. GetNextRA is the only
 * read path; it steps from a set bit to the address that bit leads to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SxRas
{
    public class SMDictionary
	{
		/// <summary>
		/// Integer型を考えるキー値の配列
		/// </summary>
		private Dictionary<Int32, Int32> m_rawDict;

		public SMDictionary()
		{
			m_rawDict = new Dictionary<Int32, int>();
		}

		/// <summary>
		/// 指定された厳密なパスに該当するファイルを開きそして
		/// ファイル内のデータをロードする。
		/// </summary>
		/// <param name="strPath">
		/// 入力ファイルパス名
		/// </param>
		/// <param name="strMSG">
		/// {false}時呼び出し側で{MessageBox.Show}するメッセージ
		/// </param>
		/// <returns>処理結果</returns>
		public bool LoadDict(string strPath, ref string strMSG)
		{
			bool result = true;

			// Cleared first, so if opening or deserializing fails, the table is left empty rather
			// than holding rows from an earlier load.
			Clear();
			// このデータファイルはシリアライズしているので、オブジェクトを
			// ストリームからデ・シリアライズできるようにIFormaterが必要である
			System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
			// The binder accepts only the Int32 dictionary and the types it is made of. Any other
			// type makes Deserialize throw, and the catch turns that into a false result with the
			// exception text in strMSG.
			formatter.Binder = new DictionaryBinder();
			Stream stream = null;
			try
			{
				stream = new FileStream(
					strPath,
					FileMode.Open,
					FileAccess.Read,
					FileShare.Read);
				
				// On success the deserialized instance replaces the field as a whole.
				m_rawDict = (Dictionary<Int32, Int32>)formatter.Deserialize(stream);
			}
			catch (Exception ex)
			{
				strMSG = ex.Message;
				result = false;
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// 本データベースの保存をする。
		/// </summary>
		/// <param name="strPath">
		/// 入力ファイルパス名
		/// </param>
		/// <param name="strMSG">
		/// {false}時呼び出し側で{MessageBox.Show}するメッセージ
		/// </param>
		/// <returns>処理結果</returns>
		public bool SaveDict(string strPath, ref string strMSG)
		{
			bool result = true;

			IFormatter formatter = new BinaryFormatter();
			FileStream stream = null;
			try
			{
				// FileMode.Create truncates an existing file, and the finally block closes the
				// stream whether or not Serialize throws.
				stream = new FileStream(
					strPath,
					FileMode.Create,
					FileAccess.Write,
					FileShare.None);
				
				formatter.Serialize(stream, m_rawDict);
			}
			catch (Exception ex)
			{
				strMSG = ex.Message;
				result = false;
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// 本データベースのデータの初期化をする。
		/// </summary>
		public void Clear()
		{
			m_rawDict.Clear();
		}

		/// <summary>
		/// .csvのデータ行(カンマ区切り)を解析して、親子関係のアドレスを記録する。
		/// 
		/// 処理上の大まかな値は、
		/// 
		///　dict[親のアドレス値] -> 子のアドレス値
		/// 
		/// というように入力できるようになっている。
		///
		/// </summary>
		/// <param name="strData">
		/// .csvのデータ行
		/// </param>
		public void Add(string strData)
		{
			// Only the first six fields are read. Fewer fields throw IndexOutOfRangeException, and
			// a non-integer field throws FormatException. The order is parent word and bit, then
			// child word, bit, extra words and analyzer type.
			int[] data = new int[6];
			string[] strArray = strData.Split(',');

			for (int i = 0; i < 6; ++i)
			{
				data[i] = Int32.Parse(strArray[i]);
			}

			RasAddr raAddrParent = new RasAddr(data[0], data[1]);

			RasAddr raAddrChild = new RasAddr(data[2], data[3], data[4], data[5]);

			// Example: the row 2,5,7,0,1,3 stores key 0x00020005 with value 0x00070310. A second
			// row with the same parent word and bit throws ArgumentException from Dictionary.Add.
			m_rawDict.Add(raAddrParent.Value, raAddrChild.RawValue);
		}


		/// <summary>
		/// Same conversion as Add(string), for fields that are already split.
		/// </summary>
		public void Add(string[] strData)
		{
			int[] data = new int[6];

			for (int i = 0; i < 6; ++i)
			{
				data[i] = Int32.Parse(strData[i]);
			}

			RasAddr raAddrParent = new RasAddr(data[0], data[1]);

			RasAddr raAddrChild = new RasAddr(data[2], data[3], data[4], data[5]);

			m_rawDict.Add(raAddrParent.Value, raAddrChild.RawValue);
		}


		/// <summary>
		/// 現在のアドレスから次のアドレスを取得する。
		/// </summary>
		/// <param name="raCurrent">
		/// RasAddrクラスの現在位置
		/// </param>
		public RasAddr GetNextRA(RasAddr raCurrent)
		{
			// Looks up by the masked Value of the current address. A missing key throws
			// KeyNotFoundException, which SMTracer.Fwd catches.
			return new RasAddr(m_rawDict[raCurrent.Value]);
		}

		/// <summary>
		/// デ・シリアライズで辞書データ以外の型を受け付けないためのバインダー
		/// </summary>
		private sealed class DictionaryBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// With throwOnError false, an unresolvable name yields null, which falls through
				// to the throw below.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type != null
					&& (type == typeof(Dictionary<Int32, Int32>)
					|| type == typeof(KeyValuePair<Int32, Int32>)
					|| type == typeof(KeyValuePair<Int32, Int32>[])
					|| type == EqualityComparer<Int32>.Default.GetType()))
				{
					return type;
				}
				throw new SerializationException(typeName);
			}
		}
	}
}
