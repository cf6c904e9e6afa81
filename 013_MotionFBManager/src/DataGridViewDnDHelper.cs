using System;
using System.Windows.Forms;
using System.Drawing;
using ExpertIF;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data;
using System.Xml.Serialization;
using PLCopenXml;
using MnemLib;

namespace MotionFBManager
{
    /// <summary>
    /// DataGridViewでの行DnD操作を助けます。
    /// </summary>
    /// <remarks>
    /// ・使い方
    /// DataGridViewDnDHelper helper = new DataGridViewDnDHelper(dataGridView1);
    /// 
    /// ・イベント
    /// 移動前
    /// helper.PreviewRowDragDrop += new DataGridViewDnDHelper.PreviewRowDragDropDelegate(helper_PreviewRowDragDrop);
    /// // bool helper_PreviewRowDragDrop(int from, int to)
    /// 
    /// 移動後
    /// helper.RowDragDrop += new DataGridViewDnDHelper.RowDragDropDelegate(helper_RowDragDrop);
    /// // void helper_RowDragDrop(int from, int to)
    /// 
    /// データソースを使用している場合（DataGridViewRowの移動だけでは表示が更新されない場合）は次のイベントを処理してください
    /// helper.MoveDataValueDataBinding += new MotionFBManager.DataGridViewDnDHelper.MoveDataValueDataBindingDelegate(helper_MoveDataValueDataBinding);
    /// // int helper_MoveDataValueDataBinding(int from, int to)
    /// 
    /// </remarks>
    public class DataGridViewDnDHelper
    {
        /// <summary>
        /// ドロップ可否(drop destination valid?)
        /// </summary>
        bool _DropDestinationIsValid = false;
        /// <summary>
        /// ドロップを受ける場所(drop destination row index)
        /// </summary>
        int _DropDestinationRowIndex = 0;
        /// <summary>
        /// (drop destination is next row?)
        /// </summary>
        bool _DropDestinationIsNextRow = false;

        /// <summary>
        /// 行DnD操作をするグリッド(grid view)
        /// </summary>
        DataGridView _view;

        /// <summary>
        /// 直前に掴んでいた行(pre grab row index)
        /// </summary>
        private int _OwnBeginGrabRowIndex = -1;

        /// <summary>
        /// ドラッグドロップ直前に通知します(notify to PreviewRowDragDrop)
        /// </summary>
        /// <param name="from">移動行の現行Index(from index)</param>
        /// <param name="to">移動先行の現行Index(to index)</param>
        /// <returns>移動して良ければTrue、そうでなければFalseを返しください(True: enable to move, False: disable to move)</returns>
		public delegate bool PreviewRowDragDropDelegate(int from, int to);

        /// <summary>
        /// ドラッグドロップ直前に通知します(notify to PreviewRowDragDrop)
        /// </summary>
        public event PreviewRowDragDropDelegate PreviewRowDragDrop;

        /// <summary>
        /// ドラッグドロップ直後に通知します(notify to RowDragDrop)
        /// </summary>
        /// <param name="from">移動行の現行Index(from index)</param>
        /// <param name="to">移動先行の現行Index(to index)</param>
		public delegate void RowDragDropDelegate(int from, int to);

        /// <summary>
        /// ドラッグドロップ直後に通知します(notify to RowDragDrop)
        /// </summary>
        public event RowDragDropDelegate RowDragDrop;

        /// <summary>
        /// Bindingsで使用するための移動指示
        /// </summary>
        /// <param name="from">移動行の現行Index</param>
        /// <param name="to">移動先行の現行Index</param>
        /// <returns></returns>
        public delegate int MoveDataValueDataBindingDelegate(int from, int to);

        /// <summary>
        /// Bindingsで使用するための移動指示
        /// </summary>
        public event MoveDataValueDataBindingDelegate MoveDataValueDataBinding;

        /// <summary>
        /// コンストラクタ(constructor)
        /// </summary>
        /// <param name="view">遷移可能なDataGridView(sequenceable DataGridView)</param>
        /// <remarks>
        /// Constructor.
        /// 
        /// グリッドビューの全行DnD操作を可能にします。(enable to "drag and drop" all rows)
        /// ただし、新規行は移動できません。なお、新規行行を目的とするドロップは不可能ということではありません。(cannot move "new" rows. but, enable to "drag and drop" to "new" position.)
        /// </remarks>
        public DataGridViewDnDHelper(DataGridView view)
        {
            //保持
            _view = view;

            //ドラッグドロップ可能に
            _view.AllowDrop = true;

            //DataGridViewにハンドラを追加
            _view.MouseMove += new MouseEventHandler(DataGridView_MouseMove);
            _view.MouseDown += new MouseEventHandler(DataGridView_MouseDown);
            _view.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            _view.DragOver += new DragEventHandler(DataGridView_DragOver);
            _view.DragLeave += new EventHandler(DataGridView_DragLeave);
            _view.DragDrop += new DragEventHandler(DataGridView_DragDrop);
        }

