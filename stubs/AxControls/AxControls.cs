// Stand-ins for the two ActiveX controls that ZentaVo's tuning window hosts: the graph control
// (AxRalvaRel.AxGraphCtl, which 001 wraps) and the flex grid (AxMSFlexGridLib.AxMSFlexGrid). Mono
// runs no ActiveX host, so each is a plain Windows Forms control, painted here, with the members
// the window calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxRalvaRel
{
    /// <summary>
    /// A line graph of series 1 to 9 (9 is the caller's anchor line; 0 is accepted and never drawn),
    /// 450 points across in 15 divisions, Y from 0 to lMaxY (values outside are clipped), with a
    /// vertical cursor at CursorPos when bCursor is set.
    /// </summary>
    public class AxGraphCtl : Control, ISupportInitialize
    {
        private const int Points = 450, Series = 10;
        private static readonly Color[] Colors = { Color.Red, Color.Blue, Color.Green, Color.Magenta, Color.DarkOrange, Color.Teal, Color.Brown, Color.Purple, Color.Black, Color.Gray };
        private readonly List<float>[] data = new List<float>[Series];
        private readonly bool[] enabled = new bool[Series];
        private int cursor;

        public AxGraphCtl()
        {
            for (int i = 0; i < Series; i++)
                data[i] = new List<float>();
            BackColor = Color.White;
            DoubleBuffered = true;
            lMaxY = 100;
        }

        public ContainerControl ContainingControl { get; set; }
        public AxHost.State OcxState { get; set; }
        public int bCursor { get; set; }
        public int lMaxY { get; set; }

        public int CursorPos
        {
            get { return cursor; }
            set { cursor = Math.Max(0, Math.Min(Points, value)); Invalidate(); }
        }

        public void Enable(int n, int on) { enabled[n] = on != 0; Invalidate(); }

        /// <summary>The colour of series n + 1.</summary>
        public Color get_clrGraph(int n) { return Colors[n % Series]; }

        public void AppendData(int n, float y)
        {
            List<float> d = data[n];
            if (d.Count == Points)
                d.RemoveAt(0);
            d.Add(y);
        }

        public void ClearData(int n) { data[n].Clear(); }

        public void ClearAllData()
        {
            foreach (List<float> d in data)
                d.Clear();
        }

        public void Redraw() { Invalidate(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = ClientSize.Width - 1, h = ClientSize.Height - 1;
            using (Pen grid = new Pen(Color.LightGray))
                for (int i = 0; i <= 15; i++)
                    e.Graphics.DrawLine(grid, i * w / 15, 0, i * w / 15, h);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, w, h);
            Func<float, float> y = v => h - Math.Max(0, Math.Min(lMaxY, v)) * h / Math.Max(1, lMaxY);
            for (int s = 1; s < Series; s++)
            {
                if (!enabled[s] || data[s].Count < 2)
                    continue;
                using (Pen pen = new Pen(get_clrGraph(s - 1)))
                    for (int i = 1; i < data[s].Count; i++)
                        e.Graphics.DrawLine(pen, (i - 1) * w / (float)Points, y(data[s][i - 1]), i * w / (float)Points, y(data[s][i]));
            }
            if (bCursor != 0)
                e.Graphics.DrawLine(Pens.Black, cursor * w / Points, 0, cursor * w / Points, h);
        }
    }
}

namespace MSFlexGridLib
{
    public enum ScrollBarsSettings { flexScrollBarNone = 0, flexScrollBarHorizontal = 1, flexScrollBarVertical = 2, flexScrollBarBoth = 3 }
}

namespace AxMSFlexGridLib
{
    /// <summary>
    /// A read-only text grid: row 0 holds the titles, the current cell is Row and Col, and
    /// EnterCell is raised when a click or the code moves it. Column widths and cell positions are
    /// in twips (1440 a inch), as the window that overlays its own edit box expects. The rows
    /// scroll vertically when they do not fit.
    /// </summary>
    public class AxMSFlexGrid : Control, ISupportInitialize
    {
        private readonly List<string[]> cells = new List<string[]>();
        private int[] widths = new int[0];
        private int[] alignments = new int[0];
        private int row = 1, col, top;
        private readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right };

