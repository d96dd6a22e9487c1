/*
 * Builds packet lists for an image-quality engine from a receiver card's multi-mode grayscale
 * calibration. GetImageEnginePackage selects the coefficient set for the receiver's current mode
 * and a frequency's FixedValue. It emits R, G, B and magnitude packets, plus colour-gamut packets
 * when that set holds gamut data. GetColorGamutPackageList emits only gamut packets. TSource
 * chooses the form: PackageRequest objects addressed by tag and offset, or PDLayer.Bin.Block
 * objects built by SendPackage.GetBlock with 32-bit addresses. Any other TSource produces an empty
 * list.
 */
using Nova.DMLayer.Common.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Nova.DMLayer.Object;
using ScanBoard = Nova.DMLayer.Object.ScanBoard;
using ChipCommon.Model;

namespace ChipCommon.Factory
{
    /// <summary>
    /// 画质引擎助手
    /// </summary>
    public class ImageEngineHelper
    {


        /// <summary>
        /// 获取画质引擎包数据
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="receiver"></param>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public static List<TSource> GetImageEnginePackage<TSource>(ScanBoard.ReceiverCard receiver, AddFrequencyModel frequency)
        {
            var lstRet = new List<TSource>();

            // Missing input yields null, not an empty list, so callers must handle both.
            if (receiver == null || receiver.MutiModeCalibrationInfo == null
               || receiver.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null || receiver.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Count == 0)
            {
                return null;
            }

            try
            {
                OneMutiModePreciseGrayscaleCoef oneMutiModePreciseGrayscaleCoef = null;
                if (receiver.MutiModeCalibrationInfo == null || receiver.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
                    return null;
                // The mode name comes from receiver.Modes at SelectChipModelIndex. An out-of-range
                // index throws inside the try and the method returns null.
                oneMutiModePreciseGrayscaleCoef = receiver.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList.Find(item => item.ModeName == receiver.Modes[receiver.SelectChipModelIndex]);
                if (oneMutiModePreciseGrayscaleCoef == null || oneMutiModePreciseGrayscaleCoef.PreciseGrayscaleCoefsList == null)
                    return null;
                // Takes the first coefficient set whose FixedValue equals the frequency's. With no
                // match, nothing is sent and the result is null.
                var preciseGrayscaleCoef = oneMutiModePreciseGrayscaleCoef.PreciseGrayscaleCoefsList?.Find(item => item.FixedValue == frequency.FixedValue);
                if (preciseGrayscaleCoef == null)
                    return null;
                var rData = preciseGrayscaleCoef.RGrayCoefData;
                var gData = preciseGrayscaleCoef.GGrayCoefData;
                var bData = preciseGrayscaleCoef.BGrayCoefData;
                var vData = preciseGrayscaleCoef.Magnitude;

                // The type test is exact, so a subclass of PackageRequest falls through to the
                // Block check.
                if (typeof(TSource) == typeof(PackageRequest))
                {

                    // The four requests go in the fixed order R, G, B, then magnitude. Each has a
                    // 50 sleep, and only the magnitude request uses a nonzero offset (474).
                    lstRet.Add((TSource)GetPackage(new PackageRequest()
                    {
                        DataFour = rData,
                        TagAddr = 76u,
                        Offset = 0,
                        SleepTime = 50,
                    }));

                    lstRet.Add((TSource)GetPackage(new PackageRequest()
                    {
                        DataFour = gData,
                        TagAddr = 77u,
                        Offset = 0,
                        SleepTime = 50,
                    }));

                    lstRet.Add((TSource)GetPackage(new PackageRequest()
                    {
                        DataFour = bData,
                        TagAddr = 78u,
                        Offset = 0,
                        SleepTime = 50,
                    }));

                    lstRet.Add((TSource)GetPackage(new PackageRequest()
                    {
                        DataFour = vData,
                        TagAddr = 160u,
                        Offset = 474,
                        SleepTime = 50,
                    }));
                }
                else if (typeof(TSource) == typeof(PDLayer.Bin.Block))
                {
                    // The same four payloads as blocks, each with 50 as the GetBlock delay
                    // argument.
                    lstRet.Add((TSource)GetPackage(SendPackage.GetBlock(rData, 0x21000000u, 50)));
                    lstRet.Add((TSource)GetPackage(SendPackage.GetBlock(gData, 0x22000000u, 50)));
                    lstRet.Add((TSource)GetPackage(SendPackage.GetBlock(bData, 0x23000000u, 50)));
                    lstRet.Add((TSource)GetPackage(SendPackage.GetBlock(vData, 0x020001DAu, 50)));

                }



                // Default 96-byte buffer of 0xFF with byte 1 set to 0x05. Because the sends below
                // sit inside the gamut check, this default on its own is never sent.
                var colorManageData = new byte[96];
                for (int i = 0; i < colorManageData.Length; i++)
                {
                    colorManageData[i] = 255;
                }
                colorManageData[1] = 0x05;
                if (preciseGrayscaleCoef.IsHaveColorGamut && preciseGrayscaleCoef.ColorManageData != null && preciseGrayscaleCoef.ColorManageData.Length > 0)
                {

                    // Data longer than 96 bytes is truncated into the buffer; for example, 120
                    // bytes copies the first 96. Data of 96 bytes or fewer replaces the buffer
                    // outright, so a 64-byte array is sent as 64 bytes.
                    if (preciseGrayscaleCoef.ColorManageData.Length > colorManageData.Length)
                    {
                        Array.Copy(preciseGrayscaleCoef.ColorManageData, 0, colorManageData, 0, colorManageData.Length);
                    }
                    else
                    {
                        colorManageData = preciseGrayscaleCoef.ColorManageData;
                    }

                    // Whichever array ends up in colorManageData gets both leading bytes forced to
                    // 0x05 before it is sent.
                    colorManageData[0] = 0x05;
                    colorManageData[1] = 0x05;


                    if (typeof(TSource) == typeof(PackageRequest))
                    {
                        // Gamut request at tag 55, offset 768, with a 1000 sleep, much longer than
                        // the 50 used for the channel packets.
                        lstRet.Add((TSource)GetPackage(new PackageRequest()
                        {
                            TagAddr = 55u,
                            DataFour = colorManageData,
                            Offset = 768,
                            SleepTime = 1000
                        }));
                    }
                    else if (typeof(TSource) == typeof(PDLayer.Bin.Block))
                    {

                        // The gamut data block goes first, then a one-byte 0x0D block at a
                        // separate address, each with 500 as the delay argument.
                        lstRet.Add((TSource)GetPackage(Nova.DMLayer.Common.Data.SendPackage.GetBlock(colorManageData, 0x12000000u, 500))); //色域	
                        lstRet.Add((TSource)GetPackage(Nova.DMLayer.Common.Data.SendPackage.GetBlock(new byte[] { 0x0D }, 0x01000011u, 500))); //执行色域设置命令2	
                    }


                }
                // Reached even when TSource matched neither branch, giving an empty list rather
                // than null.
                return lstRet;
            }
            catch (Exception ex)
            {

                // Exceptions go only to debug output and give null, with nothing logged elsewhere.
                Debug.WriteLine("获取画质引擎数据异常：" + ex.Message);
                return null;
            }

           
        }

        /// <summary>
        /// 获取色域数据包
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="grayscaleCoefsList"></param>
        /// <returns></returns>
        public static List<TSource> GetColorGamutPackageList<TSource>(List<PreciseGrayscaleCoef> grayscaleCoefsList)
        {
            var lstRet = new List<TSource>();

            // The default here is 256 bytes, unlike the 96 in GetImageEnginePackage: all 0xFF,
            // with byte 1 set to 0x05.
            var colorManageData = new byte[256];
            for (int i = 0; i < colorManageData.Length; i++)
            {
                colorManageData[i] = 255;
            }
            colorManageData[1] = 0x05;
            // A null or empty list leaves the default buffer, which is still sent below.
            if (grayscaleCoefsList != null && grayscaleCoefsList.Count > 0)
            {
                foreach (var item in grayscaleCoefsList)
                {
                    if (item.IsHaveColorGamut && item.ColorManageData != null && item.ColorManageData.Length > 0)
                    {

                        // The first entry with gamut data is used as is, with no resizing to 256,
                        // and the break ignores any later entries.
                        colorManageData = item.ColorManageData;

                        colorManageData[0] = 0x05;
                        colorManageData[1] = 0x05;
                        break;
                    }
                }
            }

            // One request for PackageRequest and two blocks for Block are always produced, whether
            // or not gamut data was found.
            if (typeof(TSource) == typeof(PackageRequest))
            {
                // No sleep here; it sets Timeout 2000 and AfterTimeout 100 instead.
                lstRet.Add((TSource)GetPackage(new PackageRequest()
                {
                    TagAddr = 55u,
                    DataFour = colorManageData,
                    Offset = 768,
                    SleepTime = 0,
                    Timeout = 2000,
                    AfterTimeout = 100
                }));
            }
            else if (typeof(TSource) == typeof(PDLayer.Bin.Block))
            {

                lstRet.Add((TSource)GetPackage(Nova.DMLayer.Common.Data.SendPackage.GetBlock(colorManageData, 0x12000000u, 0))); //色域	
                // The command block is given the same 2000 and 100 values that the PackageRequest
                // form sets as Timeout and AfterTimeout.
                lstRet.Add((TSource)GetPackage(Nova.DMLayer.Common.Data.SendPackage.GetBlock(new byte[] { 0x0D }, 0x01000011u, 0, 2000, 100))); //执行色域设置命令2	
            }



            return lstRet;
        }





        /// <summary>
        /// 获取画质引擎包数据
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="packageRequest"></param>
        /// <returns></returns>
        public static object GetPackage<TSource>(TSource packageRequest)
        {
            // Identity function that only boxes its argument to object, so each caller casts the
            // result back to TSource.
            return packageRequest;
        }

    }
}
