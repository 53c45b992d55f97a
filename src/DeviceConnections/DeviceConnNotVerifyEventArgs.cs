/*
 * Holds the device ID, name, IP address and time handed to UserNotVerifyEventHandler subscribers,
 * set once in the constructor and exposed only through getters.
 */
using System;

namespace DeviceConnections
{
	public delegate void UserNotVerifyEventHandler(object sender, DeviceConnNotVerifyEventArgs e);

	public class DeviceConnNotVerifyEventArgs : EventArgs
	{
		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private DateTime _movementDate;

		/// <summary>
		/// Carries the same identity fields as the error arguments but no error text, so a handler
		/// gets no cause from this object.
		/// </summary>
		public DeviceConnNotVerifyEventArgs(string idDevice, string nameDevice, string ipAddressDevice, DateTime movementDate)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_movementDate = movementDate;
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
	}
}
