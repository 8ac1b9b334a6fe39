/*
 * Reports the display class as XGA or SVGA by asking Win32 EnumDisplaySettings for the display
 * modes of the current display device. DisplayType calls it through the DEVMODE struct, which
 * mirrors the native layout so the call can fill it in. Start does nothing.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Normevex.Core.Interfaces;

namespace Normevex.Client.Client
{
    public class ComputerOnModuleService : IClientService
    {
        private const int ENUM_CURRENT_SETTINGS = -1;
        private const int ENUM_REGISTRY_SETTINGS = -2;

        public enum DisplayTypes
        {
            XGA,SVGA
        }

        public void Start()
        {
        }

        /// <summary>
        /// Each read enumerates the modes again. It is virtual, so a subclass can override it.
        /// </summary>
        public virtual DisplayTypes DisplayType
        {
            get
            {
                // dmSize must hold the marshalled size of this struct so the native call knows
                // which layout it is filling.
                var deviceMode = new DEVMODE { dmSize = (short)Marshal.SizeOf(typeof(DEVMODE)) };
                int i = 0;
                bool XGA = false; 

                // A null device name means the current display device. Indexes run from 0 until
                // the call returns false, which ends the list. For mode widths 640, 800 and 1024,
                // the loop stops at index 2.
                for (; EnumDisplaySettings(null,i,ref deviceMode);i++)
                {
                     if(deviceMode.dmPelsWidth == 1024)
                     {
                         XGA = true;
                         break;
                     }
                }

                // Any supported mode with a width of 1024, not only the active one, gives XGA. No
                // such mode, or no modes at all, gives SVGA.
                if(XGA)
                    return DisplayTypes.XGA;

                return DisplayTypes.SVGA;
            }
        }

        /// <summary>
        /// modeNum is a zero-based mode index. In Win32 the negative values in the constants above
        /// ask for the current or the registry settings instead.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

        /// <summary>
        /// Fields are marshalled in declaration order, so their order, types and fixed 32-character
        /// string lengths must stay aligned with the native DEVMODE.
        /// </summary>
        public struct DEVMODE
        {
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)] public string dmDeviceName;

            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)] public string dmFormName;

            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }
    }
}
