/*
 * Passes an integer quality value with the device ID, name and IP address to FingerEventHandler
 * subscribers, all fixed at construction.
 */
using System;

namespace DeviceConnections
{
	public delegate void FingerEventHandler(object sender, FingerEventArgs e);

	public class FingerEventArgs : EventArgs
	{		
		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private int _quality;

		/// <summary>
		/// Quality is stored as given; no range is enforced.
		/// </summary>
		public FingerEventArgs(string idDevice, string nameDevice, string ipAddressDevice, int quality)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_quality = quality;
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
		public int Quality
		{
			get { return _quality; }
		}
	}
}
