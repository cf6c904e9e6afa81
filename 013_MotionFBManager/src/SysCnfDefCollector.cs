/*
 * Reads the system configuration at configPath and feeds matching modules to the generator in two
 * passes. The first pass offers each top-level configuration item. The second offers each item on
 * every resource's ES buses. For these bus items it builds a dotted location from the owning CPU's
 * link number, the bus number, the last node seen before the item (only when RasNo bits 0x300 are
 * set) and the item's own link number.
 */
using System;
using SysconfigInfo;

namespace MotionFBManager
{
	class SysCnfDefCollector
	{
		internal void Collect(
			string configPath,
			IDataGeneratorFromSysCnfDef generator
		)
		{
			SyscnfInfoAccessor syslib = new SyscnfInfoAccessor( );
			SyscnfInfo syscnfInfo = syslib.getSyscnfInfo( configPath );

			//	ユニット用
			foreach( SysconfigAccessor .SysconfigItem item in syscnfInfo.Conf.Sysconfig .Items )
			{
				if( generator.IsTargetModuleSxBus( item ) )
				{
					generator.GenerateFromSxBus( item ,0 );
				}
			}

			//	ドライブ
			UInt16 realNode;
			string configLocation;
			int modeDriveUnit;//	OPUnit=0/DriveUnit=1
			foreach( SyscnfInfo.Resource resource in syscnfInfo .Conf.Resources )
			{
				foreach( SyscnfInfo.ESBus esBus in resource.ESBuses )
				{
					// realNode resets for each bus, so a node number from one bus never carries
					// into the next.
					realNode = 0;
					foreach( SyscnfESAccessor.SyscnfESItem item in esBus.SyscnfES.Items )
					{
						if( generator.IsTargetModuleESxBus( item ) )
						{
							configLocation = string.Empty;
							modeDriveUnit = 0;
							//	ここはCPUに所属しているかで作成する値が変わる
							//	VDパスの作成
							foreach( SysconfigAccessor .SysconfigItem cpuItem in syscnfInfo.Conf.Sysconfig.Items )
							{
								if( cpuItem.IsCpuModule() )
								{
									// Module names may hold NUL padding, which is stripped before
									// comparing. If no CPU matches, the location starts empty,
									// giving for example ".2.4". If several match, the last one
									// wins.
									if( cpuItem.ModuleName.Replace( "\0" ,"" ) == resource .ResourceName )
									{
										UInt16 linkNo = cpuItem.LinkNo;
										configLocation = linkNo.ToString();
									}
								}
							}
							//	NxBus
							if( (item.RasNo & 0x300) != 0x000 )
							{
								//	Next Node があるよん
								configLocation += ".";
								configLocation += esBus.ESBusNo .ToString();
								configLocation += ".";
								configLocation += realNode .ToString();
								configLocation += ".";
								configLocation += item.LinkNo .ToString();
								modeDriveUnit = 0;
							}
							//	Standard
							else
							{
								// The node is left out here, so the same numbers give "1.2.4" with
								// mode 1.
								configLocation += ".";
								configLocation += esBus.ESBusNo .ToString();
								configLocation += ".";
								configLocation += item.LinkNo.ToString();
								modeDriveUnit = 1;
							}
							generator.GenerateFromESxBus( resource , esBus , item , configLocation , realNode , modeDriveUnit );
						}
						else if( (item.RasNo & 0x300) != 0x000 && item.NodeKind == 1 )
						{
								// The node must come before its items in the list. Items before
								// any node get node 0.
								realNode = item.LinkNo;
						}
					}
				}
			}
		}
	}
}
