/*
 * Keeps a list of destination POU names keyed by resource name and task name, built from a station
 * collection and used to choose a POU name for a station. The constructor adds one record per
 * pair, taken from the first station of that pair that has a non-empty POU name. MakeDstPouName
 * reuses a station's existing name when no other station shares its pair. Otherwise it searches
 * for a free name of the form JDPRG_n, checking the stations and the project opened through
 * ExpertIF. It falls back to the name already recorded for the pair.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ExpertIF;
using PLCopenXml;

namespace MotionFBManager
{
    /// <summary>
    /// 宛先POU名コレクション表示用コレクション
    /// </summary>
    /// <remarks>
    /// リソース名、タスク名をキーに持つ
    /// </remarks>
    public class DstPouNameTable : List<DstPouNameRecord>
    {
        /// <summary>
        /// スレーブ局情報コレクション
        /// </summary>
        Stations _Stations;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stations"></param>
        public DstPouNameTable(Stations stations)
        {
            // The collection is kept so MakeDstPouName can later search every station, not just
            // those that produced records.
            this._Stations = stations;

            foreach (Station wkStation in this._Stations)
            {
                this.AddStation(wkStation);
            }
        }

        /// <summary>
        /// 局情報から追加する
        /// </summary>
        /// <param name="station"></param>
        public void AddStation(Station station)
        {
            if (this.AllowAdditional(station) == true)
            {
                // A station without a POU name adds nothing and leaves the pair free for a later
                // station of the same resource and task.
                if (string.IsNullOrEmpty(station.DstPouName) == false)
                {
                    this.AddRecord(station, station.DstPouName);
                }
            }
        }

        /// <summary>
        /// 宛先POU名の追加が可能か判定する
        /// </summary>
        /// <param name="station">スレーブ局情報</param>
        /// <returns>
        /// ・追加可能なら、true
        /// ・なければfalse
        /// </returns>
        /// <remarks>
        /// ・両方情報がなければfalseを返します。
        /// ・同一キーが見つかればfalseを返します。
        /// ・なければtrueを返します。
        /// </remarks>
        public bool AllowAdditional(Station station)
        {
            // A station missing either key is never added, e.g. one with a resource name but an
            // empty task name.
            if (string.IsNullOrEmpty(station.ResourceName) == true || string.IsNullOrEmpty(station.TaskName) == true)
            {
                return false;
            }

            // Existing records are searched linearly using case-sensitive string equality on both
            // keys.
            foreach (DstPouNameRecord wkRecord in this)
            {
                if (wkRecord.ResourceName == station.ResourceName &&
                        wkRecord.TaskName == station.TaskName)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// レコードを追加する
        /// </summary>
        /// <param name="station"></param>
        /// <param name="pouName"></param>
        public void AddRecord(Station station, string pouName)
        {
            this.Add(new DstPouNameRecord()
            {
                ResourceName = station.ResourceName,
                TaskName = station.TaskName,
                DstPouName = pouName
            });
        }

        /// <summary>
        /// 同一リソース・タスクの局の宛先POU名を決定する。
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        internal string MakeDstPouName(Station station)
        {
            ExpertIF.ExpertIF expertIF;
            ApplicationWrapper applicationWrapper;
            ExpertIF.ErrorCode retVal;

            // Prefix of generated names; with a sequence number appended they read JDPRG_0,
            // JDPRG_1 and so on.
            const string PROGRAM = "JDPRG";

            // Generation runs only when the table has no record for this resource and task;
            // otherwise the recorded name is returned by the lookup at the end.
            if (this.AllowAdditional(station) == true)
            {
                expertIF = new ExpertIF.ExpertIF();
                applicationWrapper = new ApplicationWrapper();

                //アプリケーション取得
                retVal = (ErrorCode)expertIF.GetApplication(ref applicationWrapper);
                // A failed connection or project open shows an error box and returns empty; any
                // other code lets generation continue.
                switch (retVal)
                {
                    case ErrorCode.CANNOT_CONNECT:
                        MsgUtility.ShowOkError(MotionFBManager.Properties.Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
                        return string.Empty;

                    case ErrorCode.CANNOT_OPEN_PRJ:
                        MsgUtility.ShowOkError(MotionFBManager.Properties.Resources.UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND);
                        return string.Empty;

                    default:
                        break;
                }

                // The first station with the same resource and task may be the passed station
                // itself.
                Station resourceFrom = this._Stations.Find(s => s.ResourceName == station.ResourceName && s.TaskName == station.TaskName);
                if ((resourceFrom != null) && (string.IsNullOrEmpty(resourceFrom.DstPouName) == false))
                {

                    //同一リソース数カウント
                    int resourceCount = 0;
                    // Counts stations that share the pair other than this one, using reference
                    // comparison. When the count is zero, the found station's name is reused as
                    // is.
                    foreach (Station resourceFromT in this._Stations)
                    {
                        if ((resourceFromT.ResourceName == station.ResourceName && resourceFromT.TaskName == station.TaskName) && resourceFromT != station)
                        {
                            resourceCount++;
                        }
                    }

                    //１つだと、使い回しする
                    if (resourceCount == 0)
                    {
                        return resourceFrom.DstPouName;
                    }
                }

                int junctionSeq;
                // Tries sequence numbers 0 to 32764. A name is taken only if no station uses it
                // and the project has no POU with that name. For example, if a station uses
                // JDPRG_0 and the project holds JDPRG_1, JDPRG_2 is chosen.
                for (junctionSeq = 0; junctionSeq < 32765; junctionSeq++)
                {
                    string pouName = string.Format("{0}_{1}", PROGRAM, junctionSeq);
                    if (this._Stations.Find(s => s.DstPouName == pouName) == null)//not exist station
                    {
                        if (applicationWrapper.PROJECTWRAPPER.PousWrapper[pouName] == null)//プロジェクトに同名POUがない
                        {
                            // Recording the new name occupies the pair, so later calls for the
                            // same resource and task return this name from the lookup below.
                            this.AddRecord(station, pouName);
                            return pouName;
                        }
                    }
                }
            }

            // Reached when the pair already had a record, or when no free name was found; in the
            // latter case no record matches and empty is returned.
            foreach (DstPouNameRecord record in this)
            {
                if ((record.ResourceName == station.ResourceName) &&
                        (record.TaskName == station.TaskName))
                {
                    return record.DstPouName;
                }
            }

            //error
            return string.Empty;

        }
    }
}
