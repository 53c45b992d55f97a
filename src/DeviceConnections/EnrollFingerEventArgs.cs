/*
 * Defines the arguments for two enrollment notifications: one carries a template as a string with
 * its length and a result in both text and numeric form, the other carries raw template bytes with
 * only device identity and date. Each is filled once through its constructor and read through
 * getters.
 */
using System;

namespace DeviceConnections
{
	public delegate void EnrollFingerEventHandler(object sender, EnrollFingerEventArgs e);
    public delegate void EnrollFingerEventUSBHandler(object sender, EnrollFingerUSBEventArgs e);

	public class EnrollFingerEventArgs : EventArgs
	{
		private string _idDevice;
		private string _nameDevice;
		private string _ipAddressDevice;
		private int _enrollNumber;
		private int _fingerIndex;
		private int _templateLength;
		private string _actionResult;
		private DateTime _enrollDate;
		private int _actionResultValue;
		private string _templateStr;

		/// <summary>
		/// TemplateLength and TemplateStr are stored independently, so nothing checks that the
		/// length matches the string; ActionResult and ActionResultValue are likewise not tied to
		/// each other.
		/// </summary>
		public EnrollFingerEventArgs(string idDevice, string nameDevice, string ipAddressDevice, int enrollNumber, int fingerIndex, int templateLength, string actionResult, DateTime enrollDate, int actionResultValue, string templateStr)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
			_ipAddressDevice = ipAddressDevice;
			_enrollNumber = enrollNumber;
			_fingerIndex = fingerIndex;
			_templateLength = templateLength;
			_actionResult = actionResult;
			_enrollDate = enrollDate;
			_actionResultValue = actionResultValue;
			_templateStr = templateStr;	
		}

		public int ActionResultValue
		{
			get { return _actionResultValue; }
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
		public int FingerIndex
		{
			get { return _fingerIndex; }
		}
		public int TemplateLength
		{
			get { return _templateLength; }
		}
		public string ActionResult
		{
			get { return _actionResult; }
		}
		public DateTime EnrollDate
		{
			get { return _enrollDate; }
		}
		public string TemplateStr
		{
			get { return _templateStr; }
		}
	}



	/// <summary>
	/// Unlike the class above it does not derive from EventArgs, so it can't be passed where an
	/// EventArgs is expected; its delegate is EnrollFingerEventUSBHandler.
	/// </summary>
	public class EnrollFingerUSBEventArgs
	{
		private string _idDevice;
		private string _nameDevice;
        private DateTime _enrollDate;
        private byte[] _template;

        /// <summary>
        /// The template array is kept by reference and returned as is, so a handler that modifies
        /// Template changes the same bytes every other subscriber sees.
        /// </summary>
        public EnrollFingerUSBEventArgs(string idDevice, string nameDevice, DateTime enrollDate, byte[] template)
		{
			_idDevice = idDevice;
			_nameDevice = nameDevice;
            _enrollDate = enrollDate;
            _template = template;
		}

		public string IdDevice
		{
			get { return _idDevice; }
		}
		public string NameDevice
		{
			get { return _nameDevice; }
		}
		public DateTime EnrollDate
		{
			get { return _enrollDate; }
		}
        public byte[] Template
		{
            get { return _template; }
		}
	}
}
