/*
 * Carries one counting report to CountPeopleReceivedHandler subscribers: the constructor copies
 * seven values into private fields and read-only properties hand them back, so an instance can't
 * change after it is raised.
 */
using System;

namespace DeviceConnections
{
	public delegate void CountPeopleReceivedHandler(object sender, CountPeopleReceived e);

	public class CountPeopleReceived : EventArgs
	{		
		private string _idDevice;
		private string _str;
		private string _deviceName;

		private int _numberEntries;
		private int _numberExits;
		private int _type;
		
		private string _ip;

		/// <summary>
		/// Entry and exit counts are stored as given, with no check that they are non-negative or
		/// related to each other.
		/// </summary>
		public CountPeopleReceived(string idDevice, string str, string deviceName, int numberEntries, int numberExits, int type, string ip)
		{			
			_idDevice = idDevice;
			_str = str;
			_deviceName = deviceName;

			_numberEntries = numberEntries;
			_numberExits = numberExits;
			_type = type;
			_ip = ip;
		}

		public string IdDevice
		{
			get { return _idDevice; }
		}
		public string Str
		{
			get { return _str; }
		}
		public string DeviceName
		{
			get { return _deviceName; }
		}
		public int NumberEntries
		{
			get { return _numberEntries; }
		}
		public int NumberExits
		{
			get { return _numberExits; }
		}
		public int Type
		{
			get { return _type; }
		}
		public string Ip
		{
			get { return _ip; }
		}
	}
}
