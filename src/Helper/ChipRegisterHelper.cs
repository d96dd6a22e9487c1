/*
 * Turns R/G/B register values into byte payloads and wraps them in request packages for the device
 * link chosen through SelectedEquipmentManager: PackageRequestV4 over LAN, PackageRequestV3 over
 * USB or over the air. Each register is packed as little-endian 16-bit channel values, either 8
 * bytes per register with R repeated at the end or 6 bytes per register. In the test and special
 * frequency modes the target location comes from the chip's SelectIndex. Test mode uses a fixed
 * stride from a base (GetScanAddr), and special mode uses the frequency stored at that index
 * (GetScanAddr2); other modes write to a default tag or address. For connection modes other than
 * these three, the package methods return null or an empty list.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Public.Enums;
using FourthGenProtocolLib;
using ProtocalLibComomon;
using SI.ControllerMode.Equipment;
using System;
using System.Collections.Generic;
using System.Linq;
using ThirdGenProtocolLib;

namespace ChipCommon.Helper
{
    /// <summary>
    /// 自动调试界面的读写组操作的工具类，包含数据包的封装、工具方法
    /// </summary>
    public class ChipRegisterHelper
    {

        /// <summary>
        /// 测试点出厂默认值偏移的缩放比例
        /// </summary>
        private static uint AddrInterval = 64 * 1024;

        /// <summary>
        /// 起始偏移
        /// </summary>
        private static uint StartAddr = 0x37000400;

        /// <summary>
        /// Base for the special-frequency address on the USB/air path, with GetScanAddr2's offset
        /// added to it. The LAN Offset adds 0x800 to the same GetScanAddr2 value, which is this
        /// base minus 0x37000000.
        /// </summary>
        private static uint StartAddr2 = 0x37000800;

        /// <summary>
        /// 经过筛选记录 (同频点，同偏移)
        /// </summary>
        private static Dictionary<int, uint> FrequencyAddressOffsetMapping = new Dictionary<int, uint>
        {
            {24 ,0x00  },{25 ,0x2800  },{30 ,0x5000 },
            {48 ,0x7800  },{50 ,0xA000  },{60 ,0xC800 },
            {72 ,0xF000  },{75 ,0x11800  },{100 ,0x14000 },
            {120 ,0x16800  },{144 ,0x19000  },{240 ,0x1B800 },

        };


        /// <summary>
        /// 四代机扫描板地址
        /// </summary>
        /// <param name="selcetIndex"></param>
        /// <returns></returns>
        private static uint GetScanAddr(int selcetIndex)
        {
            // Each index step moves by AddrInterval (64*1024 = 0x10000), e.g. index 2 gives
            // 0x37000400 + 0x20000 = 0x37020400. The int-times-uint product is computed as a long
            // and then cut back to uint by the cast.
            uint addr = (uint)(StartAddr+ selcetIndex * AddrInterval);
            return addr;
        }

        /// <summary>
        /// 四代机扫描板地址偏移
        /// </summary>
        /// <param name="chipCommon"></param>
        /// <returns></returns>
        private static uint GetScanAddr2(IChipCommon chipCommon)
        {
            #region 直接根据Ｊｓｏｎ频点获取地址
            // Stays 0 when FrequencyDefaults is null or has no entry at SelectIndex, so callers
            // then get only their own base constant.
            uint resultAddr = 0;
            //通过ＪＳＯＮ单寄存器地址分包，和读原始值
            var customItem = chipCommon.FrequencyDefaults;
            // Float copy of the fixed table's frequency keys, so they can be compared directly
            // with FixedValue.
            List<float> listKeys = new List<float>();
            foreach (var item in FrequencyAddressOffsetMapping.Keys)
            {
                listKeys.Add(item);
            }

            // Frequencies missing from the fixed table, sorted ascending. A frequency's position
            // in this list picks its slot after the fixed ones. Duplicate values stay in the list,
            // and FindIndex below returns the first of them.
            var customList = customItem?.Where(item => !listKeys.Contains(item.FixedValue)).OrderBy(t=>t.FixedValue).ToList();

            // Guards the indexer on the next line: with no entries, or with SelectIndex past the
            // end, resultAddr stays 0.
            if (chipCommon.FrequencyDefaults?.Count > chipCommon.SelectIndex)
            {
                var getIndexFrequence = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].FixedValue;
                int index = listKeys.FindIndex(c => c == getIndexFrequence);
                //1.判断是否是硬编码的偏移
                if (index >= 0)
                {
                    // An exact float match was found, so casting to int recovers the dictionary
                    // key, e.g. a frequency of 60 gives 0xC800.
                    resultAddr=  FrequencyAddressOffsetMapping[(int)getIndexFrequence];
                }
                else
                {
                    //如果不是，就从可变频点数量的地址里面取 （sp192多的）
                    int index2 = customList.FindIndex(c => c.FixedValue == getIndexFrequence);
                    if (index2 >= 0)
                    {
                        // Custom slots continue right after the last fixed offset (0x1B800 +
                        // 0x2800 = 0x1E000) with the same 0x2800 stride. The second custom
                        // frequency (index2 = 1) gets 0x1E000 + 0x2800 = 0x20800.
                        resultAddr = (uint)(0x1E000 + index2 * 0x2800);
                    }
                    else
                    {
                        // When there is no match, the result falls back to the first custom slot.
                        resultAddr = 0x1E000;
                    }
                }
            }
         
            return resultAddr;
            #endregion
        }

        /// <summary>
        /// Builds one package of 8-byte-per-register data whose destination depends on the plugin's
        /// VsFreqVersion. Test mode writes at a location derived from SelectIndex, special mode at
        /// one derived from the frequency at SelectIndex, and any other mode at the default tag or
        /// address. Returns null when the connection mode is none of LAN, USB or over the air.
        /// </summary>
        public static IPackage GetSpecialGroupPackage( List<Register> registerList, IChipCommon chipCommon)
        {
            byte[] data = GetSpecialGroupBytes(registerList);
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        //四代的底层协议，从ｊｓｏｎ配置取址
                        if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsTestFreq)
                        {
                            // The Offset is GetScanAddr's address without the 0x37000000 part,
                            // e.g. SelectIndex 1 gives 0x400 + 0x10000 = 0x10400.
                            packageRequest = new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData4PointOfSingle,
                                //偏移值，这个是需要根据不同扫描板取的，最新工具
                                Offset = (int)(0x00000400 + chipCommon.SelectIndex * AddrInterval),
                            };
                        }
                        else if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsSpecialFreq)
                        {
                            // LAN form of the special address: GetScanAddr2's offset plus 0x800,
                            // matching StartAddr2 on the USB path.
                            packageRequest = new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData4PointOfSpecial,
                                //偏移值，这个是需要根据不同扫描板取的，最新工具
                                Offset = (int)(GetScanAddr2(chipCommon) + 0x00000800),
                            };
                        }
                        else //FreVerionEnum.VsSelectSpecialFreq ||　ｉｄｌｅ状态　写默认
                        {
                            // No Offset is assigned here, unlike the test and special branches.
                            packageRequest = new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData8Point,
                            };
                        }
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsTestFreq)
                        {
                            // USB/air addresses the target with one full address instead of a tag
                            // plus offset.
                            packageRequest = new PackageRequestV3()
                            {
                                DataThree = data,
                                //固定不变
                                ScanboardAddr = GetScanAddr(chipCommon.SelectIndex),
                            };
                        }
                        else if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsSpecialFreq)
                        {
                            // A frequency that maps to 0x5000 ends up at 0x37000800 + 0x5000 =
                            // 0x37005800.
                            packageRequest = new PackageRequestV3()
                            {
                                DataThree = data,
                                //固定计算方式不一样
                                ScanboardAddr = GetScanAddr2(chipCommon) + StartAddr2,
                            };
                        }
                        else
                        {
                            // Default destination for modes other than test and special, the same
                            // address the registerList-only overload uses.
                            packageRequest = new PackageRequestV3()
                            {
                                DataThree = data,
                                ScanboardAddr = 0x1B000000,
                            };
                        }
                    }
                    break;
            }

            return packageRequest;
        }

        /// <summary>
        /// 获取同频点写入6个寄存器值时对应的packageRequest
        /// </summary>
        /// <returns></returns>
        public static List<IPackage> GetSpecialGroupPackages(List<Register> registerList, IChipCommon chipCommon)
        {
            // Six bytes per register here, not the 8-byte layout the single-package overload
            // sends.
            byte[] data = GetSpecialGroupBytesOfSixRegister(registerList);
            // The list is filled in this order: the mode-specific write, then the default write,
            // then the entrance command.
            List<IPackage> packageRequests = new List<IPackage>();

          
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        //四代的底层协议，从ｊｓｏｎ配置取址
                        if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsTestFreq)
                        {
                            packageRequests.Add(new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData4PointOfSingle,
                                //偏移值，这个是需要根据不同扫描板取的，最新工具
                                Offset = (int)(0x00000400 + chipCommon.SelectIndex * AddrInterval),
                            });

                            // Test mode also writes the same data to the default 8-point tag, so
                            // both the indexed location and the default receive the values.
                            packageRequests.Add(new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData8Point,
                            });
                        }
                        else if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsSpecialFreq)
                        {
                            packageRequests.Add(new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData4PointOfSpecial,
                                //偏移值，这个是需要根据不同扫描板取的，最新工具
                                Offset = (int)(GetScanAddr2(chipCommon) + 0x00000800),
                            });

                            // Special mode likewise follows its frequency-based write with the
                            // default 8-point write.
                            packageRequests.Add(new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData8Point,
                            });
                        }
                        else //FreVerionEnum.VsSelectSpecialFreq ||　ｉｄｌｅ状态　写默认
                        {
                            // Other modes get only the default write.
                            packageRequests.Add(new PackageRequestV4()
                            {
                                DataFour = data,
                                TagAddr = (uint)ETagOfXpointWriteData.NewTest_WriteData8Point,
                            });
                        }

                        // Closing command appended after every VsFreqVersion branch on LAN, with
                        // payload {0x01, 0x00} and Offset -1 instead of a computed location.
                        packageRequests.Add(new PackageRequestV4()
                        {
                            DataFour = new byte[] { 0X01, 0X00 },
                            TagAddr = (uint)ETagOfXpointWriteData.SetEntrance,
                            Offset = -1,
                        });

                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsTestFreq)
                        {
                            packageRequests.Add(new PackageRequestV3()
                            {
                                DataThree = data,
                                //固定不变
                                ScanboardAddr = GetScanAddr(chipCommon.SelectIndex),
                            });

                            // Default-address copy, the USB/air counterpart of the LAN 8-point
                            // write.
                            packageRequests.Add(new PackageRequestV3()
                            {
                                DataThree = data,
                                ScanboardAddr = 0x1B000000,
                            });
                        }
                        else if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VsSpecialFreq)
                        {
                            packageRequests.Add(new PackageRequestV3()
                            {
                                DataThree = data,
                                //固定计算方式不一样
                                ScanboardAddr = GetScanAddr2(chipCommon) + StartAddr2,
                            });

                            // Same default copy after the frequency-based write in special mode.
                            packageRequests.Add(new PackageRequestV3()
                            {
                                DataThree = data,
                                ScanboardAddr = 0x1B000000,
                            });
                        }
                        else
                        {
                            packageRequests.Add(new PackageRequestV3()
                            {
                                DataThree = data,
                                ScanboardAddr = 0x1B000000
                            });
                        }

                        // USB/air counterpart of the entrance command: a single byte 0x01, with
                        // the tag value itself used as the address.
                        packageRequests.Add(new PackageRequestV3()
                        {
                            DataThree = new byte[] { 0X01 },
                            ScanboardAddr = (uint)ETagOfXpointWriteData.SetEntrance_Light,
                        });
                    }
                    break;
            }
            // Empty when the connection mode matches no case.
            return packageRequests;
        }


        /// <summary>
        /// 设置帧切换命令封装
        /// </summary>
        /// <returns></returns>
        public static IPackage GetFramChage()
        {
            // Stays null for any connection mode not handled below.
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        // A single zero byte with the FrameChange tag and Offset -1. SleepTime
                        // 1200 is carried on the package, as in the USB/air branch.
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = new byte[1],
                            TagAddr = (uint)ETagOfXpointWriteData.FrameChange,
                            Offset = -1,
                            SleepTime = 1200,
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        // The USB/air form uses the light variant of the tag as the scan board
                        // address.
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = new byte[1],
                            ScanboardAddr = (uint)ETagOfXpointWriteData.FrameChange_Light,
                            SleepTime = 1200
                        };
                    }
                    break;
            }
            return packageRequest;
        }



        /// <summary>
        /// 根据寄存器得到将写入的数据字节数组的数据包
        /// </summary>
        public static IPackage GetSpecialGroupPackage(List<Register> registerList)
        {
            // Simplest form: no frequency mode or index is considered. LAN uses tag 0x1C with no
            // Offset set, and USB/air uses the fixed 0x1B000000 address.
            byte[] data = GetSpecialGroupBytes(registerList);
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = data,
                            TagAddr = 0x1C
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = data,
                            ScanboardAddr = 0x1B000000,
                        };
                    }
                    break;
            }

            return packageRequest;
        }



        /// <summary>
        /// Packs only the registers in [start, end) into a buffer sized for the whole list. The
        /// address is used on USB/air, and tag and offset on LAN. For an invalid range the byte
        /// helper returns null, and the package then carries null data.
        /// </summary>
        public static IPackage GetSpecialGroupPackage(List<Register> registerList, int start, int end, uint address, uint tag, int offset)
        {
            byte[] data = GetSpecialGroupBytes(registerList, start, end);
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = data,
                            TagAddr = tag,
                            Offset = offset,
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = data,
                            ScanboardAddr = address,
                        };
                    }
                    break;
            }

            return packageRequest;
        }


        /// <summary>
        /// The caller supplies the full destination: address matters only on USB/air, and tag and
        /// offset only on LAN.
        /// </summary>
        public static IPackage GetSpecialGroupPackage(List<Register> registerList, uint address, uint tag, int offset)
        {
            byte[] data = GetSpecialGroupBytes(registerList);
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = data,
                            TagAddr = tag,
                            Offset = offset,
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = data,
                            ScanboardAddr = address,
                        };
                    }
                    break;
            }

            return packageRequest;
        }


        /// <summary>
        /// Same routing, with a payload built by the caller and passed through unchanged.
        /// </summary>
        public static IPackage GetSpecialGroupPackage(byte[] data, uint address, uint tag, int offset)
        {
            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = data,
                            TagAddr = tag,
                            Offset = offset,
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = data,
                            ScanboardAddr = address,
                        };
                    }
                    break;
            }

            return packageRequest;
        }


        /// <summary>
        /// Packs a single register into an 8-byte buffer. Unlike GetSpecialGroupBytes, bytes 6 and
        /// 7 stay zero instead of repeating R.
        /// </summary>
        public static IPackage GetSpecialGroupPackage(Register reg, uint address, uint tag, int offset)
        {
            byte[] data = new byte[8];
            // Each channel is sent as its low 16 bits, low byte first: R = 0x1234 gives 0x34,
            // 0x12, and any higher bits are dropped.
            data[0] = (byte)(reg.R & 0x000000ff);
            data[1] = (byte)((reg.R & 0x0000ff00) >> 8);
            data[2] = (byte)(reg.G & 0x000000ff);
            data[3] = (byte)((reg.G & 0x0000ff00) >> 8);
            data[4] = (byte)(reg.B & 0x000000ff);
            data[5] = (byte)((reg.B & 0x0000ff00) >> 8);

            IPackage packageRequest = null;
            switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
            {
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverLan:
                    {
                        packageRequest = new PackageRequestV4()
                        {
                            DataFour = data,
                            TagAddr = tag,
                            Offset = offset,
                        };
                    }
                    break;
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverUsb:
                case SI.ControllerMode.EquipmentConnectionMode.EquipmentOverTheAir:
                    {
                        packageRequest = new PackageRequestV3()
                        {
                            DataThree = data,
                            ScanboardAddr = address,
                        };
                    }
                    break;
            }

            return packageRequest;
        }


        /// <summary>
        /// 得到寄存器信息对应的8字节数组
        /// </summary>
        public static byte[] GetSpecialGroupBytes(List<Register> registerList)
        {
            // Register i occupies bytes i*8 through i*8+7, and an empty list yields an empty
            // array.
            byte[] data = new byte[registerList.Count * 8];
            for (int i = 0; i < registerList.Count; i++)
            {
                // Layout per register: R low, R high, G low, G high, B low, B high, then R again
                // in bytes 6 and 7.
                data[i * 8 + 0] = (byte)(registerList[i].R & 0x000000ff);
                data[i * 8 + 1] = (byte)((registerList[i].R & 0x0000ff00) >> 8);

                data[i * 8 + 2] = (byte)(registerList[i].G & 0x000000ff);
                data[i * 8 + 3] = (byte)((registerList[i].G & 0x0000ff00) >> 8);

                data[i * 8 + 4] = (byte)(registerList[i].B & 0x000000ff);
                data[i * 8 + 5] = (byte)((registerList[i].B & 0x0000ff00) >> 8);

                //三色相同
                data[i * 8 + 6] = (byte)(registerList[i].R & 0x000000ff);
                data[i * 8 + 7] = (byte)((registerList[i].R & 0x0000ff00) >> 8);
            }
            return data;
        }

        /// <summary>
        /// 得到寄存器信息对应的6字节数组
        /// </summary>
        public static byte[] GetSpecialGroupBytesOfSixRegister(List<Register> registerList)
        {
            // Same packing without the trailing R copy, so register i starts at i*6; three
            // registers give 18 bytes.
            byte[] data = new byte[registerList.Count * 6];
            for (int i = 0; i < registerList.Count; i++)
            {
                data[i * 6 + 0] = (byte)(registerList[i].R & 0x000000ff);
                data[i * 6 + 1] = (byte)((registerList[i].R & 0x0000ff00) >> 8);

                data[i * 6 + 2] = (byte)(registerList[i].G & 0x000000ff);
                data[i * 6 + 3] = (byte)((registerList[i].G & 0x0000ff00) >> 8);

                data[i * 6 + 4] = (byte)(registerList[i].B & 0x000000ff);
                data[i * 6 + 5] = (byte)((registerList[i].B & 0x0000ff00) >> 8);
            }
            return data;
        }


        /// <summary>
        /// 得到寄存器信息对应的8字节数组, 得到指定范围的寄存器
        /// </summary>
        public static byte[] GetSpecialGroupBytes(List<Register> registerList, int start, int end)
        {
            // Rejects negative bounds, an end beyond Count and reversed ranges by returning null.
            // start == end passes and yields an all-zero array.
            if(start < 0 || end > registerList.Count || start > end || end < 0)
            {
                return null;
            }

            // The buffer covers the whole list, so each register keeps its position i*8 and
            // registers outside [start, end) remain zero. For example, 3 registers with start 1
            // and end 2 give 24 bytes with only bytes 8 to 13 set.
            byte[] data = new byte[registerList.Count * 8];
            // Bytes 6 and 7 of each register are not written here, unlike the full-list overload.
            for (int i = start; i < end; i++)
            {
                data[i * 8 + 0] = (byte)(registerList[i].R & 0x000000ff);
                data[i * 8 + 1] = (byte)((registerList[i].R & 0x0000ff00) >> 8);

                data[i * 8 + 2] = (byte)(registerList[i].G & 0x000000ff);
                data[i * 8 + 3] = (byte)((registerList[i].G & 0x0000ff00) >> 8);

                data[i * 8 + 4] = (byte)(registerList[i].B & 0x000000ff);
                data[i * 8 + 5] = (byte)((registerList[i].B & 0x0000ff00) >> 8);
            }
            return data;

        }
    }
}
