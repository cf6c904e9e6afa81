/*
 * Holds one row that pairs a resource and a task with the destination POU name assigned to them,
 * as collected by DstPouNameTable. The constructor sets all three strings to empty, so none starts
 * as null.
 */
namespace MotionFBManager
{
    /// <summary>
    /// 宛先POU名コレクション表示用レコード
    /// </summary>
    public class DstPouNameRecord
    {
        /// <summary>
        /// リソース名
        /// </summary>
        public string ResourceName
        {
            get;
            set;
        }

        /// <summary>
        /// タスク名
        /// </summary>
        public string TaskName
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DstPouNameRecord()
        {
            this.ResourceName = string.Empty;
            this.TaskName = string.Empty;
            this.DstPouName = string.Empty;
        }
        
        /// <summary>
        /// 宛先POU名
        /// </summary>
        public string DstPouName
        {
            get;
            set;
        }
    }
}
