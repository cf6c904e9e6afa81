/*
 * Builds names for a new station: an FB instance name from a numbered sequence, and a destination
 * POU name through DstPouNameTable. The serial number given at construction is the starting point.
 * MakeFbInstanceName counts upward from it until it reaches the station's own number or one that
 * Stations.ContainSameFBInstanceNumber reports as unused. MakeDstPouName rebuilds the table on
 * each call from every station except the given one.
 */
using System;

namespace MotionFBManager
{
    public class StationNameCreator
    {
        private Stations _Stations;
        private DstPouNameTable _DstPouNameTable;
        private uint _SerialNumber;
        private MotionFBList _motionFBList;

        public StationNameCreator(Stations stations , uint serialNumber , MotionFBList motionFBList)
        {
            this._Stations = stations;
            this._SerialNumber = serialNumber;
            this._motionFBList = motionFBList;
        }

        /// <summary>
        /// FBインスタンス名とFBインスタンスの番号を作る
        /// </summary>
        /// <param name="newStation">スレーブ局登録情報</param>
        /// <param name="fbInstanceNumber">FBインスタンス番号</param>
        /// <returns>指定した局情報と、シリアル番号から作成したFBインスタンス名</returns>
        internal string MakeFbInstanceName(Station newStation, out uint fbInstanceNumber)
        {
            string tmpStr = string.Empty;

            uint instanceNumber = this._SerialNumber;

            // The first candidate is the serial number plus one, never the serial itself. The loop
            // also stops at the station's current number, so a station keeps its number when that
            // number is reached first.
            do
            {
                instanceNumber++;
            }
            while (newStation.FBInstanceNumber != instanceNumber &&
                    this._Stations.ContainSameFBInstanceNumber(newStation, instanceNumber) == true);

            // BusType 2 omits the station number; otherwise its dots become underscores. For
            // example, FBName Axis, number 3 and station 1.2 give Axis_3_1_2.
            if (newStation.BusType == 2)
            {
                tmpStr = newStation.FBName + "_" + instanceNumber;
            }
            else
            {
            tmpStr = newStation.FBName + "_" + instanceNumber + "_" + newStation.StationNo.Replace(".", "_");
            }

            // Names longer than 30 characters keep only their first 30, so trailing parts such as
            // the station number can be lost.
            if (tmpStr.Length > 30)
            {
                tmpStr = tmpStr.Substring(0, 30);
            }

            fbInstanceNumber = instanceNumber;

            return tmpStr;

        }

        internal string MakeDstPouName(Station station)
        {
            Stations tmpStations = new Stations();

            foreach (Station stat in this._Stations)
            {
                if (stat != station)
                {
                    tmpStations.Add(stat);
                }
            }

            //Workエリアコレクションの再生成
            this._DstPouNameTable = new DstPouNameTable(tmpStations);

            // The station is added first only when no record carries its current POU name.
            // AddStation still skips it if its pair is already present or its name is empty.
            if (this._DstPouNameTable.Find(s => s.DstPouName == station.DstPouName) == null)
            {
                this._DstPouNameTable.AddStation(station);
            }

            return this._DstPouNameTable.MakeDstPouName(station);
        }
    }
}
