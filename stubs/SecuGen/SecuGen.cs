// STAND-IN for the fingerprint reader's SDK (SecuGen.FDxSDKPro.Windows), a device these machines
// lack; not the vendor's code. The "finger" on the reader is an image file named by the
// FINGER_IMAGE environment variable or the FingerImage app setting: with none set there is no
// device. GetImage reads that file as a grey-scale picture; a template is the SHA-256 of the picture,
// so templates made from the same image match and those from another image don't.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;

namespace SecuGen.FDxSDKPro.Windows
{
    public enum SGFPMDeviceName { DEV_AUTO = 0xFF }
    public enum SGFPMPortAddr { USB_AUTO_DETECT = 0xFF }
    public enum SGFPMSecurityLevel { BELOW_NORMAL = 4 }
    public enum SGFPMError { ERROR_NONE = 0, ERROR_NO_DEVICE = 1, ERROR_NO_FINGER = 2 }

    public class SGFPMDeviceList
    {
        public SGFPMDeviceName DevName;
        public int DevID;
    }

    public class SGFPMDeviceInfoParam
    {
        public int ImageWidth;
        public int ImageHeight;
    }

    public class SGFingerPrintManager
    {
        const int Width = 260, Height = 300;

        static string ImageFile =>
            Environment.GetEnvironmentVariable("FINGER_IMAGE") ?? ConfigurationManager.AppSettings["FingerImage"];

        public int NumberOfDevice { get; private set; }

        public int Init(SGFPMDeviceName name) => NumberOfDevice > 0 ? 0 : (int)SGFPMError.ERROR_NO_DEVICE;
        public int OpenDevice(int deviceId) => NumberOfDevice > 0 ? 0 : (int)SGFPMError.ERROR_NO_DEVICE;

        public int EnumerateDevice()
        {
            NumberOfDevice = string.IsNullOrEmpty(ImageFile) ? 0 : 1;
            return 0;
        }

        public int GetEnumDeviceInfo(int index, SGFPMDeviceList device)
        {
            device.DevName = SGFPMDeviceName.DEV_AUTO;
            device.DevID = index;
            return 0;
        }

        public int GetDeviceInfo(SGFPMDeviceInfoParam info)
        {
            info.ImageWidth = Width;
            info.ImageHeight = Height;
            return 0;
        }

        /// <summary>Fills the buffer with the finger image, one grey byte a pixel, scaled to the buffer's size.</summary>
        public int GetImage(byte[] buffer)
        {
            if (!File.Exists(ImageFile)) return (int)SGFPMError.ERROR_NO_FINGER;
            int width = Width, height = buffer.Length / Width;
            using (var source = new Bitmap(ImageFile))
            using (var scaled = new Bitmap(source, new Size(width, Math.Max(height, 1))))
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        var c = scaled.GetPixel(x, y);
                        buffer[y * width + x] = (byte)((c.R + c.G + c.B) / 3);
                    }
            }
            return 0;
        }

        public int GetImageQuality(int width, int height, byte[] buffer, ref int quality)
        {
            quality = buffer.Length == 0 ? 0 : 100;
            return 0;
        }

        public int CreateTemplate(object finger, byte[] image, byte[] template)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(image);
                Array.Clear(template, 0, template.Length);
                Array.Copy(hash, template, Math.Min(hash.Length, template.Length));
            }
            return 0;
        }

        public int MatchTemplate(byte[] template1, byte[] template2, SGFPMSecurityLevel level, ref bool matched)
        {
            matched = template1 != null && template2 != null && template1.Length >= 32 && template2.Length >= 32;
            for (int i = 0; matched && i < 32; i++)
                matched = template1[i] == template2[i];
            return 0;
        }
    }
}
