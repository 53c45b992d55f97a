/*
 * Notifies UHFReaderScheduleHandler subscribers with only the ID and name of one device; the class
 * holds no schedule data of its own.
 */
using System;

namespace DeviceConnections
{
    public delegate void UHFReaderScheduleHandler(object sender, UHFReaderSchedule e);

	public class UHFReaderSchedule : EventArgs
	{
		private string _idDevice;
		private string _deviceName;

        public UHFReaderSchedule(string idDevice, string deviceName)
        {
            _idDevice = idDevice;
            _deviceName = deviceName;
        }
        
        public string IdDevice
		{
			get { return _idDevice; }
		}
        public string DeviceName
		{
			get { return _deviceName; }
		}
	}
}
