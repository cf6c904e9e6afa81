/*
 * Collects servo-module stations from a parsed system configuration definition into a shared list
 * of servo axis entries. The generator is given a ServoComboData list when built and keeps it. A
 * caller of the interface asks the filter methods whether a module is a servo module. Each
 * Generate call then appends exactly one ServoComboDataItem to that list. For SxBus the station
 * number comes from the item's link number. For ESxBus it comes from the stationNo argument. In
 * both cases the display number equals the station number, and IsVirtual keeps its default of
 * false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SysconfigInfo;
using static SysconfigInfo.SysconfigAccessor;
using static SysconfigInfo.SyscnfESAccessor;
using MotionFBManager.Property;

namespace MotionFBManager.UI
{
    ///<summary>
    /// sysconf.def解析用クラス(実行軸のサーボモジュール対象)
    /// SxBus/ESxBusに対応
    ///</summary>
    public class ServoComboDataGenerator : IDataGeneratorFromSysCnfDef
    {
        #region Members

        /// <summary>
        /// Same list instance the constructor received, so items appended here are visible to
        /// whoever created it.
        /// </summary>
        private ServoComboData _ServoComboData;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ（sysconfig情報）
        /// </summary>
        /// <param name="servoComboData">実行軸データ</param>
        public ServoComboDataGenerator(ServoComboData servoComboData)
        {
            this._ServoComboData = servoComboData;
        }

        #endregion

        #region IDataGeneratorFromSysCnfDef メンバ

        /// <summary>
        /// txtファイルを解析する際のフィルタ関数（インターフェースの実装）
        /// SxBus用
        /// </summary>
        /// <param name="item">sysconfig情報の要素</param>
        /// <returns>実行軸対象モジュールかどうか</returns>
        public bool IsTargetModuleSxBus(SysconfigAccessor.SysconfigItem item)
        {
            // The filter result rests entirely on the item's own servo-module test, with no check
            // of bus type or station.
            return item.IsServoModule();
        }

        /// <summary>
        /// txtファイルを解析して実行軸情報を取得する（SxBus）
        /// </summary>
        /// <param name="item">sysconfig情報の要素</param>
        /// <param name="busType">バスタイプ</param>
        public void GenerateFromSxBus(
            SysconfigInfo.SysconfigAccessor.SysconfigItem item,
            int busType)
        {
            // Both numbers are the link number as a decimal string, so link 3 gives StationNo "3"
            // and DisplayStationNo "3". BusType is copied from the argument.
            this._ServoComboData.Add(
                new ServoComboDataItem()
                {
                    StationNo = item.LinkNo.ToString(),
                    DisplayStationNo = item.LinkNo.ToString(),
                    BusType = busType
                });
        }

        /// <summary>
        /// txtファイルを解析する際のフィルタ関数（インターフェースの実装）
        /// ESxBus
        /// </summary>
        /// <param name="esitem">sysconfig情報の要素</param>
        /// <returns>実行軸対象モジュールかどうか</returns>
        public bool IsTargetModuleESxBus(SyscnfESItem esitem)
        {
            // The ESxBus item is cast to the SxBus item type, so the same IsServoModule test
            // decides for both buses.
            return ((SysconfigInfo.SysconfigAccessor.SysconfigItem)esitem).IsServoModule();
        }

        /// <summary>
        /// txtファイルを解析して実行軸情報を取得する（ESxBus）
        /// </summary>
        /// <param name="res">リソース（Resource要素）</param>
        /// <param name="esbus">ESxBus情報</param>
        /// <param name="esitem">esitem情報</param>
        /// <param name="stationNo">ノード番号</param>
        /// <param name="eSXUnitNo">ESxBusユニット番号</param>
        /// <param name="busType">バスタイプ</param>
        public void GenerateFromESxBus(
            SysconfigInfo.SyscnfInfo.Resource res,
            SysconfigInfo.SyscnfInfo.ESBus esbus,
            SyscnfESItem esitem,
            string stationNo,
            ushort eSXUnitNo,
            int busType)
        {
            // The stationNo string is copied unchanged into both StationNo and DisplayStationNo.
            // BusType is copied from the argument.
            this._ServoComboData.Add(
                new ServoComboDataItem()
                {
                    StationNo = stationNo,
                    DisplayStationNo = stationNo,
                    BusType = busType
                });
        }

        #endregion
    }

    /// <summary>
    /// サーボ軸用データ保持クラス（要素）
    /// </summary>
    public class ServoComboDataItem
    {
        /// <summary>
        /// 軸番号
        /// </summary>
        public string StationNo
        {
            get;
            set;
        }

        /// <summary>
        /// 表示用軸番号
        /// </summary>
        public string DisplayStationNo
        {
            get;
            set;
        }

        /// <summary>
        /// バスタイプ
        /// 0:SxBus
        /// 1:ESxBus
        /// </summary>
        public int BusType
        {
            get;
            set;
        }

        /// <summary>
        /// 仮想軸かどうか？
        /// </summary>
        public bool IsVirtual
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServoComboDataItem()
        {
            // Strings start empty rather than null, BusType starts at 0 (SxBus per its
            // description), and the entry starts as not virtual.
            this.DisplayStationNo = string.Empty;
            this.StationNo = string.Empty;
            this.BusType = 0;
            this.IsVirtual = false;
        }
    }

    /// <summary>
    /// サーボ軸用データ保持クラス
    /// </summary>
    public class ServoComboData : List<ServoComboDataItem>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServoComboData()
        {
        }
    }
}