        public AxMSFlexGrid()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            Controls.Add(scroll);
            scroll.ValueChanged += (s, e) => { top = scroll.Value; Invalidate(); };
        }

        public event EventHandler EnterCell;
        public ContainerControl ContainingControl { get; set; }
        public AxHost.State OcxState { get; set; }
        public MSFlexGridLib.ScrollBarsSettings ScrollBars { get; set; }

        private int RowHeight { get { return Font.Height + 4; } }
        private static int Twips(int pixels, float dpi) { return (int)(pixels * 1440 / dpi); }
        private float Dpi { get { using (Graphics g = CreateGraphics()) return g.DpiX; } }

        /// <summary>Columns separated by '|'; a leading '&lt;', '^' or '&gt;' sets a column's alignment.</summary>
        public string FormatString
        {
            set
            {
                string[] titles = value.Split('|');
                widths = new int[titles.Length];
                alignments = new int[titles.Length];
                for (int i = 0; i < titles.Length; i++)
                {
                    // The leading '<', '^' or '>' is only stripped here, and every column's
                    // alignment is reset to 0 (left). In MSFlexGrid, that character sets the
                    // column's alignment. A ';' section for row titles is not split off either, so
                    // it stays in the last column's title.
                    if (titles[i].Length > 0 && "<^>".IndexOf(titles[i][0]) >= 0)
                        titles[i] = titles[i].Substring(1);
                    widths[i] = Twips(TextRenderer.MeasureText(titles[i], Font).Width + 8, 96);
                }
                Rows = Math.Max(Rows, 1);
                for (int r = 1; r < cells.Count; r++)
                {
                    string[] line = cells[r];
                    Array.Resize(ref line, titles.Length);
                    cells[r] = line;
                }
                cells[0] = titles;
            }
        }

        public int Rows
        {
            get { return cells.Count; }
            set
            {
                while (cells.Count < value)
                    cells.Add(new string[widths.Length]);
                if (cells.Count > value)
                    cells.RemoveRange(value, cells.Count - value);
                UpdateScroll();
            }
        }

        public int Row
        {
            get { return row; }
            set { row = value; ScrollTo(row); Invalidate(); EnterCell?.Invoke(this, EventArgs.Empty); }
        }

        public int Col
        {
            get { return col; }
            set { col = value; Invalidate(); EnterCell?.Invoke(this, EventArgs.Empty); }
        }

        public string Text
        {
            get { return get_TextMatrix(row, col); }
            set { set_TextMatrix(row, col, value); }
        }

        public void set_ColWidth(int c, int twips) { widths[c] = twips; Invalidate(); }
        public void set_ColAlignment(int c, short alignment) { alignments[c] = alignment; Invalidate(); }
        public string get_TextMatrix(int r, int c) { return cells[r][c] ?? ""; }
        public void set_TextMatrix(int r, int c, string text) { cells[r][c] = text; Invalidate(); }

        public int CellLeft { get { int x = 0; for (int i = 0; i < col; i++) x += widths[i]; return x; } }
        public int CellTop { get { return Twips((row - top) * RowHeight, Dpi); } }
        public int CellWidth { get { return widths[col]; } }
        public int CellHeight { get { return Twips(RowHeight, Dpi); } }

        public void BeginInit() { }
        public void EndInit() { }

        private void UpdateScroll()
        {
            int visible = Math.Max(1, ClientSize.Height / RowHeight - 1);
            scroll.Maximum = Math.Max(0, cells.Count - 1 - visible + scroll.LargeChange - 1);
            scroll.Visible = cells.Count - 1 > visible;
            Invalidate();
        }

        private void ScrollTo(int r)
        {
            int visible = Math.Max(1, ClientSize.Height / RowHeight - 1);
            if (r - 1 < top)
                top = Math.Max(0, r - 1);
            else if (r - 1 >= top + visible)
                top = r - visible;
            if (scroll.Visible)
                scroll.Value = Math.Min(Math.Max(scroll.Minimum, top), scroll.Maximum);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScroll(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int r = e.Y / RowHeight, x = 0;
            if (r < 1 || r + top >= cells.Count)
                return;
            for (int c = 0; c < widths.Length; c++)
            {
                x += widths[c] * 96 / 1440;
                if (e.X < x)
                {
                    row = r + top;
                    Col = c;
                    return;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = RowHeight;
            for (int r = 0; r < cells.Count; r++)
            {
                int y = r == 0 ? 0 : (r - top) * h;
                if (r > 0 && (r <= top || y > ClientSize.Height))
                    continue;
                int x = 0;
                for (int c = 0; c < widths.Length; c++)
                {
                    int w = widths[c] * 96 / 1440;
                    Rectangle cell = new Rectangle(x, y, w, h);
                    e.Graphics.FillRectangle(r == 0 ? SystemBrushes.Control : (r == row && c == col ? SystemBrushes.Highlight : Brushes.White), cell);
                    e.Graphics.DrawRectangle(Pens.LightGray, cell);
                    // Any value of 6 or more draws right-aligned, so 9 (general) right-aligns text
                    // too. In MSFlexGrid, general aligns text left and numbers right. The vertical
                    // part of the value is ignored here, and every cell is centred vertically.
                    TextFormatFlags align = alignments[c] >= 6 ? TextFormatFlags.Right : alignments[c] >= 3 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                    TextRenderer.DrawText(e.Graphics, cells[r][c] ?? "", Font, cell, Color.Black, align | TextFormatFlags.VerticalCenter);
                    x += w;
                }
            }
        }
    }
}
