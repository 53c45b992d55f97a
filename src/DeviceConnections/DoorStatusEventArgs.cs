/*
 * Reports a door status to DoorStatusHandler subscribers; the status uses the type nested in
 * DeviceConnection, and the device and door have separate string IDs, all fixed at construction.
 */
using System;

namespace DeviceConnections
{
	public delegate void DoorStatusHandler(object sender, DoorStatusEventArgs e);

	public class DoorStatusEventArgs : EventArgs
	{
		
		private string _idDevice;
		private string _idDoor;
		private string _nameDevice;
		private DeviceConnection.DoorStatusType _doorStatus;

		/// <summary>
		/// The door ID here is a string, while the event-trigger arguments carry an int door ID, so
		/// comparing the two needs a conversion.
		/// </summary>
		public DoorStatusEventArgs(string idDevice, string idDoor, string nameDevice, DeviceConnection.DoorStatusType doorStatus)
		{			
			_idDevice = idDevice;
			_idDoor = idDoor;
			_nameDevice = nameDevice;
			_doorStatus = doorStatus;
		}

		public string IdDevice
		{
			get { return _idDevice; }
		}
		public string IdDoor
		{
			get { return _idDoor; }
		}
		public string NameDevice
		{
			get { return _nameDevice; }
		}
		public DeviceConnection.DoorStatusType DoorStatus
		{
			get { return _doorStatus; }
		}
	}
}
