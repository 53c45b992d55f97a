/*
 * Carries data from device connections to event handlers. Each class is filled once through its
 * constructor and then exposes the values through getter properties. The active-tag classes pair a
 * device id and name with either one tag's reading or a Hashtable of tags. The card classes carry
 * a card read or a button press. No constructor checks or converts its arguments, so nulls and
 * empty strings reach handlers unchanged.
 */
using System;
using System.Collections;

namespace DeviceConnections
{
    /// <summary>
    /// Describes one tag reading. Unlike the cumulative-list classes it does not derive from
    /// EventArgs, so it cannot be passed where an EventArgs is required.
    /// </summary>
    public class ActiveTagReceivedEventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        /// <summary>
        /// These four fields are public, so code holding an instance can overwrite them directly.
        /// The matching read-only properties then return the new values.
        /// </summary>
        public string _type;
        public string _typeName;
        public string _number; 
        /// <summary>
        /// Kept as a decimal exactly as passed; no unit or range is enforced here.
        /// </summary>
        public Decimal _temperature;

        public ActiveTagReceivedEventArgs(string idDevice, string nameDevice, string type, string typeName, string number, Decimal temperature)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._type = type;
            this._typeName = typeName;
            this._number = number;
            this._temperature = temperature;
        }

        public string IdDevice
        {
            get { return _idDevice; }
        }

        public string NameDevice
        {
            get { return _nameDevice; }
        }

        public string Type
        {
            get { return _type; }
        }
        public  string TypeName
        {
            get { return _typeName; }
        }
        public  string Number
        {
            get { return _number; }
        }
        public  Decimal Temperature
        {
            get { return this._temperature; }
        }
    }

    public class ActiveTagCumulativeListReceivedEventArgs : EventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        /// <summary>
        /// The constructor stores the caller's Hashtable reference, not a copy. Entries the caller
        /// adds or removes after the event is raised show through CumulativeList, and a handler
        /// that edits it changes the caller's table.
        /// </summary>
        private Hashtable _cumulativeList;

        public ActiveTagCumulativeListReceivedEventArgs(string idDevice, string nameDevice, Hashtable cumulativeList)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._cumulativeList = cumulativeList;
        }

        public string IdDevice
        {
            get { return this._idDevice; }
        }

        public string NameDevice
        {
            get { return this._nameDevice; }
        }
        
        public Hashtable CumulativeList
        {
            get { return this._cumulativeList; }
        }

    }

    /// <summary>
    /// Same shape as the cumulative class but without an EventArgs base. RealTimeList shares the
    /// passed table in the same way.
    /// </summary>
    public class ActiveTagRealTimeListReceivedEventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _realTimeList;

        public ActiveTagRealTimeListReceivedEventArgs(string idDevice, string nameDevice, Hashtable realTimeList)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._realTimeList = realTimeList;
        }

        public string IdDevice
        {
            get { return this._idDevice; }
        }

        public string NameDevice
        {
            get { return this._nameDevice; }
        }

        public Hashtable RealTimeList
        {
            get { return this._realTimeList; }
        }
    }

    /// <summary>
    /// Holds only a table of new members, kept apart from the update table in the next class. Both
    /// classes keep the reference they were given.
    /// </summary>
    public class ActiveCumulativeListNewRecievedEventArgs : EventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _newMembersCumulativeList;

        public ActiveCumulativeListNewRecievedEventArgs(string idDevice, string nameDevice, Hashtable newMembersCumulativeList)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._newMembersCumulativeList = newMembersCumulativeList;
        }

        public string IdDevice
        {
            get { return this._idDevice; }
        }

        public string NameDevice
        {
            get { return this._nameDevice; }
        }

        public Hashtable NewMembersCumulativeList
        {
            get { return this._newMembersCumulativeList; }
        }

    }

    public class ActiveCumulativeListUpdateRecievedEventArgs : EventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _updateMemberscumulativeList;

        public ActiveCumulativeListUpdateRecievedEventArgs(string idDevice, string nameDevice, Hashtable updateMemberscumulativeList)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._updateMemberscumulativeList = updateMemberscumulativeList;
        }

        public string IdDevice
        {
            get { return this._idDevice; }
        }

        public string NameDevice
        {
            get { return this._nameDevice; }
        }

        public Hashtable UpdateMemberscumulativeList
        {
            get { return this._updateMemberscumulativeList; }
        }
    }

    public class CardVerifyKimaldiButtonClickEventArgs
    {
        private string _buttonClicked;
        private string _idDevice;
        /// <summary>
        /// Takes the button first and the device id second, the reverse of the other constructors
        /// here. Swapping the two strings still compiles.
        /// </summary>
        public CardVerifyKimaldiButtonClickEventArgs(string buttonClicked, string idDevice)
        {
            this._buttonClicked = buttonClicked;
            this._idDevice = idDevice;
        }

        public string ButtonClicked
        {
            get { return this._buttonClicked; }
        }

        public string IdDevice
        {
            get { return this._idDevice; }
        }
    }

    public class CardVerifyKimaldiEventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private string _ipAddressDevice;
        private DeviceConnection.DoorTypeKimaldi _doorType;
        private string _cardNumber;
        private string _allCardInfo;

        /// <summary>
        /// Kept separately from _idDevice. The constructor stores both as given without comparing
        /// them.
        /// </summary>
        private string _commonIdDevice;

        public CardVerifyKimaldiEventArgs(string idDevice, string nameDevice, string ipAddressDevice, DeviceConnection.DoorTypeKimaldi doorType, string cardNumber, string allCardInfo, string commonIdDevice)
        {
            this._idDevice = idDevice;
            this._nameDevice = nameDevice;
            this._ipAddressDevice = ipAddressDevice;
            this._cardNumber = cardNumber;
            this._doorType = doorType;
            this._allCardInfo = allCardInfo;
            this._commonIdDevice = commonIdDevice;
        }
        public string IdDevice
        {
            get { return this._idDevice; }
        }

        public string NameDevice
        {
            get { return this._nameDevice; }
        }

        public string IpAddressDevice
        {
            get { return this._ipAddressDevice; }
        }

        public DeviceConnection.DoorTypeKimaldi DoorType
        {
            get { return this._doorType; }
        }

        public string CardNumber
        {
            get { return this._cardNumber; }
        }

        public string CommonIdDevice {
            get { return this._commonIdDevice; }
        }

        public string AllCardInfo
        {
            get { return this._allCardInfo; }
            // The only setter in the file. A handler can replace the card text, and any other
            // holder of the same instance then reads the replaced value.
            set { this._allCardInfo = value; }
        }
    }
}
