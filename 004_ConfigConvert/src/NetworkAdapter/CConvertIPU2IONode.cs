/*
 * Models an I/O unit under an IPU2 adapter. adjustNodeInfo looks up the product module for
 * IPU2Kind, logs message 11 with the kind in hex when none is found, and otherwise applies the
 * module's info to the node. setProperty then names the node from its Possition value, or for
 * positions above 4 writes Hold, IOMduplex and an I/O type flag into the first property tab.
 */
using System;
using CONFIGTOOL;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
	public class CConvertIPU2IONode : Common.CConvertNode
	{
		public uint IPU2Kind { get; set; } = new uint();	
		public ushort InputWordNum { get; set; } = new ushort();	
		public ushort OutputWordNum { get; set; } = new ushort();	
		public byte Hold { get; set; } = new byte();		
		public byte IOMduplex { get; set; } = new byte();		
		public ushort Possition { get; set; } = new ushort();		
		public ushort IOCategory { get; set; } = new ushort();		
		public ushort IOType { get; set; } = new ushort();		
		public ushort IOType0 { get; set; } = new ushort();	
		public ushort IOType1 { get; set; } = new ushort();		

		public CConvertIPU2IONode ()
		{}

		public override bool adjustNodeInfo()
		{
			base.adjustNodeInfo();

			CproductInfoFileReader.SproductModule SproductModule = CproductInfoFileReader.searchProductModule(this.IPU2Kind);

			// A module without a model name counts as not found; e.g. kind 31 logs "0x1F" and the
			// node is rejected with false.
			if (null == SproductModule.szModel) {
				string ErrorKind = string.Format("0x{0:X2}", this.IPU2Kind);
				CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 11, ErrorKind);
				return false;
			}

			this.setProductNodeInfo(SproductModule, this.No);
			
			return true;
		}

		public override bool setProperty()
		{
			bool Result = true;

			base.setProperty();

			switch (Possition) {
				// POWA
				case 1:
					NodeInfo.UserName = Properties.Resources.POWA;
					break;
					
				// POWB
				case 2:
					NodeInfo.UserName = Properties.Resources.POWB;
					break;

				// BIMA
				case 3:
					NodeInfo.UserName = Properties.Resources.BIMA;
					break;

				// BIMB
				case 4:
					NodeInfo.UserName = Properties.Resources.BIMB;
					break;

				// Position 0 keeps the base properties and gets neither a name nor I/O settings.
				case 0:
					break;

				default:
					this.setPropertyIO();
					break;
			}

			return Result;
		}

		protected bool setPropertyIO()
		{			
			int Tab=0;

			int ConfInd = 0;

			if (NodeInfo.Property.aTabList != null && NodeInfo.Property.aTabList[Tab].aConfList != null)
			{
				// Hold
				NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = this.Hold.ToString();
				ConfInd++;

				// IOMduplex
				NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = this.IOMduplex.ToString();
				ConfInd++;

				// I/O Type
				if(NodeInfo.Property.aTabList[Tab].aConfList.Length > ConfInd)
				{
					if((IOType0 & 512) > 0)
					{
						if ((IOType0 & 128) > 0)
						{
							NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = "1";
						}
						else
						{
							NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = "0";
						}
					}
					else if((IOType0 & 256) > 0)
					{
						NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = "1";
					}
					else if((IOType0 & 2048) > 0)
					{
						NodeInfo.Property.aTabList[Tab].aConfList[ConfInd].szData = "0";
					}
				}
			}
			ConfInd++;

			return true;
		}

	}
}
