/*
 * Declares two classes that each wrap a single key value of a type nested in DeviceConnection, set
 * once in the constructor; only the first derives from EventArgs and has a delegate declared for
 * it here.
 */
using System;

namespace DeviceConnections
{
	public delegate void KimaldiOnKeyEventHandler(object sender, KimaldiOnKeyEventArgs e);

	public class KimaldiOnKeyEventArgs : EventArgs
	{
		private DeviceConnection.KimaldiKey _key;

		public KimaldiOnKeyEventArgs(DeviceConnection.KimaldiKey key)
		{
			_key = key;
		}
		public DeviceConnection.KimaldiKey Key
		{
			get { return _key; }
		}
    }

    public class OnKeyEventArgs
    {
        private DeviceConnection.KimaldiKey _key;

        public OnKeyEventArgs(DeviceConnection.KimaldiKey key)
        {
            _key = key;
        }
        public DeviceConnection.KimaldiKey Key
        {
            get { return _key; }
        }
    }
}
