/*
 * Hands a table of digital inputs plus two device identifiers to subscribers of the delegate
 * declared here; the class does not derive from EventArgs.
 */
using System.Collections;

namespace DeviceConnections
{
	public delegate void KimaldiOnDigitalInputEventHandler(object sender, KimaldiOnDigitalInputEventArgs e);

	public class KimaldiOnDigitalInputEventArgs
	{
        private Hashtable _digitalInputs;
        private string _idDevice;
        private string _commonIdDevice;

        /// <summary>
        /// The Hashtable is stored by reference, so later changes to it by the raiser or by a
        /// handler show through DigitalInputs.
        /// </summary>
        public KimaldiOnDigitalInputEventArgs(Hashtable digitalInputs, string idDevice, string commonIdDevice)
		{
            _digitalInputs = digitalInputs;
            _idDevice = idDevice;
            _commonIdDevice = commonIdDevice;
		}
        public Hashtable DigitalInputs
        {
            get { return _digitalInputs; }
        }

        public string IdDevice
        {
            get { return _idDevice; }
        }

        public string CommonIdDevice
        {
            get { return _commonIdDevice; }
        }
	}
}
