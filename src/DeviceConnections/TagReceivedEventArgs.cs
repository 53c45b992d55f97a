/*
 * Declares handler delegates for several tag-list and card events, and the argument class for a
 * single UHF tag report, which carries the device ID, a tag number string and the device name.
 */
using System;

namespace DeviceConnections
{
    //ACTIVO
    public delegate void ActiveTagReceivedEventHandler(object sender, ActiveTagReceivedEventArgs e);
    public delegate void ActiveTagCumulativeListReceivedEventHandler(object sender, ActiveTagCumulativeListReceivedEventArgs e);
    public delegate void ActiveTagRealTimeListReceivedEventHandler(object sender, ActiveTagRealTimeListReceivedEventArgs e);
    public delegate void ActiveCumulativeListNewRecievedEventHandler(object sender, ActiveCumulativeListNewRecievedEventArgs e);
    public delegate void ActiveCumulativeListUpdateRecievedEventHandler(object sender, ActiveCumulativeListUpdateRecievedEventArgs e);

	public delegate void TagUHFReceivedHandler(object sender, TagUHFReceived e);
    /// <summary>
    /// The button-click and card-verify delegates take different argument types, so one handler
    /// method cannot serve both.
    /// </summary>
    public delegate void CardVerifyKimaldiButtonClickEventHandler(object sender, CardVerifyKimaldiButtonClickEventArgs e);
    public delegate void CardVerifyKimaldiEventHandler(object sender, CardVerifyKimaldiEventArgs e);

	public class TagUHFReceived : EventArgs
	{		
		private string _idDevice;
		private string _tagNumber;
		private string _deviceName;

		/// <summary>
		/// The tag number is kept as a string, so leading zeros or letters reach handlers
		/// unchanged.
		/// </summary>
		public TagUHFReceived(string idDevice, string tagNumber, string deviceName)
		{			
			_idDevice = idDevice;
			_tagNumber = tagNumber;
			_deviceName = deviceName;
		}

		public string IdDevice
		{
			get { return _idDevice; }
		}
		public string TagNumber
		{
			get { return _tagNumber; }
		}
		public string DeviceName
		{
			get { return _deviceName; }
		}
	}
}
