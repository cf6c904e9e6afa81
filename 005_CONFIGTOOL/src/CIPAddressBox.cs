/*
 * Hosts the Windows IP address control inside a TextBox. CreateParams swaps in the SysIPAddress32
 * window class, the constructor sets a minimum size and font, and IsInputKey keeps the arrow keys
 * inside the control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CONFIGTOOL
{
    public class IPAddressBox : TextBox
    {
        protected override CreateParams CreateParams
        {
            get 
            {
                   CreateParams prm = base.CreateParams;
                   prm.ClassName = "SysIPAddress32";
                   return prm;
            }
        }
        public IPAddressBox()
        {
            this.MinimumSize = new Size(122, 18);
            this.Font = new Font("MS UI Gothic", 9.0f);
        }


        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming Left and Right as input keys sends them to the native control so it can
            // move between octets, instead of the form using them for focus navigation.
            if (keyData == Keys.Right || keyData == Keys.Left)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

    }

    internal class CIPAddressBox
    {
        public CIPAddressBox()
        {
        }
    }

}
