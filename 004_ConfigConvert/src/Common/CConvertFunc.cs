/*
 * Static helpers that turn raw configuration bytes into values and text: dotted IP strings,
 * marshalled structures, bit arrays and lowercase hex, plus a model name built from category and
 * direction codes. The methods are independent and share no state.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ConfigConvert.Common
{
	public class CConvertFunc
	{

		#region

		/// <summary>
		/// The DWord bytes are printed from HighHighByte down to LowLowByte as decimal numbers
		/// joined by dots.
		/// </summary>
		public static string makeIPAddressStr(uint Value)
		{
			CConvertDefine.DWord IpAddress = new CConvertDefine.DWord(Value);

			string IPAddressStr = null;
			IPAddressStr = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",   
										IpAddress.HighHighByte,
										IpAddress.HighLowByte,
										IpAddress.LowHighByte,
										IpAddress.LowLowByte);
			return IPAddressStr;
		}
		#endregion

		#region
		/// <summary>
		/// Copies Marshal.SizeOf(T) bytes starting at Index into unmanaged memory and marshals them
		/// into a new T; callers can add the returned size to Index to reach the next record, and
		/// Marshal.Copy throws if fewer bytes remain.
		/// </summary>
		public static int BinaryToStruct<T>(byte[] BinaryAry, int Index, ref T StructObj)
		{
			int RetSize = Marshal.SizeOf(typeof(T));
			IntPtr StructPtr = Marshal.AllocHGlobal(RetSize);
			Marshal.Copy(BinaryAry, Index, StructPtr, RetSize);
			StructObj = (T)Marshal.PtrToStructure(StructPtr, typeof(T));
			Marshal.FreeHGlobal(StructPtr);
			return RetSize;
		}

		/// <summary>
		/// Works like BinaryToStruct but fills the existing Obj, which must be a class with
		/// sequential or explicit layout; the size comes from T, not from Obj's runtime type.
		/// </summary>
		public static int BinaryToClass<T>(byte[] BinaryAry, int Index, object Obj)
		{		
			int RetSize = Marshal.SizeOf(typeof(T));
			IntPtr ClassPtr = Marshal.AllocHGlobal(RetSize);
			Marshal.Copy(BinaryAry, Index, ClassPtr, RetSize);
			Marshal.PtrToStructure(ClassPtr, Obj);
			Marshal.FreeHGlobal(ClassPtr);
			return RetSize;
		}
		#endregion





		#region
		/// <summary>
		/// BitConverter splits each word in machine byte order, so on little-endian hosts bit 0 of
		/// the result is bit 0 of WordArray[0] and bit 16 is bit 0 of WordArray[1].
		/// </summary>
		public static unsafe System.Collections.BitArray changeWordBitArray(ushort* WordArray, int WordLength)
		{
			byte[] ByteArray = new byte[WordLength * 2];
			byte[] dummy = null;

			System.Collections.BitArray RetObj = null;

			int Index = 0;

			for (int i = 0; i < WordLength; i++){
				dummy = BitConverter.GetBytes(WordArray[i]);
				ByteArray[Index++] = dummy[0];
				ByteArray[Index++] = dummy[1];
			}

			RetObj = new System.Collections.BitArray(ByteArray);

			return RetObj;
		}

		/// <summary>
		/// Each byte becomes two hex digits, e.g. {0xAB, 0x01} gives "ab01"; an empty array leaves
		/// the string null, so ToLower throws.
		/// </summary>
		public static string makeByteAryStr(byte[] ByteAry)
		{
			string ByteAryStr = null;

			foreach (byte data in ByteAry)
			{
				ByteAryStr += string.Format("{0:X2}", data);
			}
			return ByteAryStr.ToLower();
		}

		/// <summary>
		/// Swaps each byte pair before printing, e.g. {0x34, 0x12} gives "1234"; an odd length
		/// throws at the last pair.
		/// </summary>
		public static string makeByteAryStrMiddle(byte[] ByteAry)
		{
			string ByteAryStr = null;

			for (int i = 0; i < ByteAry.Length; i += 2)
			{
				ByteAryStr += string.Format("{0:X2}{1:X2}", ByteAry[i + 1], ByteAry[i]);
			}
			return ByteAryStr.ToLower();
		}
		#endregion


		/// <summary>
		/// Returns null for a category other than 0 or 1, or a type other than 0, 1 or 2; e.g.
		/// Prefix "X", category 1, type 2 gives "XAIO".
		/// </summary>
		public static string makeIOModelName(string Prefix, int IOCategory, int IOType)
		{
			string ModelName = null;

			string Category = null;
			if (1 == IOCategory) {
				Category = "A";
			} else if (0 == IOCategory) {
				Category = "D";
			} else { return ModelName; }

			string IO = null;
			if (2 == IOType) {
				IO = "IO";
			} else if (0 == IOType) {
				IO = "I";
			} else if (1 == IOType) {
				IO = "O";
			} else { return ModelName; }

			
			ModelName = Prefix + Category + IO;
			return ModelName;
		}


	}
}
