/*
 * Passes finger image bytes plus the device ID, name and IP address to
 * ReceiveFingerImageEventHandler subscribers, with every value fixed at construction.
 */
using System;

namespace DeviceConnections
{
	public delegate void ReceiveFingerImageEventHandler(object sender, ReceiveFingerImageEventArgs e);

    public class ReceiveFingerImageEventArgs : EventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private string _ipAddressDevice;
        private Byte[] _fingerImage;

        /// <summary>
        /// The byte array is held by reference and the getter returns that same array, so all
        /// handlers share one buffer and a change made by one is seen by the rest.
        /// </summary>
        public ReceiveFingerImageEventArgs(string idDevice, string nameDevice, string ipAddressDevice, Byte[] fingerImage)
        {
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _ipAddressDevice = ipAddressDevice;
            _fingerImage = fingerImage;
        }
        public string IdDevice
        {
            get { return _idDevice; }
        }
        public string NameDevice
        {
            get { return _nameDevice; }
        }
        public string IpAddressDevice
        {
            get { return _ipAddressDevice; }
        }
        public Byte[] FingerImage
        {
            get { return _fingerImage; }
        }
    }
}
