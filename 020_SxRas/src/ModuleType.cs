/*
 * Decodes a 16-bit module type word. The low byte is a type code that classifies the module as
 * CPU, I/O, remote I/O master or remote I/O interface, and the high byte selects the CPU family.
 * The word is set in the constructor (ModuleInf can replace it), and every property is computed
 * from it on each read.
 */
using System;
using System.Runtime.Serialization;

namespace SxRas
{
    [Serializable()]
    public class ModuleType
    {
        public enum CpuType
        {
            NOT_DEFINED = 0,
            SPH200,
            SPH300,
            SPH2000,
            SPB,
            BOARD
        };


        protected UInt16 m_usValue;


        public ModuleType(UInt16 usValue)
        {
            m_usValue = usValue;
        }


        /// <summary>
        /// Low byte of the word. For 0x7AE0 this is 0xE0, for which Cpu reports true.
        /// </summary>
        public int TypeCode
        {
            get
            {
                return (m_usValue & 0xff);
            }
        }

        /// <summary>
        /// High byte of the word. For 0x7AE0 this is 0x7A, which CPUType maps to SPB.
        /// </summary>
        public int RepresentCode
        {
            get
            {
                return (m_usValue >> 8);
            }
        }

        public bool Cpu
        {
            get
            {
                return (TypeCode == 0xe0);
            }
        }
        public bool IOModule
        {
            get
            {
                // True when the upper nibble of the type code is 8 or less (codes 0x00 to 0x8F),
                // or when the code is exactly 0xB0.
                bool bFlag = ((TypeCode & 0xf0) <= 0x80) || (TypeCode == 0xb0);

                return bFlag;
            }
        }

        public bool RemoteIOMaster
        {
            get
            {
                bool bFlag = false;

                switch (TypeCode)
                {
                    case 0xd8:
                    case 0xda:
                    case 0xdc:
                    case 0xde:
                        bFlag = true;
                        break;
                }
                return bFlag;
            }
        }
        public bool RemoteIOInterface
        {
            get
            {
                return (TypeCode == 0xd1);
            }
        }
        /// <summary>
        /// Covers everything that is neither I/O nor a remote I/O master, so CPUs and the remote
        /// I/O interface code 0xD1 both count as common.
        /// </summary>
        public bool CommonModule
        {
            get
            {
                return (!IOModule && !RemoteIOMaster);
            }
        }

        public UInt16 Value
        {
            get
            {
                return m_usValue;
            }
        }

        public ModuleType.CpuType CPUType
        {
            get
            {
                ModuleType.CpuType enCpuType = ModuleType.CpuType.NOT_DEFINED;
                // Any high byte not listed yields NOT_DEFINED, which the file-name helpers in
                // RasFiles treat as their fall-through case.
                switch (RepresentCode)
                {
                    case 0x71: // 旧仕様の新ＢＯＡＲＤ
                    case 0x75: // 新規仕様のＢＯＡＲＤ
                    case 0x78: // 新規仕様の管理ユニットボード
                        enCpuType = ModuleType.CpuType.BOARD;
                        break;
                    case 0x7a: // ASIC実装品
                    case 0x7b: // ASIC未実装品
                    case 0x7c: // B-PLUS紙(3-20)
                    case 0x7d: // 乱数発生CPU(3-20)
                    case 0x7e: // B-PLUS紙
                    case 0x7f: // 乱数発生CPU  注：B-PLUSでしか使われない。
                        enCpuType = ModuleType.CpuType.SPB;
                        break;
                    case 0x81: // 旧紙幣識別ＣＰＵ
                    case 0x83: // 新紙幣識別
                    case 0x84: // 新硬貨識別
                    case 0x85: // 新紐帯交換機対応
                    case 0xa1: // master拡張ＣＰＵ
                    case 0xb4: // 様式番号軽減
                        enCpuType = ModuleType.CpuType.SPH300;
                        break;
                    case 0x89: // NI Pack Base 2032
                    case 0x8a: // NI Pack Base 2033
                        enCpuType = ModuleType.CpuType.SPH200;
                        break;
                    case 0x88: // PS Base
                    case 0x8b: // NI Pack Base 2034
                    case 0x8c: // NI Pack Base 2035
                    case 0x8e: // SX-C Entry
                    case 0x90: // SX-C Mini Cond
                        enCpuType = ModuleType.CpuType.SPH2000;
                        break;
                }
                return enCpuType;
            }
        }

        /// <summary>
        /// Writes only the type word, under the key "Val"; this class holds no other state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
        {
            Info.AddValue("Val", m_usValue);
        }
    }
}
