/*
 * Packs one verification record into an immutable object for handlers: eleven constructor
 * arguments land in private fields, and each is exposed through a getter. The two delegates
 * declared here have identical signatures, so one method can be attached to either.
 */
using System;

namespace DeviceConnections
{
	public delegate void UserVerifyEventHandler(object sender, DeviceConnVerifyEventArgs e);

	public delegate void UserVerifyAnvizEventHandler(object sender, DeviceConnVerifyEventArgs e);

	public class DeviceConnVerifyEventArgs : EventArgs
	{
		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private int _enrollNumber;
		private int _verifyMethod;
		private DateTime _movementDate;
		private int _attState;
		private string _workCode;
		private string _doorID;
		private int _tnaEvent;
		private int _eventType;

		/// <summary>
		/// Arguments map one-to-one onto fields by position; five of them are int and two are
		/// string, so swapping neighbours of the same type at a call site still compiles and
		/// silently fills the wrong properties.
		/// </summary>
		public DeviceConnVerifyEventArgs(string idDevice, string nameDevice, string ipAddressDevice, int enrollNumber, int verifyMethod, DateTime movementDate, int attState, string workCode, string doorID, int tnaEvent, int eventType)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_enrollNumber = enrollNumber;
			_verifyMethod = verifyMethod;
			_movementDate = movementDate;
			_attState = attState;
			_workCode = workCode;
			_doorID = doorID;
			_tnaEvent = tnaEvent;
			_eventType = eventType;
		}

		public string WorkCode
		{
			get { return _workCode; }
		}
		public int AttState
		{
			get { return _attState; }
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
		public int EnrollNumber
		{
			get { return _enrollNumber; }
		}
		public int VerifyMethod
		{
			get { return _verifyMethod; }
		}
		public DateTime MovementDate
		{
			get { return _movementDate; }
		}	
		public string DoorID
		{
			get { return _doorID; }
		}
		public int TnaEvent
		{
			get { return this._tnaEvent; }
		}	
        public int EventType
        {
            get { return this._eventType; }
        }	
	}
}
