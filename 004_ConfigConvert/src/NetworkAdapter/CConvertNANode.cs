/*
 * Network-adapter node that holds adapter settings set by its callers. In setProperty, after the
 * base class has copied the I/O groups, it writes those settings as text into fixed positions of
 * the NodeInfo property tabs. The layout depends on RepresentativeModelCode: ConverterS fills ten
 * entries of tab 0 and two of tab 1, and every other code fills three entries of tab 0 and one of
 * tab 1. NASyukutaiActInfo supplies two derived flags, and SystemConfiguration and
 * SystemConfigurationIPU2 are adjusted in place while they are written.
 */
using System.Collections;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
    public class CConvertNANode:CConvertNode
    {
        public uint IPAddress { get; set; }
        public uint SubnetMask { get; set; }
        public ushort OperationalStatusNotificationCycle { get; set; }
        public ushort LoaderCommandReceivingTCPPortNumber { get; set; }
        public ushort LoaderCommandConnectionTimeoutCycle { get; set; }
        public ushort IOTransmitDataUpdateCycle { get; set; }
        public ushort RasInfoSlowNotificationCycle { get; set; }
        /// <summary>
        /// Must hold at least eight bits, because the flags below read indexes 0, 1 and 7.
        /// </summary>
        public BitArray NASyukutaiActInfo { get; set; }

        /// <summary>
        /// The result always equals bit 1 alone: with bit 1 clear it is false whether bit 0 is set
        /// or not, and with bit 1 set it is true.
        /// </summary>
        public bool DegeneracyStartupOperationMode
        {
            get
            {
                bool bRslt = false;
                bool bE0 = NASyukutaiActInfo.Get(0);
                bool bE1 = NASyukutaiActInfo.Get(1);
                if(bE1 == false && bE0 == false)
                {
                    bRslt = false;
                }
                else if(bE1 == false && bE0 != false)
                {
                    bRslt = false;
                }
                else if(bE1 == true)
                {
                    bRslt=true;
                }
                else
                {
                    bRslt = false;
                }

                return bRslt;
            }
        }
        public bool MaskFailureStatusDisplayMode
        {
            get
            {
                return NASyukutaiActInfo.Get(7);

            }
        }

        public ushort BitFlip { get; set; }
        public ushort SystemConfiguration { get; set; }
        public ushort SystemConfigurationIPU2 { get; set; }

        /// <summary>
        /// Starts with eight cleared bits, so both derived flags read false until NASyukutaiActInfo
        /// is replaced.
        /// </summary>
        public CConvertNANode():base()
        {
            byte[] copydata = new byte[1];
            this.NASyukutaiActInfo = new BitArray(copydata);
        }

        public override bool adjustNodeInfo()
        {
            base.adjustNodeInfo();
            //変換処理はなし
            return true;
        }

        /// <summary>
        /// The property tabs and their entry lists must already be long enough for the indexes
        /// written here. Entries are filled strictly in order, so reordering the statements would
        /// shift every later value onto another setting.
        /// </summary>
        public override bool setProperty()
        {
            int tabIdx = 0;
            int dataIdx = 0;

            base.setProperty();
            if((CConvertNADefine.TYPE)RepresentativeModelCode == CConvertNADefine.TYPE.ConverterS)
            {
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = CConvertFunc.makeIPAddressStr(IPAddress);
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = CConvertFunc.makeIPAddressStr(this.SubnetMask);
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.OperationalStatusNotificationCycle.ToString();
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.LoaderCommandReceivingTCPPortNumber.ToString();
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.LoaderCommandConnectionTimeoutCycle.ToString();
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.IOTransmitDataUpdateCycle.ToString();
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.RasInfoSlowNotificationCycle.ToString();
                dataIdx++;

                //縮退起動運転モード
                if (this.DegeneracyStartupOperationMode)
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "1";
                }
                else
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "0";
                }
                dataIdx++;
                if (this.MaskFailureStatusDisplayMode)
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "1";
                }
                else
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "0";
                }
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.BitFlip.ToString();
                dataIdx++;
                // At this point tab 0 holds the IP address, subnet mask, the five cycle and port
                // values, the two flags and BitFlip in entries 0–9.
                tabIdx++;//#1

                dataIdx = 0;
                // Keeps the pair consistent before writing. A SystemConfiguration of 1 or 5 forces
                // SystemConfigurationIPU2 to 1, and a SystemConfiguration of 0 with IPU2 already 1
                // becomes 1. For example, (5,0) is written as IPU2 "1" and SystemConfiguration
                // "5", and (0,1) as "1","1". Both properties keep the new values afterwards.
                if (SystemConfiguration == 1 || SystemConfiguration == 5)
                {
                    this.SystemConfigurationIPU2 = 1;
                }
                else if (SystemConfiguration == 0 && SystemConfigurationIPU2 == 1)
                {
                    this.SystemConfiguration = 1;
                }

                // CConvertRemoteIOMasterNode.setPropertyDirectIPU2 reads SystemConfigurationIPU2
                // from its grandparent, so it sees the adjusted value only if this node's
                // setProperty ran first.
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.SystemConfigurationIPU2.ToString();
                dataIdx++;
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.SystemConfiguration.ToString();
                dataIdx++;
            }
            else
            {
                // For other models, tab 0 holds only the IP address and the two flags.
                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = CConvertFunc.makeIPAddressStr(IPAddress);
                dataIdx++;

                //縮退起動運転モード
                if (this.DegeneracyStartupOperationMode)
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "1";
                }
                else
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "0";
                }
                dataIdx++;
                if (this.MaskFailureStatusDisplayMode)
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "1";
                }
                else
                {
                    NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = "0";
                }
                dataIdx++;
                tabIdx++;//#1-2

                dataIdx = 0;
                // Only the IPU2 side is adjusted here, and SystemConfiguration itself is not
                // written.
                if (SystemConfiguration == 1 || SystemConfiguration == 5)
                {
                    this.SystemConfigurationIPU2 = 1;
                }

                NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.SystemConfigurationIPU2.ToString();
                dataIdx++;
            }

            return true;
        }
    }
}
