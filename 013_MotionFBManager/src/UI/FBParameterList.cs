/*
 * Models a parameter list as a collection of terminal records whose fields are all strings,
 * including the numeric-looking limits, and both constructors set every value to empty so nothing
 * is null on creation.
 */
using System;
using System.Collections.Generic;

namespace MotionFBManager.UI
{
    public class FBParameterList
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBParameterList()
        {
            //パラメータ値初期化
            this.Terminal = new List<Terminal>();
        }
        /// <summary>
        /// Starts as an empty list, but the public setter can replace it.
        /// </summary>
        public List<MotionFBManager.UI.Terminal> Terminal { get; set; }
    }

    public class Terminal
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Terminal()
        {
            //パラメータ値初期化
            TerminalName = string.Empty;
            DispTerminalName = string.Empty;
            Unit = string.Empty;
            LowerLimit = string.Empty;
            UpperLimit = string.Empty;
            DataType = string.Empty;
            SettingValue = string.Empty;
            Comment = string.Empty;
            ConnectValueName = string.Empty;
        }

        public string TerminalName { get; set; }
        public string DispTerminalName { get; set; }
        public string Unit { get; set; }
        public string LowerLimit { get; set; }
        public string UpperLimit { get; set; }
        public string DataRange
        {
            // Puts each limit on its own line with a ～ line between, so limits 0 and 100 read as
            // three lines; an empty limit leaves a blank line.
            get { return this.LowerLimit + Environment.NewLine + "～" + Environment.NewLine + this.UpperLimit; }
        }
        public string DataType { get; set; }
        public string SettingValue { get; set; }
        public string Comment { get; set; }
        public string ConnectValueName { get; set; }
    }

}
