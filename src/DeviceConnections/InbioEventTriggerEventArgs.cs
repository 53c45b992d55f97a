/*
 * Bundles one device event for the handler delegate declared here: event type, a trigger flag,
 * time, door, in/out state and verify mode are set once in the constructor and read back through
 * getters.
 */
using System;

namespace DeviceConnections
{
	public delegate void InbioEventTriggerHandler(object sender, InbioEventTriggerEventArgs e);

	public class InbioEventTriggerEventArgs : EventArgs
	{
		
		private string _idDevice;
		private string _deviceName;
        private int _eventType;
		private bool _triggerEvent;
        private DateTime _date;
		private int _doorId;
		private int _inOutState;
		private int _verifyMode;

        /// <summary>
        /// Door, in/out state and verify mode are plain ints, and the event type is separate from
        /// the TriggerEvent flag; the constructor checks none of them, so each handler must
        /// interpret every code itself.
        /// </summary>
        public InbioEventTriggerEventArgs(string idDevice, string deviceName, int eventType, bool triggerEvent, DateTime date, int doorId, int inOutState, int verifyMode)
		{			
			_idDevice = idDevice;
			_deviceName = deviceName;
			_eventType = eventType;
			_triggerEvent = triggerEvent;
			_date = date;
			_doorId = doorId;
			_inOutState = inOutState;
			_verifyMode = verifyMode;
		}

        public string IdDevice
		{
			get { return _idDevice; }
		}
        public string DeviceName
		{
			get { return _deviceName; }
		}
        public int EventType
		{
			get { return _eventType; }
		}
        public bool TriggerEvent
		{
			get { return _triggerEvent; }
		}
        public DateTime Date
		{
			get { return _date; }
		}
		public int DoorId
		{
			get { return _doorId; }
		}
		public int InOutState
		{
			get { return _inOutState; }
		}
		public int VerifyMode
		{
			get { return _verifyMode; }
		}
	}
}
