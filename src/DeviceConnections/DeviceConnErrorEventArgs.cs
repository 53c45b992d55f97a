/*
 * Declares connect and disconnect delegates that pass only a device ID string, plus an error
 * handler whose argument bundles the device's identity, a time and an error message, all fixed at
 * construction.
 */
using System;

namespace DeviceConnections
{
	public delegate void ConnectDevice(object sender, string deviceID);

	public delegate void DisconnectDevice(object sender, string deviceID);

	public delegate void ConnectDeviceEventHandler(object sender, DeviceConnErrorEventArgs e);

	public class DeviceConnErrorEventArgs : EventArgs
	{
		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private DateTime _movementDate;

		private string _error;

		/// <summary>
		/// Nothing is validated, so a null error text or a default DateTime reaches handlers
		/// unchanged.
		/// </summary>
		public DeviceConnErrorEventArgs(string idDevice, string nameDevice, string ipAddressDevice, DateTime movementDate, string error)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_movementDate = movementDate;
			_error = error;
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
		public DateTime MovementDate
		{
			get { return _movementDate; }
		}
		public string Error
		{
			get { return _error; }
		}
	}
}
