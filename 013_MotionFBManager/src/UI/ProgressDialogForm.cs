/*
 * Shows progress while a registration delegate runs on a background thread. The constructor builds
 * the ordered list of steps from the station groups and sizes the bar to that count. OnShown
 * starts the worker, which passes this form to the delegate, stores its result and then closes the
 * form on the UI thread. UpdateProgress can be called from any thread; it shows the label for the
 * next step and advances the bar by one. The form refuses to close until every step has been
 * counted, unless the delegate returned false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ExpertIF;

namespace MotionFBManager.UI
{
    /// <summary>
    /// FB一括登録処理の経過表示ダイアログ
    /// </summary>
    public partial class ProgressDialogForm : Form
    {
        private StationGroupList _groupList;
        /// <summary>
        /// Step kinds in the order they are expected to be reported; _processCount indexes the next
        /// one.
        /// </summary>
        private List<int> _processList;
        private int _minimum;
        private int _value;
        private int _processCount = 0;
        /// <summary>
        /// The bar moves by this amount per step from 0, so after the last step _value equals
        /// Maximum.
        /// </summary>
        private int _processValue = 1;
        private bool _isSuccessRegistration = true;
        private executeFunction _execFunc;
        private ApplicationWrapper _appli;
        private Thread _thread;
        private string _fontFamily;

        private enum PROCESS
        {
            REGIST_LIBRARY,
            REGIST_GLOBAL_VARIABLE,
            CREATE_CALL_TEXT,
            REGIST_POU,
            REGIST_LOCAL_VARIABLE,
            REGIST_COAD_WORKSHEET,
            REGIST_TASK,
            REGIST_PROGRAM_INSTANCE,
            REGIST_FB_INSTANCE,
            COMPILE,
            CONVERT_POU,
            WRITE_FB_LIST,
            WRITE_FB_PARAMETER_LIST,
        }

        /// <summary>
        /// FB登録の正常終了かどうかを取得する。
        /// </summary>
        public bool IsSuccessRegistration
        {
            get { return _isSuccessRegistration; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialogForm(executeFunction execFunc, ApplicationWrapper appli, StationGroupList groupList, string fontFamily)
        {
            InitializeComponent();
            _execFunc = execFunc;
            _appli = appli;
            _groupList = groupList;
            _fontFamily = fontFamily;
            // The list must exist before the bar bounds are set, since Maximum is its count;
            // Minimum and Value start at 0.
            getProcessList(groupList);
            ProcessingProgressBar.Minimum = _minimum;
            ProcessingProgressBar.Maximum = _processList.Count;
            ProcessingProgressBar.Value = _value;
        }

        /// <summary>
        /// フォーム表示後に発生するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Started from OnShown so the dialog is on screen before the work begins. As a
            // background thread it does not keep the process alive on exit. Mono raises Shown
            // again while the dialog shows: the work starts once.
            if (_thread != null)
            {
                return;
            }
            _thread = new Thread(new ThreadStart(RunProgressDialog));
            _thread.IsBackground = true;
            _thread.Start();
        }
        
        /// <summary>
        /// 経過表示ダイアログ処理（非同期実行）
        /// </summary>
        private void RunProgressDialog()
        {
            // The flag stays true while the delegate runs, so FormClosing blocks any close until
            // all steps are counted. Afterwards it holds the delegate's result.
            _isSuccessRegistration = true;

            _isSuccessRegistration = _execFunc(this, _appli, _groupList, _fontFamily);

            // The worker is not the UI thread, so Close is marshalled with Invoke, which waits
            // until the form has handled it.
            if (this.InvokeRequired)
            {
                // メインスレッドからCloseする。
                this.Invoke(new MethodInvoker(Close));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// 経過表示ダイアログの進捗情報を作成する。
        /// </summary>
        /// <param name="groupList">グループリスト</param>
        private void getProcessList(StationGroupList groupList)
        {
            _processList = new List<int>();
            AddProgressForRegistrationExecution(groupList);
        }

        /// <summary>
        /// FBのプログラム登録処理に必要な進捗数を定義
        /// </summary>
        /// <param name="groupList">グループリスト</param>
        private void AddProgressForRegistrationExecution(StationGroupList groupList)
        {
            AddProgressForRegisterFBInProject(groupList);
            AddProgressForSaveMotionFBListXml();
            AddProgressForWriteFbParameterInfoForOnlineDownload();
        }

        /// <summary>
        /// プロジェクトの登録処理に必要な進捗数を定義
        /// </summary>
        /// <param name="groupList">グループリスト</param>
        private void AddProgressForRegisterFBInProject(StationGroupList groupList)
        {
            // For each group: one POU step, one local-variable step per station, task and
            // program-instance steps, then per station a library step if it names a library, plus
            // global-variable and FB-instance steps. Example: one group with two stations, one
            // with a library, gives 1 + 2 + 2 + 3 + 2 = 10 steps. The FB list and parameter list
            // steps then make 12.
            foreach (StationGroup group in groupList)
            {
                _processList.Add((int)PROCESS.REGIST_POU);

                foreach (Station station in group)
                {
                    _processList.Add((int)PROCESS.REGIST_LOCAL_VARIABLE);
                }
                _processList.Add((int)PROCESS.REGIST_TASK);
                _processList.Add((int)PROCESS.REGIST_PROGRAM_INSTANCE);
                foreach (Station station in group)
                {
                    if (!String.IsNullOrEmpty(station.LibraryName))
                    {
                        _processList.Add((int)PROCESS.REGIST_LIBRARY);
                    }
                    _processList.Add((int)PROCESS.REGIST_GLOBAL_VARIABLE);
                    _processList.Add((int)PROCESS.REGIST_FB_INSTANCE);
                }
            }
        }

        /// <summary>
        /// FB起動パラメータ情報の書き込み処理に必要な進捗数を定義
        /// </summary>
        private void AddProgressForWriteFbParameterInfoForOnlineDownload()
        {
            _processList.Add((int)PROCESS.WRITE_FB_PARAMETER_LIST);
        }

        /// <summary>
        /// モーションFBリストXMLファイル書き込み処理に必要な進捗数を定義
        /// </summary>
        private void AddProgressForSaveMotionFBListXml()
        {
            _processList.Add((int)PROCESS.WRITE_FB_LIST);
        }

        /// <summary>
        /// 進捗状況の更新
        /// </summary>
        public void UpdateProgress()
        {
            // メインスレッドから呼び出されている場合にオブジェクトを操作出来るように
            if (this.InvokeRequired)
            {
                // Invoke runs this same method on the UI thread and blocks the caller until it
                // returns, so the label and bar are updated before the delegate goes on.
                this.Invoke(new MethodInvoker(UpdateProgress));
            }
            else
            {
                // Each call uses the next entry, so steps must be reported in the list's order and
                // at most _processList.Count times.
                switch ((PROCESS)_processList[_processCount])
                {
                    case PROCESS.REGIST_LIBRARY:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_LIBRARY;
                        break;
                    case PROCESS.REGIST_GLOBAL_VARIABLE:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_GLOBAL_VARIABLE;
                        break;
                    case PROCESS.CREATE_CALL_TEXT:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_CREATE_CALL_TEXT;
                        break;
                    case PROCESS.REGIST_POU:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_POU;
                        break;
                    case PROCESS.REGIST_LOCAL_VARIABLE:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_LOCAL_VARIABLE;
                        break;
                    case PROCESS.REGIST_COAD_WORKSHEET:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_COAD_WORKSHEET;
                        break;
                    case PROCESS.REGIST_TASK:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_TASK;
                        break;
                    case PROCESS.REGIST_PROGRAM_INSTANCE:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_PROGRAM_INSTANCE;
                        break;
                    case PROCESS.REGIST_FB_INSTANCE:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_REGIST_FB_INSTANCE;
                        break;
                    case PROCESS.COMPILE:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_COMPILE;
                        break;
                    case PROCESS.CONVERT_POU:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_CONVERT_POU;
                        break;
                    case PROCESS.WRITE_FB_LIST:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_WRITE_FB_LIST;
                        break;
                    case PROCESS.WRITE_FB_PARAMETER_LIST:
                        MessageLabel.Text = Properties.Resources.UI_PROGRESS_WRITE_FB_PARAMETER_LIST;
                        break;
                }
                _value = _value + _processValue;
                ProcessingProgressBar.Value = _value;
                _processCount++;
            }
        }

        /// <summary>
        /// フォームのクローズ前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressDialogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a successful run, a close is cancelled while steps remain uncounted; this flag
            // is also true throughout the run. A failed run closes regardless.
            if (_isSuccessRegistration)
            {
                if (IsIncomplete())
                {
                    //通常は最終的に100%になるためクローズできるが、何らかの原因で100%になっていない場合はクローズさせない
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 途中でダイアログが閉じられたかどうか
        /// </summary>
        private bool IsIncomplete()
        {
            // True while fewer steps have been reported than were planned.
            return (_processCount < _processList.Count);
        }
    }
}
