/*
 * Wraps a WinForms Label and ToolTip so that text too wide for the label is cut and ended with an
 * ellipsis, and the full text goes into the tooltip. Attach must be called before Text or
 * ForeColor, since both work through the stored label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZentaVo {
  // ラベルに収まらない文字列を省略表示し、全文をツールチップで表示するクラス
  public class ExtLabel {
    private string m_strFullText;
    private Label m_Label;
    private ToolTip m_ToolTip;
    public ExtLabel() {
      m_strFullText = "";
    }
    public void Attach(Label lbl, ToolTip ttip) {
      m_Label = lbl;
      m_ToolTip = ttip;
    }
    public string Text {
      get {
        return m_strFullText;
      }
      set {
        m_strFullText = value;
        Graphics g = m_Label.CreateGraphics();
        Size sizeText = g.MeasureString(m_strFullText, m_Label.Font).ToSize();
        if (sizeText.Width > m_Label.Width) {
          // Width left for characters once the ellipsis is reserved; for example, a 100-pixel
          // label and a 20-pixel ellipsis leave 80.
          int iLimit = m_Label.Width - g.MeasureString("・・・", m_Label.Font).ToSize().Width;
          int iWidth = sizeText.Width;
          int iLen = m_strFullText.Length;
          string strShort = "";
          // Drops one character from the end on each pass, starting with the full string, until
          // the prefix fits within iLimit; the iLen >= 0 check ends the loop after the empty
          // prefix has been tried.
          while (iLimit < iWidth && iLen >= 0) {
            strShort = m_strFullText.Substring(0, iLen);
            iWidth = g.MeasureString(strShort, m_Label.Font).ToSize().Width;
            iLen--;
          }
          m_Label.Text = strShort + "・・・";
          m_ToolTip.SetToolTip(m_Label, m_strFullText);
          return;
        }
        m_ToolTip.SetToolTip(m_Label, "");
        m_Label.Text = m_strFullText;
      }
    }
    public Color ForeColor {
      get {
        return m_Label.ForeColor;
      }
      set {
        m_Label.ForeColor = value;
      }
    }
  }
}
