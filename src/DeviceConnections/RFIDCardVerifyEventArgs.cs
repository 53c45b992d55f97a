/*
 * Delivers a card number and an optional custom ID, with the device ID, name and IP address, to
 * RFIDCardVerifyEventHandler subscribers; the two constructors differ only in whether the custom
 * ID is supplied.
 */
using System;

namespace DeviceConnections
{
	public delegate void RFIDCardVerifyEventHandler(object sender, RFIDCardVerifyEventArgs e);

	public class RFIDCardVerifyEventArgs : EventArgs
	{

		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private UInt32 _cardNumber;
		private UInt32 _customID;
        
		/// <summary>
		/// Without a custom ID the field is set to 0, so a handler reading CustomID cannot tell
		/// this case from an explicit 0 passed to the other constructor.
		/// </summary>
		public RFIDCardVerifyEventArgs(string idDevice, string nameDevice, string ipAddressDevice, UInt32 cardNumber)
		{			
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_cardNumber = cardNumber;
            _customID = 0;

		}

        public RFIDCardVerifyEventArgs(string idDevice, string nameDevice, string ipAddressDevice, UInt32 cardNumber, UInt32 customID)
        {
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _ipAddressDevice = ipAddressDevice;
            _cardNumber = cardNumber;
            _customID = customID;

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
		public UInt32 CardNumber
		{
			get { return _cardNumber; }
		}
        public UInt32 CustomID
		{
			get { return _customID; }
		}
	}
}
