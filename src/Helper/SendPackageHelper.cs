/*
 * Builds a PackageRequestV3 in one call, using the tag as the scan board address, with sleep,
 * timeout, after-timeout and scan board index all defaulting to 0.
 */
using ThirdGenProtocolLib;

namespace ChipCommon.Helper
{
    /// <summary>
    /// 协议封包帮助器
    /// </summary>
    public class SendPackageHelper
    {
        public static PackageRequestV3 GetPackageThird(byte[] data, uint tag, int sleepTime = 0, int timeout = 0, int afterTimeOut = 0, int scanboardindex = 0)
        {
            return new PackageRequestV3()
            {
                DataThree = data,
                ScanboardAddr = tag,
                Timeout = timeout,
                SleepTime = sleepTime,
                ScanBoardIndex = scanboardindex,
                AfterTimeout = afterTimeOut,
            };
        }
    }
}
