/*
 * Models a directly attached IPU2 adapter whose settings are stored as properties. Two read-only
 * flags come from the NASyukutaiActInfo bit array, which the constructor seeds with eight cleared
 * bits. After the base class runs, setProperty reconciles the two system-configuration values and
 * writes them into the first two entries of the first property tab.
 */
using CONFIGTOOL;

namespace ConfigConvert.NetworkAdapter
{
	public class CConvertDirectIPU2Node : Common.CConvertNode
	{
		public uint		IPAddress { get; set; } = new uint();													
		public uint		SubnetMask { get; set; } = new uint();													
		public ushort	OperationalStatusNotificationCycle { get; set; } = new ushort();						
		public ushort	LoaderCommandReceivingTCPPortNumber { get; set; } = new ushort();					
		public ushort	LoaderCommandConnectionTimeoutCycle { get; set; } = new ushort();						
		public ushort	IOTransmitDataUpdateCycle { get; set; } = new ushort();									
		public ushort	RasInfoSlowNotificationCycle { get; set; } = new ushort();								
		public System.Collections.BitArray NASyukutaiActInfo { get; set; } = null;		
		/// <summary>
		/// True exactly when bit 1 is set; bit 0 never changes the result, e.g. bits 0 and 1 as
		/// true and false give false.
		/// </summary>
		public bool DegeneracyStartupOperationMode
		{
			get
			{
				bool Result = false;

				bool Act0 = NASyukutaiActInfo.Get(0);
				bool Act1 = NASyukutaiActInfo.Get(1);

				// 0, 1 = false, false = false
				if((false == Act1) && (false == Act0))
				{
					Result = false;
				}
				// 0, 1 = false, true
				else if((false == Act1) && (false != Act0))
				{
					Result = false;
				}
				// 0, 1 = true
				else if(true == Act1)
				{
					Result = true;
				}
				else{
					Result = false;
				}

				return Result;
			}
		}

		public bool	MaskFailureStatusDisplayMode
		{
			get
			{
				return NASyukutaiActInfo.Get(7);
			}
		}
		
		public ushort	BitFlip { get; set; } = new ushort();				
		public ushort	SystemConfiguration { get; set; } = new ushort();	
		public ushort	SystemConfigurationIPU2 { get; set; } = new ushort();	

		public CConvertDirectIPU2Node()
		{
			// One zero byte yields eight false bits, so reading bits 0, 1 and 7 works before any
			// data is assigned.
			byte[] BinaryArray = new byte[1];
			NASyukutaiActInfo = new System.Collections.BitArray(BinaryArray);
		}

		public override bool adjustNodeInfo()
		{
			base.adjustNodeInfo();
			return true;
		}

		public override bool setProperty()
		{
			int Tab = 0;

			int ConfInd = 0;

			base.setProperty();

			// Configuration 1 or 5 forces the IPU2 value to 1, and configuration 0 with an IPU2
			// value of 1 is raised to 1; e.g. (0, 1) becomes (1, 1) and (5, 0) becomes (5, 1).
			if ((1 == this.SystemConfiguration) ||
				(5 == this.SystemConfiguration)) {
					
				SystemConfigurationIPU2 = 1;
				
			} else if ((0 == SystemConfiguration)
				&& (1 == SystemConfigurationIPU2)) {
			
				SystemConfiguration = 1;
			}

			NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = this.SystemConfigurationIPU2.ToString();
			ConfInd++;

			NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = this.SystemConfiguration.ToString();
			ConfInd++;


			return true;
		}
	}
}