        /// <summary>
        /// マウス操作を制御するためのメソッドです。
        /// </summary>
        /// <param name="sender">イベントを誘起したオブジェクト</param>
        /// <param name="e">MouseEventArgsクラスの新しいインスタンス(a new instance of MouseEventArgs class)</param>
        void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first so a click outside a cell, or with another button, cannot leave an
            // earlier row marked as grabbed.
            _OwnBeginGrabRowIndex = -1;

            //左ボタン以外は全部（おそらく無効）
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) return;

            //セル以外ではDragDropしない
            DataGridView.HitTestInfo hit = _view.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell) return;

            // This index is what MouseMove sends as the drag data, and DragOver and DragDrop use
            // -1 to refuse drags that did not start here.
            _OwnBeginGrabRowIndex = hit.RowIndex;
        }

        /// <summary>
        /// マウス操作中に何か操作する必要があったときためのメソッドです。
        /// </summary>
        /// <param name="sender">イベントを誘起したオブジェクト</param>
        /// <param name="e">MouseEventArgsクラスの新しいインスタンスです(a new instance of MouseEventArgs class)</param>
        void DataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            //左ボタン押した状態でないか、移動可能な行ではない場合は何もしない
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left || _OwnBeginGrabRowIndex == -1) return;

            //ドラック＆ドロップ開始
            _view.DoDragDrop(_OwnBeginGrabRowIndex, DragDropEffects.Move);
            // DoDragDrop blocks until the drag ends, so this reset runs after the drop and clears
            // the grab even when the drop lands outside the grid.
            _OwnBeginGrabRowIndex = -1;//HACK:グリッド外でドロップするとMouseDownが起こらなくなるのでここで初期化(re-initialize to beginGrabRowIndex here because MouseDown can't occur again, when drop grab outside of grid view.)
        }

        /// <summary>
        /// DataGridViewのマウスドラッグ中にマウスポインタがControlの境界を超えた場合に発生するイベントを処理するメソッドです。
        /// </summary>
        /// <param name="sender">イベントを誘起したオブジェクト</param>
        /// <param name="e">マウス位置情報や操作に関する情報を含んだイベント(a new instance of DragEventArgs class)</param>
        void DataGridView_DragOver(object sender, DragEventArgs e)
        {
            if (_OwnBeginGrabRowIndex == -1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Move;

            //ドロップ先の行Indexを特定
            int oldRowIndex;
            int newRowIndex;
            bool next;
            // next becomes true when the target lies below the source, so the marker is drawn at
            // the bottom edge of the target row instead of the top.
            bool newIsValid =  DecideDropDestinationRowIndex(_view, e, out oldRowIndex, out newRowIndex, out next);

            //描画が必要かを判定
            bool invalidate = (newIsValid != this._DropDestinationIsValid);
            if (newIsValid)
            {
                // A repaint is needed only when validity, target row or marker side changes, so a
                // steady hover does not invalidate rows on every DragOver.
                invalidate = invalidate || (newRowIndex != this._DropDestinationRowIndex) || (next != this._DropDestinationIsNextRow);
            }
            if (invalidate)
            {
                // The old row is invalidated too, so its marker is erased before the new row draws
                // one.
                if (this._DropDestinationIsValid) _view.InvalidateRow(this._DropDestinationRowIndex);
                if (newIsValid) _view.InvalidateRow(newRowIndex);
            }

            this._DropDestinationIsValid = newIsValid;
            this._DropDestinationRowIndex = newRowIndex;
            this._DropDestinationIsNextRow = next;
        }

        /// <summary>
        /// DataGridViewのマウスドラッグ中にマウスポインタがControlから離れた場合に発生するイベントを処理するメソッドです。
        /// </summary>
        /// <param name="sender">イベントを誘起したオブジェクト</param>
        /// <param name="e">e イベントデータを格納している EventArgs(An EventArgs that contains the event data.)
        /// </param>
        void DataGridView_DragLeave(object sender, EventArgs e)
        {
            if (this._DropDestinationIsValid)
            {
                this._DropDestinationIsValid = false;
                // Only the marked row is repainted; RowPostPaint then draws nothing because the
                // flag is now false.
                _view.InvalidateRow(this._DropDestinationRowIndex);
            }
        }

        /// <summary>
        /// DataGridViewの行ドラグ＆ドロップ操作の終了時に発生するイベントを処理するメソッドです。
        /// </summary>
        /// <param name="sender">イベントを誘起したオブジェクト</param>
        /// <param name="e">マウス位置情報や操作に関する情報を含んだイベント(a new instance of DragEventArgs class)</param>
        void DataGridView_DragDrop(object sender, DragEventArgs e)
        {
            if (_OwnBeginGrabRowIndex == -1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            int from;
            int to;
            bool next;
            if (!DecideDropDestinationRowIndex(_view, e, out from, out to, out next))
            {
                // 移動しない(dont move)
                return;
            }

            // Cleared before the move so the next repaint shows no marker, whether or not the
            // preview handler allows the move.
            _DropDestinationIsValid = false;

            //値を移動
            if (PreviewRowDragDrop == null || PreviewRowDragDrop(from, to))
            {
                // The returned index replaces the requested target, since a bound data source may
                // place the row somewhere else.
                to = MoveDataValue(from, to, next);

                // The column stays the same and the current cell follows the moved row.
                _view.CurrentCell = _view[_view.CurrentCell.ColumnIndex, to];

                //画面更新
                _view.Invalidate();

                if (RowDragDrop != null)
                {
                    RowDragDrop(from, to);
                }
            }
        }

        /// <summary>
        /// 各行描画後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (this._DropDestinationIsValid)
            {
                if (e.RowIndex == this._DropDestinationRowIndex)
                {
                    //_DropDestinationIsNextRow
                    using (Pen p = new Pen(Color.Red, 4))
                    {
                        // The 4-pixel line is drawn 2 pixels inside the row, so the whole line
                        // stays within that row's bounds.
                        int y = this._DropDestinationIsNextRow ? e.RowBounds.Bottom - 2 : e.RowBounds.Y + 2;

                        e.Graphics.DrawLine(p, e.RowBounds.X, y, e.RowBounds.X + 50, y);
                    }
                }
            }
        }
        private bool DecideDropDestinationRowIndex(DataGridView grid, DragEventArgs e, out int from, out int to, out bool next)
        {
            // The drag data is the int row index placed by MouseMove.
            from = (int)e.Data.GetData(typeof(int));
            // The new-row placeholder cannot be dragged.
            if (grid.NewRowIndex != -1 && grid.NewRowIndex == from)
            {
                //変更しない(new row is always last row)
                to = 0;
                next = false;
                return false;
            }

            Point p = grid.PointToClient(new Point(e.X, e.Y));

            //Xは1に(X will be fixed 1)
            p.X = 1;

            DataGridView.HitTestInfo t = grid.HitTest(p.X, p.Y);
            to = t.RowIndex;

            if (to == -1)
            {
                //areaの特定(identify area "header" or not)
                int headerBoundsY = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                // The extra pixel makes a pointer on the header border count as the header.
                headerBoundsY += 1; //ヘッダ境界線上の誤差
                bool isHeader = (headerBoundsY > p.Y);
                if (isHeader)
                {
                    // Dropping over the header targets the first visible row; dropping below all
                    // rows targets the last row.
                    to = grid.FirstDisplayedCell.RowIndex;
                }
                else
                {
                    to = grid.Rows.Count - 1;
                }
            }

            // A drop on the new-row placeholder is moved to the row above it, so a real row never
            // lands after the placeholder.
            if (to == grid.NewRowIndex)
            {
                //新規行には変更不能(new row is always last row)
                to = to - 1;
            }

            next = to > from;

            // Dropping a row onto itself is not a move.
            return from != to;
        }

        /// <summary>
        /// 移動
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="next"></param>
        /// <returns></returns>
        private int MoveDataValue(int from, int to, bool next)
        {
            int resInt = 0;
            if (MoveDataValueDataBinding != null)
            {
                //Bindingの場合はDataGridViewの範疇外
                //ここではViewの編集のみ
                resInt = MoveDataValueDataBinding(from, to);
            }
            else
            {
                // Without a data source, the row object itself is removed and inserted again;
                // after the removal, later indexes shift down by one.
                DataGridViewRow row = _view.Rows[from];
                _view.Rows.Remove(row);
                _view.Rows.Insert(to, row);

                resInt = _view.Rows.IndexOf(row);
            }
            return resInt;
        }
    }
}
