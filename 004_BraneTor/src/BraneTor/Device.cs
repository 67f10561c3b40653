/*
 * Pairs a device serial number with its DeviceState in two public fields, both set by the
 * constructor and freely replaceable afterward.
 */
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using GarviLin;

using DotNetBarcode;

using SoftFileUpdateManager;

using Timer = System.Windows.Forms.Timer;

namespace BraneTor
{
    public class Device
    {
        public DeviceState mState;
        public string mSerialNumber = null;

        public Device(string serialNumber, DeviceState deviceState)
        {
            mSerialNumber = serialNumber;
            mState = deviceState;
        }
    }
}
