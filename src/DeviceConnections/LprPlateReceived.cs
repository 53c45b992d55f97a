/*
 * Carries a plate string and a file name, with the device ID, device name and IP address, to
 * LprPlateReceivedHandler subscribers; all values are fixed once constructed.
 */
using System;

namespace DeviceConnections
{
	public delegate void LprPlateReceivedHandler(object sender, LprPlateReceived e);

	public class LprPlateReceived : EventArgs
	{		
		private string _idDevice;
		private string _plate;
		private string _deviceName;

		private string _fileName;
		
		private string _ip;

		/// <summary>
		/// FileName is stored only as a string; this class neither opens nor checks the file.
		/// </summary>
		public LprPlateReceived(string idDevice, string plate, string deviceName, string fileName, string ip)
		{			
			_idDevice = idDevice;
			_plate = plate;
			_deviceName = deviceName;

            _fileName = fileName;

			_ip = ip;
		}

		public string IdDevice
		{
			get { return _idDevice; }
		}
		public string Plate
		{
			get { return _plate; }
		}
		public string DeviceName
		{
			get { return _deviceName; }
		}
		public string FileName
		{
			get { return _fileName; }
		}
		public string Ip
		{
			get { return _ip; }
		}
	}
}
