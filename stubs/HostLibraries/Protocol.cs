// Stand-in for the host's protocol libraries (ProtocalLibComomon, FourthGenProtocolLib,
// ThirdGenProtocolLib, Nova.DMLayer.Common.Data and PDLayer.Bin): the packets that ChipCommon
// fills for the controller; sending them is the host's work.

namespace ProtocalLibComomon
{
    /// <summary>
    /// 协议包
    /// </summary>
    public interface IPackage
    {
    }
}

namespace FourthGenProtocolLib
{
    /// <summary>
    /// 四代协议包（网口）
    /// </summary>
    public class PackageRequestV4 : ProtocalLibComomon.IPackage
    {
        public byte[] DataFour { get; set; }

        public uint TagAddr { get; set; }

        public int Offset { get; set; }

        public int SleepTime { get; set; }
    }

    /// <summary>
    /// 写入测试点数据的标签
    /// </summary>
    public enum ETagOfXpointWriteData
    {
        NewTest_WriteData4PointOfSingle,
        NewTest_WriteData4PointOfSpecial,
        NewTest_WriteData8Point,
        SetEntrance,
        SetEntrance_Light,
        FrameChange,
        FrameChange_Light
    }
}

namespace ThirdGenProtocolLib
{
    /// <summary>
    /// 三代协议包（USB）
    /// </summary>
    public class PackageRequestV3 : ProtocalLibComomon.IPackage
    {
        public byte[] DataThree { get; set; }

        public uint ScanboardAddr { get; set; }

        public int SleepTime { get; set; }

        public int Timeout { get; set; }

        public int AfterTimeout { get; set; }

        public int ScanBoardIndex { get; set; }
    }
}

namespace Nova.DMLayer.Common.Data
{
    /// <summary>
    /// 画质引擎协议包
    /// </summary>
    public class PackageRequest
    {
        public byte[] DataFour { get; set; }

        public uint TagAddr { get; set; }

        public int Offset { get; set; }

        public int SleepTime { get; set; }

        public int Timeout { get; set; }

        public int AfterTimeout { get; set; }
    }

    /// <summary>
    /// 数据块封装
    /// </summary>
    public class SendPackage
    {
        public static global::PDLayer.Bin.Block GetBlock(byte[] data, uint address, int sleepTime, int timeout = 0, int afterTimeout = 0)
        {
            return new global::PDLayer.Bin.Block
            {
                Data = data,
                Address = address,
                SleepTime = sleepTime,
                Timeout = timeout,
                AfterTimeout = afterTimeout
            };
        }
    }
}

namespace PDLayer.Bin
{
    /// <summary>
    /// 按地址写入的数据块
    /// </summary>
    public class Block
    {
        public byte[] Data { get; set; }

        public uint Address { get; set; }

        public int SleepTime { get; set; }

        public int Timeout { get; set; }

        public int AfterTimeout { get; set; }
    }
}

namespace SI.ControllerMode
{
    /// <summary>
    /// 控制器连接方式
    /// </summary>
    public enum EquipmentConnectionMode
    {
        EquipmentOverLan,
        EquipmentOverUsb,
        EquipmentOverTheAir
    }
}

namespace SI.ControllerMode.Equipment
{
    /// <summary>
    /// 当前选中的控制器，由宿主在选择控制器时设置
    /// </summary>
    public class SelectedEquipmentManager
    {
        public static SelectedEquipmentManager Instance { get; } = new SelectedEquipmentManager();

        public EquipmentConnectionMode SelectedEquipmentConnectionMode { get; set; }
    }
}
