/*
 * Builds a tree node for one module, choosing its text, colours, icon and a focus priority from
 * the module's own flags and from the failure status at the given list index. All the work happens
 * in the constructor. It first works out an icon offset and the colours, then maps the module's
 * icon name to a base image slot and adds the offset. FocusPriority is the only state exposed
 * afterwards.
 */
using System.Windows.Forms;
using SxRas;

namespace SxConfig
{
    public class ConfigTreeNode : TreeNode
    {
        #region メンバ変数
        SxRas.ModuleInf m_ModInf;
        /// <summary>
        /// 0 when nothing applies, 2 for a configuration error, 1 when the status is marked as a
        /// focus; set only by the constructor.
        /// </summary>
        int m_iFocusPriority;
        #endregion
        /// <summary>
        /// iFailureListIndex selects the status GetFailure returns; a null result goes to the
        /// branch that uses only the module's heavy and light flags.
        /// </summary>
        public ConfigTreeNode(ModuleInf ModInf, int iFailureListIndex)
        {
            m_ModInf = ModInf;
            m_iFocusPriority = 0;
            int iFailureIconOffset = 0;
            // The root node skips the failure lookup and all colouring, and below gets image 0
            // with no offset.
            if (ModInf.NodeIcon == "ROOT")
            {
                //rootはカスタマイズ対象外
                Text = ModInf.NodeText;
            }
            else
            {
                Text = ModInf.NodeText;

                // An ignored, non-aggregate module starts at offset 4; any failure added later
                // pushes it past 4 and is clamped back, e.g. 4 + 1 + 2 = 7 becomes 4.
                if (ModInf.ExistenceDefinition == ModuleInf.Existence.Ignore && ModInf.Aggregate == false)
                {
                    iFailureIconOffset = 4;
                }
                //障害がある
                ModuleFailureStatus failureStatus = m_ModInf.GetFailure(iFailureListIndex);
                if (failureStatus != null)
                {
                    // Red marks a configuration error on a module that does not exist, blue one
                    // that does; both get the grey background and priority 2.
                    if (failureStatus.ConfigError == true)
                    {
                        //設定誤りのノードは文字色及び背景色を変える
                        if (ModInf.Exist == false)
                        {
                            ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            ForeColor = System.Drawing.Color.Blue;
                        }
                        BackColor = System.Drawing.Color.LightGray;
                        m_iFocusPriority = 2;
                    }
                    //重度障害がある
                    if (ModInf.HeavyFailure == true)
                    {
                        iFailureIconOffset += 1;
                    }
                    //中度障害がある
                    if (ModInf.LightFailure == true && failureStatus.ConfigError == false)
                    {
                        // With a configuration error the light failure is not counted, so a module
                        // with a config error and both failures shows offset 1, not 3.
                        iFailureIconOffset += 2;
                    }
                    //関心がある
                    if (failureStatus.Focus == true)
                    {
                        // Focus is checked after the configuration error, so it overwrites those
                        // colours and sets the priority from 2 to 1 when both apply.
                        ForeColor = System.Drawing.Color.Black;
                        BackColor = System.Drawing.Color.Yellow;
                        m_iFocusPriority = 1;
                    }
                }
                else
                {
                    //重度障害がある
                    if (ModInf.HeavyFailure == true)
                    {
                        iFailureIconOffset += 1;
                    }
                    //中度障害がある
                    if (ModInf.LightFailure == true)
                    {
                        // With no status entry the light failure always counts, so heavy plus
                        // light gives offset 3.
                        iFailureIconOffset += 2;
                    }
                }
            }

            // Each module type owns a block of five image slots starting at its base index, and
            // the offset picks one: 0 normal, 1 heavy failure, 2 light failure, 3 both. Dormant
            // uses 4, whatever the failure, so the offset stays inside the block.
            if (iFailureIconOffset > 4)
            {
                iFailureIconOffset = 4;
            }
            // Each base index is 1 + 5 × the type's position in this list, from COM at 1 up to
            // BOARD_OP at 61; the selected image always matches the normal one.
            switch (ModInf.NodeIcon)
            {
            case "ROOT":
              ImageIndex = 0;
              SelectedImageIndex = 0;
              break;
            case "COM":
              ImageIndex = 1 + iFailureIconOffset;
              SelectedImageIndex = 1 + iFailureIconOffset;
              break;
            case "CPU":
              ImageIndex = 6 + iFailureIconOffset;
              SelectedImageIndex = 6 + iFailureIconOffset;
              break;
            case "FUNCTION":
              ImageIndex = 11 + iFailureIconOffset;
              SelectedImageIndex = 11 + iFailureIconOffset;
              break;
            case "HIKARI":
              ImageIndex = 16 + iFailureIconOffset;
              SelectedImageIndex = 16 + iFailureIconOffset;
              break;
            case "IOTRM":
              ImageIndex = 21 + iFailureIconOffset;
              SelectedImageIndex = 21 + iFailureIconOffset;
              break;
            case "PIO":
              ImageIndex = 26 + iFailureIconOffset;
              SelectedImageIndex = 26 + iFailureIconOffset;
              break;
            case "POS":
              ImageIndex = 31 + iFailureIconOffset;
              SelectedImageIndex = 31 + iFailureIconOffset;
              break;
            case "RMMST":
              ImageIndex = 36 + iFailureIconOffset;
              SelectedImageIndex = 36 + iFailureIconOffset;
              break;
            case "RMSLV":
              ImageIndex = 41 + iFailureIconOffset;
              SelectedImageIndex = 41 + iFailureIconOffset;
              break;

            case "SXUNIT":
              ImageIndex = 46 + iFailureIconOffset;
              SelectedImageIndex = 46 + iFailureIconOffset;
              break;
            case "BOARD_CPU":
              ImageIndex = 51 + iFailureIconOffset;
              SelectedImageIndex = 51 + iFailureIconOffset;
              break;
            case "BOARD_EX":
              ImageIndex = 56 + iFailureIconOffset;
              SelectedImageIndex = 56 + iFailureIconOffset;
              break;
            case "BOARD_OP":
              ImageIndex = 61 + iFailureIconOffset;
              SelectedImageIndex = 61 + iFailureIconOffset;
              break;
            case "BOARD_OPBUS":
              // BOARD_OPBUS takes slot 66 alone and ignores the offset, so its icon never shows a
              // failure or the ignored state.
              ImageIndex = 66;
              SelectedImageIndex = 66;
              break;
            // An unknown icon name leaves both image indexes as TreeNode already had them.
            default:
              break;
            }
            return;
        }
        /// <summary>
        /// Read-only view of the priority chosen in the constructor; nothing changes it afterwards.
        /// </summary>
        public int FocusPriority
        {
            get { return m_iFocusPriority; }
        }
    }
}
