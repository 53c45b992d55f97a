/*
 * Holds the shared base for every device connection. One of many overloaded constructors copies in
 * the addressing details and behaviour flags. The class declares the abstract operations that each
 * concrete device class must implement, and offers protected helpers that forward device activity
 * to the public events. A derived class reacts to its hardware and calls a helper such as
 * UserVerify, which passes the sender and arguments on to whatever handlers subscribers attached.
 * Failures are recorded in _lastError and turned into Portuguese user-facing text by
 * GetStringFromLastError, while static SDK fields are shared by every instance and all other state
 * belongs to one connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using SupremaServer;
using VirdiServer;
using AccessUtils;
using PushServer;

namespace DeviceConnections
{
    /// <summary>
    /// Being abstract, it cannot be constructed directly: a concrete subclass picks one constructor
    /// overload below to fill its settings and must override every abstract member, including those
    /// for hardware it does not have. The class opens no connection and sends nothing to a device
    /// itself; it only holds state, raises events, logs and formats text.
    /// </summary>
    public abstract class DeviceConnection
    {

        #region Parameters
        //GPRS - To be overwriten
        protected int _anvizMode = 0;

        //Suprema - To be overwriten
        protected int _supremaMode = 0;

        /// <summary>
        /// Every constructor overload assigns these six fields and _deleteMovimentsAfterImport from
        /// its arguments, so the initial values written here are replaced before a caller can read
        /// them through the matching properties.
        /// </summary>
        protected Boolean _timeDevice = false;
        protected Boolean _accessDevice = true;
        protected Boolean _isIntegrated = true;
        protected Boolean _needCardConversion = true;
        protected Boolean _needSentTwoCards = true;
        protected int _numberToAddTwoCards = 0;

        //Zem500
        protected Boolean _isAdms = false;

        protected Boolean _deleteMovimentsAfterImport = false;

        /// <summary>
        /// Starts at -1, and only the overload that takes inbioEventTrigger changes it at
        /// construction, so every other path keeps -1 unless the InbioEventTrigger setter is used
        /// later.
        /// </summary>
        protected int _inbioEventTrigger = -1;

        // Last Error
        protected LastError _lastError;
        /// <summary>
        /// _lastError above starts at the enum default 0, Error_Connecting_Device, so
        /// GetStringFromLastError returns the connection-failure text even before anything has
        /// failed. This string is set to empty by most overloads but left null by the two that take
        /// a tcpPort, and no member here writes it after construction; callers read it through
        /// LastErrorString.
        /// </summary>
        protected string _lastErrorString;

        // Suprema class
        public SupremaServer.SupremaServer _supremaServer;
        /// <summary>
        /// Public field assigned only by the overload that takes a VirdiServer, so every other
        /// construction path leaves it null; likewise _supremaServer above stays null unless the
        /// overload taking a SupremaServer was used.
        /// </summary>
        public VirdiServer.VirdiServer _virdiServer;

        //GPRS serv_path
        public PushServer.PushServer _pushServer;

        /// <summary>
        /// No constructor sets this, so a new connection reports false until something writes it
        /// through the Connected setter or the field.
        /// </summary>
        protected Boolean _connected;
        protected string _idDevice;
        protected string _name;
        protected string _location;
        /// <summary>
        /// Numeric device password, separate from the string _communicationPassword, which only the
        /// overloads taking communicationLogin or communicationPassword fill.
        /// </summary>
        protected int _password;
        protected string _ip;
        protected int _port;
        protected Boolean _enable;
        /// <summary>
        /// Filled by the overloads that take machineNumber; SetFace and SetPalm below still receive
        /// a machine number as an argument instead of reading this field.
        /// </summary>
        protected int _machineNumber;
        protected int _comPort;
        /// <summary>
        /// Serial-line setting filled only by the overloads that take bountRate; _portGPRS next to
        /// it is set only by the overload that takes portGPRS.
        /// </summary>
        protected int _bountRate;
        protected int _portGPRS;
        protected string _communicationPassword;
        protected string _communicationLogin;
        /// <summary>
        /// _interval, _attenuator, _deviceAddress and _bufferMode are filled together by the single
        /// overload that takes an address and an attenuator, and keep their defaults (0, null,
        /// false) on every other path.
        /// </summary>
        protected int _interval;
        protected int _attenuator;
        protected string _deviceAddress;
        protected Boolean _bufferMode;
        /// <summary>
        /// Read back through TimerBufferInterval, which substitutes 1000 whenever this holds zero
        /// or a negative number; only the overload taking timerBufferInterval assigns it at
        /// construction.
        /// </summary>
        protected int _timerBufferInterval;

        /// <summary>
        /// Private, unlike its neighbours, so derived classes reach it only through the DoorDevices
        /// property; the overload taking doorDevices is the only constructor that fills it.
        /// </summary>
        private Hashtable _doorDevices;
        /// <summary>
        /// Only the overload taking doorDevices creates this table. On every other path it stays
        /// null and DigitalInput returns null, so code that indexes it must check first.
        /// </summary>
        protected Hashtable _digitalInput;

        /// <summary>
        /// No constructor here assigns either type field, and both properties are read-only. Unless
        /// a derived class writes them, they hold 0, which names no member of DevicesType or
        /// TimeTrackDevicesType, since both enums start at 2.
        /// </summary>
        protected DevicesType _deviceType;
        protected TimeTrackDevicesType _timeTrackDeviceType;
        /// <summary>
        /// Filled by the overloads that take realTimeInterval or intervalRealTime; no public
        /// property exposes it.
        /// </summary>
        protected int _supremaRealTimeInterval;
        /// <summary>
        /// Set only by the overload that also takes anvizMode and timerBufferInterval.
        /// </summary>
        protected string _serverIP;

        //Suprema
        protected UInt32 _serialNumber;

        /// <summary>
        /// Static, so one value is shared by every connection object of every derived type in the
        /// process, and a change made through one instance is seen by all the others.
        /// </summary>
        protected static Boolean _supremaInitSDK = false;
        protected static Boolean _supremaInitSDKv2 = false;
        protected static IntPtr _sdkContext = IntPtr.Zero;

        //Virdi
        protected static Boolean _virdiStarted = false;

        //Kimaldi
        private int _timeOpen;

        //Kimaldi Events
        protected Hashtable _kspIdDevRelations;

        //Inbio
        protected string _code;

        //ZK
        protected string _serialNumberZK;

        //C3
        protected Boolean _isC3;

        /// <summary>
        /// Every constructor resets this to false; the public IsInUse setter is the only other
        /// writer in this class.
        /// </summary>
        protected Boolean _isInUse;
        #endregion

        #region Events

        /// <summary>
        /// Field-like events can only be invoked inside the declaring class, so derived classes
        /// cannot raise these directly and must call the protected helper of the same purpose
        /// below. Each helper passes the sender and arguments through unchanged.
        /// </summary>
        public event UserVerifyEventHandler OnVerifyUser;
        public event UserVerifyAnvizEventHandler OnVerifyUserAnviz;
        public event UserNotVerifyEventHandler OnNotVerifyUser;
        public event ConnectDeviceEventHandler OnErrorConnectingDevice;
        public event EnrollFingerEventHandler OnEnrollFingerDevice;
        public event EnrollFingerEventUSBHandler OnEnrollFingerUSB;
        public event FingerEventHandler OnFingerDevice;
        public event RFIDCardVerifyEventHandler OnVerifyRFIDCard;
        /// <summary>
        /// Unlike most events here, these start with a lower-case "on", and subscribers must use
        /// that exact spelling.
        /// </summary>
        public event ReceiveFingerImageEventHandler onReceiveFingerImage;

        // active module zklive20 events
        public event ActiveTagReceivedEventHandler onReceiveNewActiveTag;
        /// <summary>
        /// Each list event carries its own argument type, so a subscriber must attach to every one
        /// of them separately to see all list changes.
        /// </summary>
        public event ActiveTagCumulativeListReceivedEventHandler onReceiveNewCumulativeListActiveTag;
        public event ActiveTagRealTimeListReceivedEventHandler onReceiveNewRealTimeListActiveTag;
        public event ActiveCumulativeListNewRecievedEventHandler onReceiveNewMembersCumulativeListActiveTag;
        public event ActiveCumulativeListUpdateRecievedEventHandler onReceiveUpdatesMembersCumulativeListActiveTag;

        //Kimaldi
        public event CardVerifyKimaldiEventHandler OnVerifyCardKimaldi;
        public event CardVerifyKimaldiButtonClickEventHandler OnKimaldiButtonClick;
        /// <summary>
        /// OnConnect and OnDisconnect hand subscribers a plain device id string rather than an
        /// event arguments object.
        /// </summary>
        public event ConnectDevice OnConnect;
        public event DisconnectDevice OnDisconnect;
        public event KimaldiOnKeyEventHandler OnKimaldiKey;
        public event KimaldiOnDigitalInputEventHandler OnKimaldiDigitalInput;

        //Virdi
        public event DoorStatusHandler OnDoorStatusChanged;

        //ZKLive
        public event TagUHFReceivedHandler OnTagUHFReceived;
        /// <summary>
        /// Schedule notices travel on their own event, so a subscriber to OnTagUHFReceived alone
        /// does not receive them.
        /// </summary>
        public event UHFReaderScheduleHandler OnUHFReaderSchedule;

        //LPR Camera
        public event LprPlateReceivedHandler OnLprPlateReceived;

        //Counter
        public event CountPeopleReceivedHandler OnCountPeopleReceived;

        //Inbio
        public event InbioEventTriggerHandler OnInbioEventTrigger;
        #endregion

        #region Events Functions

        #region Public Access Events Functions

        /// <summary>
        /// Raises OnVerifyUser. The sender is whatever the caller passes, not necessarily this
        /// connection, so handlers that need the connection must look at the sender they are given.
        /// </summary>
        protected void UserVerify(object sender, DeviceConnVerifyEventArgs events)
        {
            // An event with no subscribers is null, and invoking it then would throw
            // NullReferenceException. The same guard appears in every helper, so raising an event
            // nobody listens to is a silent no-op.
            if (OnVerifyUser != null)
            {
                OnVerifyUser(sender, events);
            }
        }

        /// <summary>
        /// Forwards to a separate event from UserVerify even though both use
        /// DeviceConnVerifyEventArgs, so a handler on OnVerifyUser does not see what is raised
        /// here, and the reverse is also true.
        /// </summary>
        protected void UserVerifyAnviz(object sender, DeviceConnVerifyEventArgs events)
        {
            if (OnVerifyUserAnviz != null)
            {
                OnVerifyUserAnviz(sender, events);
            }
        }

        /// <summary>
        /// Counterpart for a failed verification, with its own DeviceConnNotVerifyEventArgs type.
        /// </summary>
        protected void UserNotVerify(object sender, DeviceConnNotVerifyEventArgs events)
        {
            if (OnNotVerifyUser != null)
            {
                OnNotVerifyUser(sender, events);
            }
        }

        /// <summary>
        /// Only reports the failure to subscribers; it neither sets _lastError nor changes
        /// Connected.
        /// </summary>
        protected void ErrorConnectingDevice(object sender, DeviceConnErrorEventArgs events)
        {
            if (OnErrorConnectingDevice != null)
            {
                OnErrorConnectingDevice(sender, events);
            }
        }

        /// <summary>
        /// Device-side and USB enrollment go to different events with different argument types, so
        /// subscribers must attach to OnEnrollFingerDevice and OnEnrollFingerUSB separately.
        /// </summary>
        protected void EnrollFingerDevice(object sender, EnrollFingerEventArgs events)
        {
            if (OnEnrollFingerDevice != null)
            {
                OnEnrollFingerDevice(sender, events);
            }
        }

        protected void EnrollFingerUSB(object sender, EnrollFingerUSBEventArgs events)
        {
            if (OnEnrollFingerUSB != null)
            {
                OnEnrollFingerUSB(sender, events);
            }
        }

        /// <summary>
        /// Named FingerOnDevice, yet it raises OnFingerDevice.
        /// </summary>
        protected void FingerOnDevice(object sender, FingerEventArgs events)
        {
            if (OnFingerDevice != null)
            {
                OnFingerDevice(sender, events);
            }
        }

        /// <summary>
        /// Card reads arrive on OnVerifyRFIDCard, separate from the user verification events above.
        /// </summary>
        protected void RFIDCardVerify(object sender, RFIDCardVerifyEventArgs events)
        {
            if (OnVerifyRFIDCard != null)
            {
                OnVerifyRFIDCard(sender, events);
            }
        }

        /// <summary>
        /// The arguments object is handed over as given, so handlers receive the caller's own
        /// instance.
        /// </summary>
        protected void ReceiveFingerImage(object sender, ReceiveFingerImageEventArgs events)
        {
            if (onReceiveFingerImage != null)
            {
                onReceiveFingerImage(sender, events);
            }
        }

        /// <summary>
        /// Covers a single active tag read; the next four helpers cover whole lists and list
        /// changes.
        /// </summary>
        protected void ActiveTagReceived(object sender, ActiveTagReceivedEventArgs events)
        {
            if (onReceiveNewActiveTag != null)
            {
                onReceiveNewActiveTag(sender, events);
            }
        }

        protected void ActiveTagCumulativeListReceived(object sender, ActiveTagCumulativeListReceivedEventArgs events)
        {
            if (onReceiveNewCumulativeListActiveTag != null)
            {
                onReceiveNewCumulativeListActiveTag(sender, events);
            }
        }

        protected void ActiveTagRealTimeListReceived(object sender, ActiveTagRealTimeListReceivedEventArgs events)
        {
            if (onReceiveNewRealTimeListActiveTag != null)
            {
                onReceiveNewRealTimeListActiveTag(sender, events);
            }
        }

        /// <summary>
        /// New members and updates of the cumulative list come through two different events, so a
        /// handler on only one of them sees half of the changes.
        /// </summary>
        protected void ActiveCumulativeListNewRecieved(object sender, ActiveCumulativeListNewRecievedEventArgs events)
        {
            if (onReceiveNewMembersCumulativeListActiveTag != null)
            {
                onReceiveNewMembersCumulativeListActiveTag(sender, events);
            }
        }

        protected void ActiveCumulativeListUpdateRecieved(object sender, ActiveCumulativeListUpdateRecievedEventArgs events)
        {
            if (onReceiveUpdatesMembersCumulativeListActiveTag != null)
            {
                onReceiveUpdatesMembersCumulativeListActiveTag(sender, events);
            }
        }

        /// <summary>
        /// Kimaldi card reads use their own event and argument type instead of OnVerifyRFIDCard.
        /// </summary>
        protected void CardVerifyKimaldi(object sender, CardVerifyKimaldiEventArgs events)
        {
            if (OnVerifyCardKimaldi != null)
            {
                OnVerifyCardKimaldi(sender, events);
            }
        }

        /// <summary>
        /// TagUHF and UHFSchedule take argument types without the EventArgs suffix and pass them
        /// through like the others.
        /// </summary>
        protected void TagUHF(object sender, TagUHFReceived events)
        {
            if (OnTagUHFReceived != null)
            {
                OnTagUHFReceived(sender, events);
            }
        }

        protected void UHFSchedule(object sender, UHFReaderSchedule events)
        {
            if (OnUHFReaderSchedule != null)
            {
                OnUHFReaderSchedule(sender, events);
            }
        }

        /// <summary>
        /// Plate reads are forwarded on OnLprPlateReceived with the caller's LprPlateReceived
        /// object.
        /// </summary>
        protected void LprPlate(object sender, LprPlateReceived events)
        {
            if (OnLprPlateReceived != null)
            {
                OnLprPlateReceived(sender, events);
            }
        }

        /// <summary>
        /// People-count readings are forwarded on OnCountPeopleReceived.
        /// </summary>
        protected void CountPeople(object sender, CountPeopleReceived events)
        {
            if (OnCountPeopleReceived != null)
            {
                OnCountPeopleReceived(sender, events);
            }
        }

        /// <summary>
        /// Inbio trigger notices are forwarded on OnInbioEventTrigger, separate from the
        /// _inbioEventTrigger setting.
        /// </summary>
        protected void InbioEventTriggerReceived(object sender, InbioEventTriggerEventArgs events)
        {
            if (OnInbioEventTrigger != null)
            {
                OnInbioEventTrigger(sender, events);
            }
        }

        #endregion

        #region Kimaldi Events
        /// <summary>
        /// Raises OnKimaldiButtonClick with the caller's sender, under the same null guard as the
        /// helpers above.
        /// </summary>
        protected void CardVerifyKimaldiButtonClicked(object sender, CardVerifyKimaldiButtonClickEventArgs events) {
            if (OnKimaldiButtonClick != null) {
                OnKimaldiButtonClick(sender, events);
            }
        }
        /// <summary>
        /// Unlike the helpers above, this takes no sender and always passes this connection, so a
        /// handler can cast the sender back to the DeviceConnection that raised it.
        /// </summary>
        protected void KimaldiOnKey(KimaldiOnKeyEventArgs events) {
            if (OnKimaldiKey != null) {
                OnKimaldiKey(this, events);
            }
        }
        /// <summary>
        /// Uses the same fixed sender as KimaldiOnKey.
        /// </summary>
        protected void KimaldiOnDigitalInput(KimaldiOnDigitalInputEventArgs events) {
            if (OnKimaldiDigitalInput != null) {
                OnKimaldiDigitalInput(this, events);
            }
        }
    
        /// <summary>
        /// Passes only the device id string; if deviceID is null, handlers receive null.
        /// </summary>
        protected void ConnectedDevice(object sender, string deviceID) {
            if (OnConnect != null) {
                OnConnect(sender, deviceID);
            }
        }

        /// <summary>
        /// Counterpart of ConnectedDevice for OnDisconnect; neither helper changes _connected.
        /// </summary>
        protected void DisconnectedDevice(object sender, string deviceID) {
            if (OnDisconnect != null) {
                OnDisconnect(sender, deviceID);
            }
        }
        #endregion

        /// <summary>
        /// Door status changes reach subscribers through OnDoorStatusChanged with the caller's
        /// DoorStatusEventArgs.
        /// </summary>
        protected void ChangeDoorStatus(object sender, DoorStatusEventArgs events) {
            if (OnDoorStatusChanged != null) {
                OnDoorStatusChanged(sender, events);
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Values run from 2 to 53, plus 99 for Unknow, with no member for 0 or 1. A cast from an
        /// unexpected integer or an unassigned field therefore yields an unnamed value rather than
        /// Unknow. Renumbering a member changes what any int cast of it produces.
        /// </summary>
        public enum DevicesType
        {
            ZkRfidDevice = 2,
            ZkDevice = 3,
            ZkDeviceAndRfid = 4,
            IClock = 5,
            Ingecom = 6,
            ControlCardKimaldi = 7,
            KimaldiBioMax2 = 8,
            Anviz = 9,
            AnvizT50 = 10,
            ZkUSB = 11,
            AnvizUSB = 12,
            SupremaUSB = 13,
            Suprema = 14,
            SupremaBioLite = 15,
            ZkNewDevice = 16,
            FkT58TDevice = 17,
            ZKiFace = 18,
            SupremaUSBv2 = 19,
            MarkTraceNew = 20, //Mark Trace v2
            SupremaBioEntry = 21,
            SupremaXPass = 22,
            PromagUSB = 23,
            T53Device = 24,
            ZkInBioDevice = 25,
            TA50Device = 26,
            ZkC3Device = 27,
            ZkUSBv10 = 28, //USB
            Mobile = 29,
            GPRS = 30, //Zem500 Server GPRS
            SupremaBioEntryW = 31,
            SupremaFaceStation = 32,
            SupremaXpassSlim = 33,
            SupremaBioStation2 = 34,
            SupremaXStation = 35,
            SupremaDStation = 36,
            IClockWorkCode = 37,
            UHFReader = 38,
            UHFUSBReader = 39,
            KMTronic = 40,
            SupremaFirmware2 = 41,
            Virdi = 42,
            VirdiUSB = 43,
            ZkUniversal = 44,
            TaskDevice = 45,
            ZK_SLK = 46,
            LPR = 47,
            CountDevice = 48,
            NG = 49,
            LedPanel = 50,
            ZKPatrol = 51,
            PCboxTV = 52,
            Raspberry = 53,
            Unknow = 99
        }

        /// <summary>
        /// Shares many names with DevicesType but not the numbers between 6 and 20. For example,
        /// casting DevicesType.Anviz (9) through int gives 9, which here is AnvizUSB, and
        /// DevicesType.Ingecom (6) becomes USB. Converting between the two enums by name avoids
        /// this.
        /// </summary>
        public enum TimeTrackDevicesType
        {
            ZkRfidDevice = 2,
            ZkDevice = 3,
            ZkDeviceAndRfid = 4,
            IClock = 5,
            /// <summary>
            /// USB and PC exist only in this enum, while Ingecom, the two Kimaldi members and
            /// MarkTraceNew exist only in DevicesType.
            /// </summary>
            USB = 6,
            Anviz = 7,
            AnvizT50 = 8,
            AnvizUSB = 9,
            SupremaUSB = 10,
            Suprema = 11,
            SupremaBioLite = 12,
            PC = 13,
            ZkNewDevice = 14,
            FkT58TDevice = 15,
            ZKiFace = 16,
            SupremaUSBv2 = 17,
            /// <summary>
            /// From here on both enums use identical names and numbers, and 18 to 20 have no member
            /// in this one. A plain int cast between them is correct only for 2 to 5 and for
            /// SupremaBioEntry upward.
            /// </summary>
            SupremaBioEntry = 21,
            SupremaXPass = 22,
            PromagUSB = 23,
            T53Device = 24,
            ZkInBioDevice = 25,
            TA50Device = 26,
            ZkC3Device = 27,
            ZkUSBv10 = 28,
            Mobile = 29,
            GPRS = 30,
            SupremaBioEntryW = 31,
            SupremaFaceStation = 32,
            SupremaXpassSlim = 33,
            SupremaBioStation2 = 34,
            SupremaXStation = 35,
            SupremaDStation = 36,
            IClockWorkCode = 37,
            UHFReader = 38,
            UHFUSBReader = 39,
            KMTronic = 40,
            SupremaFirmware2 = 41,
            Virdi = 42,
            VirdiUSB = 43,
            ZkUniversal = 44,
            TaskDevice = 45,
            ZK_SLK = 46,
            LPR = 47,
            CountDevice = 48,
            NG = 49,
            LedPanel = 50,
            ZKPatrol = 51,
            PCboxTV = 52,
            Raspberry = 53,
            Unknow = 99
        }


        /// <summary>
        /// Severity levels numbered 1 to 4; LogMessage below picks error or debug level directly
        /// and takes none of these.
        /// </summary>
        public enum LogType
        {
            INFO = 1,
            DEBUG = 2,
            ERROR = 3,
            FATAL = 4
        }

        public enum KimaldiKey
        {
            /// <summary>
            /// Implicit numbering continues from num0 = 0, so num9 is 9, GO_IN 10, GO_OUT 11, F1_UP
            /// 12, F2_DOWN 13, ENTER 14 and CLR 15. Inserting a member shifts every later value.
            /// </summary>
            num0 = 0, num1, num2, num3, num4, num5, num6, num7, num8, num9,
            GO_IN, GO_OUT, F1_UP, F2_DOWN, ENTER, CLR
        }

        /// <summary>
        /// The explicit values skip 3, so (KimaldiCardType)3 is not a named member.
        /// </summary>
        public enum KimaldiCardType
        {
            H10_D13 = 0,
            Mifare = 1,
            H8_D10 = 2,
            H6_D8 = 4
        }

        /// <summary>
        /// Starts at 1 and counts up implicitly, so Barcode is 6, and a 0 from an unset field
        /// matches no member.
        /// </summary>
        public enum ReaderTypeKimaldi
        {
            RFID_EM = 1,
            RFID_Mifare,
            Magstripe,
            RFID_H10302,
            RFID_Mifare_Promag,
            Barcode
        }

        /// <summary>
        /// Numbered from 1, so UART_0 is 1 and TTL_1 is 4.
        /// </summary>
        public enum DoorTypeKimaldi
        {
            UART_0 = 1,
            UART_1,
            TTL_0,
            TTL_1
        }

        /// <summary>
        /// IGNORED is 1, OPEN 2 and CLOSED 3, leaving 0 unnamed.
        /// </summary>
        public enum DoorStatusType
        {
            IGNORED = 1,
            OPEN,
            CLOSED
        }

        /// <summary>
        /// Contiguous from 0 to 40 and protected, so only this class and its subclasses can name
        /// these values. Every member has its own case in GetStringFromLastError, so a new member
        /// added without a case there falls to the default text.
        /// </summary>
        protected enum LastError
        {
            Error_Connecting_Device = 0,
            Error_Disconnecting_Device = 1,
            Error_Enabling_Device = 2,
            Error_Restarting_Device = 3,
            Error_ClearAdministrators_Device = 4,
            Error_ClearLog_Device = 5,
            Error_ClearAllData_Device = 6,
            Error_SettingDeviceTime_Device = 7,
            Error_CancelingOperation_Device = 8,
            Error_ChangingState_Device = 9,
            Error_StartingEnroll_Device = 10,
            Error_SettingEnroll_Device = 11,
            Error_SettingUserInfo_Device = 12,
            Error_GettingDeviceInfo_Device = 13,
            Error_GettingFirmwareInfo_Device = 14,
            Error_BeepDevice_Device = 15,
            Error_PlaySound_Device = 16,
            Error_ClearLCD_Device = 17,
            Error_WriteLCD_Device = 18,
            Error_Method_Not_Suported = 19,
            Error_GettingDeviceStatus_Device = 20,
            Error_GettingGeneralLogData_Device = 21,
            Error_DeletingEnrollData_Device = 22,
            Error_GettingUserInfo_Device = 23,
            Error_GettingEnrollDataStr_Device = 24,
            Error_GettingTag_ActiveDevice = 25,
            /// <summary>
            /// Spelled Errot, as it stands; it pairs with failures of RemoveIDFromHashTable.
            /// </summary>
            Errot_RemovingIDFromHashTable = 26,
            Error_UnspecifiedError = 27,
            Error_StartingGPRS_Server = 28,
            Error_StopingGRPS_Server = 29,
            Error_ReleasingMovimentsOnBuffer = 30,
            Error_ProcessingReceivedAttLogGPRS = 31,
            Error_GettingAllUserInfo = 32,
            Error_GettingProductCode_Device = 33,
            Error_SettingCardNumber = 34,
            Error_UnlockingDoor = 35,
            Error_SettingAccessPeriodOfTime = 36,
            Error_ReadingRfidCard = 37,
            Error_GetWorkCode = 38,
            Error_SetWorkCode = 39,
            Error_DeleteWorkCode = 40
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter overwrites the mode stored by the Suprema overload, so the value read is
        /// whichever was written last.
        /// </summary>
        public int SupremaMode
        {
            get { return _supremaMode; }
            set { _supremaMode = value; }
        }

        /// <summary>
        /// Only the two overloads that take a PushServer set _isAdms at construction; on every
        /// other path it starts false.
        /// </summary>
        public bool IsAdms
        {
            get { return _isAdms; }
            set { _isAdms = value; }
        }

        public bool DeleteMovimentsAfterImport
        {
            get { return _deleteMovimentsAfterImport; }
            set { _deleteMovimentsAfterImport = value; }
        }

        /// <summary>
        /// Reads -1 unless the Inbio overload or this setter supplied another value.
        /// </summary>
        public int InbioEventTrigger
        {
            get { return _inbioEventTrigger; }
            set { _inbioEventTrigger = value; }
        }

        /// <summary>
        /// Wraps _accessDevice; the property name differs from the field's.
        /// </summary>
        public bool IsAccessDevice
        {
            get { return _accessDevice; }
            set { _accessDevice = value; }
        }

        public bool IsIntegrated
        {
            get { return _isIntegrated; }
            set { _isIntegrated = value; }
        }

        public bool NeedCardConversion
        {
            get { return _needCardConversion; }
            set { _needCardConversion = value; }
        }

        public bool NeedSentTwoCards
        {
            get { return _needSentTwoCards; }
            set { _needSentTwoCards = value; }
        }

        public int NumberToAddTwoCards
        {
            get { return _numberToAddTwoCards; }
            set { _numberToAddTwoCards = value; }
        }

        /// <summary>
        /// Wraps _timeDevice, which every constructor assigns.
        /// </summary>
        public bool IsTimeDevice
        {
            get { return _timeDevice; }
            set { _timeDevice = value; }
        }

        /// <summary>
        /// Read-only from outside. No member here writes _lastErrorString after construction, so
        /// any message must be stored into the field by a derived class.
        /// </summary>
        public string LastErrorString
        {
            get { return _lastErrorString; }
        }

        public string SerialNumberZK
        {
            get { return _serialNumberZK; }
            set { _serialNumberZK = value; }
        }

        /// <summary>
        /// Translates the current _lastError into fixed Portuguese text without storing it, so a
        /// derived class that wants the text in LastErrorString has to copy the result into
        /// _lastErrorString itself. Each of the 41 members from 0 to 40 has its own case; for
        /// example, Error_UnlockingDoor (35) yields the door-opening message.
        /// </summary>
        protected string GetStringFromLastError()
        {
            switch (_lastError)
            {
                case LastError.Error_Connecting_Device: return "Erro ao tentar estabelecer ligação com o equipamento!";
                case LastError.Error_Disconnecting_Device: return "Erro ao tentar quebrar ligação com o equipamento!";
                case LastError.Error_Enabling_Device: return "Erro ao tentar activar equipamento!";
                case LastError.Error_Restarting_Device: return "Erro ao tentar reiniciar equipamento!";
                case LastError.Error_ClearAdministrators_Device: return "Erro ao tentar apagar administradores!";
                case LastError.Error_ClearLog_Device: return "Erro ao tentar apagar registos!";
                case LastError.Error_ClearAllData_Device: return "Erro ao tentar apagar toda a informação do dispositivo!";
                case LastError.Error_SettingDeviceTime_Device: return "Erro ao tentar alterar a hora no equipamento!";
                case LastError.Error_CancelingOperation_Device: return "Erro ao tentar cancelar a operação!";
                case LastError.Error_ChangingState_Device: return "Erro ao tentar mudar o estado do equipamento!";
                case LastError.Error_StartingEnroll_Device: return "Erro ao iniciar o registo da impressão digital!";
                case LastError.Error_SettingEnroll_Device: return "Erro ao registar a impressão digital no equipamento!";
                case LastError.Error_SettingUserInfo_Device: return "Erro ao registar utilizador no equipamento!";
                case LastError.Error_GettingDeviceInfo_Device: return "Erro ao obter informação do equipamento!";
                case LastError.Error_GettingFirmwareInfo_Device: return "Erro ao obter a versão do firmware do equipamento!";
                case LastError.Error_BeepDevice_Device: return "Erro ao tentar emitir sinal sonoro!";
                case LastError.Error_PlaySound_Device: return "Erro ao reproduzir som!";
                case LastError.Error_ClearLCD_Device: return "Erro ao tentar limpar LCD!";
                case LastError.Error_WriteLCD_Device: return "Erro ao escrever para o LCD!";
                case LastError.Error_Method_Not_Suported: return "Funcionalidade não suportada!";
                case LastError.Error_GettingDeviceStatus_Device: return "Erro ao tentar obter o estado do equipamento!";
                case LastError.Error_GettingGeneralLogData_Device: return "Erro ao tentar obter os logs do equipamento!";
                case LastError.Error_DeletingEnrollData_Device: return "Erro ao tentar apagar as impressões digitais do utilizador!";
                case LastError.Error_GettingUserInfo_Device: return "Erro ao tentar obter a informação do utilizador!";
                case LastError.Error_GettingEnrollDataStr_Device: return "Erro ao tentar obter as impressões digitais do utilizador!";
                case LastError.Error_GettingTag_ActiveDevice: return "Erro ao tentar lêr tag activa!";
                case LastError.Errot_RemovingIDFromHashTable: return "Erro ao tentar eliminar a tag da lista";
                case LastError.Error_UnspecifiedError: return "Ocorreu um erro não especificado";
                case LastError.Error_StartingGPRS_Server: return "Erro ao iniciar o servidor de GRPS!";
                case LastError.Error_StopingGRPS_Server: return "Erro ao parar o servidor de GRPS!";
                case LastError.Error_ReleasingMovimentsOnBuffer: return "Erro ao libertar os movimentos do buffer do dispositivo";
                case LastError.Error_ProcessingReceivedAttLogGPRS: return "Erro ao processar movimento recebido através do GRPS";
                case LastError.Error_GettingAllUserInfo: return "Erro ao tentar obter informação de todos os utilizadores!";
                case LastError.Error_GettingProductCode_Device: return "Erro ao obter o numero de série do equipamento!";
                case LastError.Error_SettingCardNumber: return "Erro ao guardar o numero de cartão no equipamento!";
                case LastError.Error_UnlockingDoor: return "Erro ao abrir a porta!";
                case LastError.Error_SettingAccessPeriodOfTime: return "Erro ao definir um horário de acesso no dispositivo";
                case LastError.Error_ReadingRfidCard: return "Não foi possível ler o cartão RFID!";
                case LastError.Error_GetWorkCode: return "Não foi possível obter o work code!";
                case LastError.Error_SetWorkCode: return "Não foi possível adicionar o work code!";
                case LastError.Error_DeleteWorkCode: return "Não foi possível eliminar o work code!";
                // Reached only by values outside 0 to 40, such as (LastError)41, and returns the
                // same text as Error_UnspecifiedError.
                default: return "Ocorreu um erro não especificado";
            }
        }

        /// <summary>
        /// The public setter lets outside code mark the connection as connected or not without any
        /// device call.
        /// </summary>
        public Boolean Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }
        public int MachineNumber
        {
            get { return _machineNumber; }
            set { _machineNumber = value; }
        }
        public Boolean Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        public int Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string CommunicationPassword
        {
            get { return _communicationPassword; }
            set { _communicationPassword = value; }
        }
        public string CommunicationLogin
        {
            get { return _communicationLogin; }
            set { _communicationLogin = value; }
        }
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string IdDevice
        {
            get { return _idDevice; }
            set { _idDevice = value; }
        }
        /// <summary>
        /// A stored value of 0 or less reads back as 1000: setting 0 returns 1000, setting -5
        /// returns 1000, and setting 250 returns 250. The field keeps the raw value, so the
        /// substitution happens on every read.
        /// </summary>
        public int TimerBufferInterval
        {
            get { return (_timerBufferInterval > 0 ? _timerBufferInterval : 1000); }
            set { _timerBufferInterval = value; }
        }
        /// <summary>
        /// Has no setter; see _deviceType for why it reads 0 unless a subclass assigns the field.
        /// </summary>
        public DevicesType DeviceType { get { return _deviceType; } }

        public TimeTrackDevicesType TimeTrackDeviceType { get { return _timeTrackDeviceType; } }

        /// <summary>
        /// _isC3 is never assigned in this class, so this reads false unless a derived class sets
        /// the field.
        /// </summary>
        public Boolean IsC3 { get { return _isC3; } }

        /// <summary>
        /// The getter and setter hand out the Hashtable reference itself. Entries a caller adds are
        /// therefore seen by the connection, and replacing it drops the table given at
        /// construction.
        /// </summary>
        public Hashtable DoorDevices
        {
            get { return _doorDevices; }
            set { _doorDevices = value; }
        }

        /// <summary>
        /// Null unless the doorDevices overload built the table, and there is no setter to supply
        /// one later.
        /// </summary>
        public Hashtable DigitalInput
        {
            get { return _digitalInput; }
        }

        /// <summary>
        /// Wraps the private _timeOpen, which no constructor sets, so it starts at 0.
        /// </summary>
        public int TimeOpen
        {
            get { return _timeOpen; }
            set { _timeOpen = value; }
        }

        /// <summary>
        /// No member here assigns _kspIdDevRelations, so this returns null unless a derived class
        /// fills the field.
        /// </summary>
        public Hashtable KspIdDevRelations
        {
            get { return _kspIdDevRelations; }
        }

        public Boolean IsInUse
        {
            get { return _isInUse; }
            set { _isInUse = value; }
        }

        /// <summary>
        /// UseGroups through SecondsToIgnoreMovementsFromIntegrationDevice are auto-properties that
        /// every constructor assigns from its arguments; their public setters can change them
        /// afterwards.
        /// </summary>
        public bool UseGroups { get; set; }

        public int AddHoursInDaylightSavings { get; set; }

        public int DeviceTimeZone { get; set; }

        public int ValueAddInSummerTime { get; set; }

        public bool TimeAndAccessMovementDefinedInDevice { get; set; }

        public bool ExclusiveTaskDevice { get; set; }

        public int SecondsToIgnoreMovementsFromIntegrationDevice { get; set; }

        /* API LICENSES */
        public bool RealTimeMovs { get; set; }
        /// <summary>
        /// UseHttps and RealTimePlatesRecognition are assigned only by the overload taking
        /// communicationLogin, so on every other path both stay false unless set later.
        /// RealTimeMovs, by contrast, is set by every constructor.
        /// </summary>
        public bool UseHttps { get; set; }
        public bool RealTimePlatesRecognition { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// A pair of bytes fixed at construction. With no setters, an instance cannot change once
        /// made, so a different address needs a new object.
        /// </summary>
        public class KSPAdress
        {
            private Byte _appId;
            private Byte _nodeId;

            public Byte AppId { get { return _appId; } }
            public Byte NodeId { get { return _nodeId; } }

            public KSPAdress(Byte appId, Byte nodeId)
            {
                _appId = appId;
                _nodeId = nodeId;
            }
        }

        /// <summary>
        /// Takes an ip and a code, and is the only overload that stores a caller-supplied _code;
        /// the others store an empty string or nothing at all. Port, password and machine number
        /// keep their defaults of 0.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, string ip, string code, Boolean timeDevice, 
            Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion, 
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups,
            int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, 
            bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            // Every overload copies its tail of parameters, from timeDevice to realTimeMovs, into
            // the same fields in the same way. A new shared setting must be added to each
            // overload, or it stays at its default on some construction paths.
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _ip = ip;
            _lastErrorString = "";
            _code = code;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// The only overload that sets UseHttps and RealTimePlatesRecognition, along with login,
        /// password, port and enable. It does not assign _code, which therefore stays null here.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, string ip, int port, bool enable,
            string communicationLogin, string communicationPassword, bool useHttps, bool realTimePlatesRecognition, 
            Boolean timeDevice, Boolean accessDevice, 
            Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion, 
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, 
            int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, 
            bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _ip = ip;
            _port = port;
            _enable = enable;
            _communicationLogin = communicationLogin;
            _communicationPassword = communicationPassword;
            _lastErrorString = "";
            UseHttps = useHttps;
            RealTimePlatesRecognition = realTimePlatesRecognition;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Stores realTimeInterval in _supremaRealTimeInterval but receives no SupremaServer, so
        /// _supremaServer stays null on this path.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, string ip, int port, int realTimeInterval, Boolean timeDevice,
            Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
            Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards,
            bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
            bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, 
            bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _ip = ip;
            _port = port;
            _supremaRealTimeInterval = realTimeInterval;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Takes no network or serial address, so _ip stays null and _port and _comPort stay 0.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, Boolean timeDevice,
            Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion,
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone,
            int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
            int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Stores the uint serial number, the mode, the real-time interval and the SupremaServer
        /// reference; _serialNumber is filled by no other overload.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, uint serialNumber, string ip, int port, int intervalRealTime, int supremaMode,
            SupremaServer.SupremaServer supremaServer, Boolean timeDevice,
            Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion, 
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone,
            int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
            int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _ip = ip;
            _port = port;
            _supremaRealTimeInterval = intervalRealTime;
            _lastErrorString = "";
            _serialNumber = serialNumber;
            _code = string.Empty;
            _supremaMode = supremaMode;
            _supremaServer = supremaServer;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// The only overload without idDevice, so _idDevice stays null until the IdDevice setter
        /// runs, and anything keyed on the id must wait for that.
        /// </summary>
        public DeviceConnection(string name, string location, Boolean timeDevice,
            Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion,
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings,
            int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice,
            bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {

            _name = name;
            _location = location;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Keeps a PushServer, the ADMS flag and the ZK serial number, while _communicationPassword
        /// stays null.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, Boolean enable, int machineNumber,
            Boolean timeDevice, Boolean accessDevice, Boolean isAdms, PushServer.PushServer pushServer, string serialNumberZK,
            Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion, Boolean needSentTwoCards,
            int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
            bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, 
            bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _isAdms = isAdms;
            _serialNumberZK = serialNumberZK;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            _pushServer = pushServer;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Like the previous overload, but it takes a communication password and the Inbio event
        /// trigger instead of a ZK serial number, which stays null here. C# tells the two apart by
        /// the ninth argument: a string communicationPassword here, and a bool timeDevice there.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, Boolean enable, int machineNumber,
            string communicationPassword, Boolean timeDevice, Boolean accessDevice, Boolean isAdms, PushServer.PushServer pushServer,
            Boolean deleteMovimentsAfterImport, int inbioEventTrigger, Boolean isIntegrated, Boolean needCardConversion, 
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, 
            int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
            int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _code = string.Empty;
            _communicationPassword = communicationPassword;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _isAdms = isAdms;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _inbioEventTrigger = inbioEventTrigger;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            _pushServer = pushServer;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Keeps the VirdiServer reference; _pushServer and _supremaServer stay null on this path.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, Boolean enable, int machineNumber,
            VirdiServer.VirdiServer virdiServer, Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
            Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, 
            int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
            int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _code = string.Empty;
            _virdiServer = virdiServer;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        //Zem500 GPRS
        public DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, Boolean enable, int machineNumber, int portGPRS,
            Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion,
            Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, 
            int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, 
            bool realTimeMovs)
        {
            // Besides the TCP port, stores portGPRS, which no other overload sets.
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _portGPRS = portGPRS;
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Serial-line overload: _ip stays null, and _comPort with _bountRate carry the link
        /// settings.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int comPort, int bountRate, Boolean enable, int machineNumber,
             Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
             Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups,
             int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice,
             bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _comPort = comPort;
            _bountRate = bountRate;
            _enable = enable;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Takes a COM port with address, interval, attenuator and bufferMode, but no ip or machine
        /// number, so _bountRate and _machineNumber stay 0.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int comPort, Boolean enable, string address, int interval, int attenuator, Boolean bufferMode,
              Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
              Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups,
              int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice,
              bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _comPort = comPort;
            _deviceAddress = address;
            _interval = interval;
            _attenuator = attenuator;
            _enable = enable;
            _bufferMode = bufferMode;
            _lastErrorString = "";
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Stores both the device ip and a serverIP, plus anvizMode and timerBufferInterval.
        /// Passing 0 or less for the latter makes TimerBufferInterval report 1000, and since no
        /// port is taken, _port stays 0.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int password, string ip, string serverIP, int comPort, int machineNumber,
               int timerBufferInterval, int anvizMode, Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
               Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups,
               int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice,
               bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _serverIP = serverIP;
            _comPort = comPort;
            _timerBufferInterval = timerBufferInterval;
            _machineNumber = machineNumber;
            _lastErrorString = "";
            _code = string.Empty;
            _anvizMode = anvizMode;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Keeps the caller's doorDevices table by reference and creates an empty _digitalInput. It
        /// assigns neither _lastErrorString nor _enable, so LastErrorString reads null here rather
        /// than empty.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, string ip, int tcpPort, Hashtable doorDevices, Boolean timeDevice,
             Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated, Boolean needCardConversion,
             Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings,
             int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
             int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _ip = ip;
            _port = tcpPort;
            _doorDevices = doorDevices;
            _digitalInput = new Hashtable();
            _code = string.Empty;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Takes both serial and TCP settings. It sets neither _lastErrorString nor _code, so both
        /// stay null on this path, as do _doorDevices and _digitalInput.
        /// </summary>
        public DeviceConnection(string idDevice, string name, string location, int comPort, int bountRate, string ip, int tcpPort,
            Boolean enable, Boolean timeDevice, Boolean accessDevice, Boolean deleteMovimentsAfterImport, Boolean isIntegrated,
            Boolean needCardConversion, Boolean needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings,
            int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, 
            int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _comPort = comPort;
            _bountRate = bountRate;
            _ip = ip;
            _port = tcpPort;
            _enable = enable;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            UseGroups = useGroups;
            AddHoursInDaylightSavings = addHoursInDaylightSavings;
            DeviceTimeZone = deviceTimeZone;
            ValueAddInSummerTime = valueAddInSummerTime;
            TimeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            ExclusiveTaskDevice = exclusiveTaskDevice;
            SecondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            RealTimeMovs = realTimeMovs;
            _isInUse = false;
        }

        /// <summary>
        /// Builds an HHmmss string from the 24-hour clock with no separators and drops the date.
        /// For 7:05:09 in the evening, Hour is 19, giving 190509; midnight gives 000000.
        /// </summary>
        protected string ConvertTimeToString(DateTime time)
        {
            // The 00 custom format pads a single digit, so 5 becomes 05; no part exceeds two
            // digits, because hours stop at 23 and minutes and seconds at 59.
            string hour = String.Format("{0:00}", time.Hour);
            string minute = String.Format("{0:00}", time.Minute);
            string second = String.Format("{0:00}", time.Second);

            StringBuilder stringTime = new StringBuilder();

            stringTime.Append(hour).Append(minute).Append(second);
            return stringTime.ToString();
        }

        /// <summary>
        /// Joins each item's ToString result with colons: a list of 1, 2 and 3 gives 1:2:3, a
        /// single item gives just that item, and an empty list gives an empty string. A null list
        /// or a null element throws NullReferenceException.
        /// </summary>
        protected string GetZKListFormatedString(ArrayList list)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i].ToString());
                // Skipping the separator after the last index keeps the result free of a trailing
                // colon.
                if (i != list.Count - 1)
                    sb.Append(":");
            }

            return sb.ToString();
        }

        #endregion

        #region Log

        /// <summary>
        /// This overload logs at error level with the exception through AccessUtils.Log, while the
        /// one-argument overload below logs at debug level, so choosing the overload also chooses
        /// the severity.
        /// </summary>
        protected void LogMessage(string message, Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error(message, ex);
        }

        protected void LogMessage(string message)
        {
            AccessUtils.AccessUtils.Log.Debug(message);
        }

        #endregion

        #region Abstract Methods

        //System
        public abstract Boolean ConnectEthernet();

        /// <summary>
        /// These system calls all return a bool; ConnectEthernet above and ConnectCOM below must
        /// both be implemented by every subclass even when its hardware offers only one link.
        /// </summary>
        public abstract Boolean CheckConnection();

        public abstract Boolean ConnectCOM();

        public abstract Boolean Disconnect();

        public abstract Boolean EnableDevice(Boolean enable);

        public abstract Boolean Restart();

        public abstract Boolean ClearAdministrators();

        /// <summary>
        /// ClearLog and GetGeneralLogData share the same shape: a byPeriod flag followed by a start
        /// and an end date.
        /// </summary>
        public abstract Boolean ClearLog(Boolean byPeriod, DateTime startDate, DateTime endDate);

        public abstract Boolean ClearAllData();

        /// <summary>
        /// Receives the offset as an int argument, although DeviceTimeZone is also stored on the
        /// object.
        /// </summary>
        public abstract Boolean SetDeviceTime(int timeZoneGMT);

        //Fingers 
        public abstract Boolean CancelOperation();

        /// <summary>
        /// StartEnroll reports only success, while StartEnrollWithReturn returns a byte array
        /// instead.
        /// </summary>
        public abstract Boolean StartEnroll(Int32 userId, Int32 fingerID);

        public abstract Byte[] StartEnrollWithReturn(Int32 userId, Int32 fingerID);

        /// <summary>
        /// The three SetEnrollData overloads add, in turn, raw templateBytes and then a
        /// versionFingerPrint; all three are abstract, so every subclass must implement each one.
        /// </summary>
        public abstract Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword);

        public abstract Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword, Byte[] templateBytes);

        public abstract Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword, Byte[] templateBytes, int versionFingerPrint);

        /// <summary>
        /// Receives the machine number as an argument rather than reading _machineNumber.
        /// </summary>
        public abstract Boolean SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);

        /// <summary>
        /// Both SetUserInfo overloads take the card number, start time and end time as strings; the
        /// longer one adds hasAccess and a group.
        /// </summary>
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime);

        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime);

        /// <summary>
        /// The first two SetCompleteUserInfo overloads take the RFID card as a UInt32 and faces as
        /// bytes. The third takes the card as a string and faces as a DataTable, and only the last
        /// two carry a scheduleGroup.
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, UInt32 RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, Byte[] faceTemplates);

        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, UInt32 RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, int scheduleGroup, Byte[] faceTemplates);

        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces);

        public abstract Boolean StartIdentifyMode();

        //Get Information

        public abstract DataTable GetUserInfo(int dwEnrollNumber);

        /// <summary>
        /// GetAllUserInfo comes with no arguments and with flags for fingerprints, faces and palms,
        /// while GetAllUserInfoInbioDoors takes a doorsInBio value instead of the face and palm
        /// flags.
        /// </summary>
        public abstract DataTable GetAllUserInfo();

        public abstract DataTable GetAllUserInfo(Boolean getFingerPrints, Boolean getFaces, Boolean getPalm);

        public abstract DataTable GetAllUserInfoInbioDoors(Boolean getFingerPrints, int doorsInBio);

        /// <summary>
        /// GetDeviceInfo and GetDeviceStatus both take an int selector and return an int.
        /// </summary>
        public abstract int GetDeviceInfo(int dwInfo);

        public abstract string FirmwareVersion();

        public abstract string ProductCode();

        public abstract Boolean Beep(int delayMS);

        public abstract Boolean PlaySound(int index);

        public abstract Boolean ClearLCD();

        public abstract Boolean WriteToLCD(int row, int col, string text);

        public abstract int GetDeviceStatus(int dwInfo);

        public abstract DataTable GetGeneralLogData(Boolean byPeriod, DateTime startDate, DateTime endDate);

        public abstract Boolean DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);

        //Get From Devices
        public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);

        /// <summary>
        /// Returns void, so unlike its neighbours it cannot report failure through its return
        /// value.
        /// </summary>
        public abstract void SetCardNumber(int index, UInt32 cardNumber);

        public abstract Boolean RefreshData();

        public abstract Boolean ReleaseMovimentsOnBuffer();

        public abstract Boolean StartRealTimeReads();

        public abstract Boolean StopRealTimeReads();

        /// <summary>
        /// Failures of this call have their own LastError member, Errot_RemovingIDFromHashTable.
        /// </summary>
        public abstract Boolean RemoveIDFromHashTable(string key);

        /// <summary>
        /// This UnlockDoor takes a delay and a door number; the later overload adds an idDevice and
        /// a manualClosing flag.
        /// </summary>
        public abstract Boolean UnlockDoor(int delay, int doorNumber);

        /// <summary>
        /// Takes three start and stop pairs, each passed as a full DateTime value.
        /// </summary>
        public abstract Boolean SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);

        //Kimaldi
        public abstract Boolean SetUserTZ(int enrollNumber, ArrayList timeZoneIds);

        /// <summary>
        /// Along with SetUserTZ, these calls receive user and group time zone ids as ArrayList
        /// values and a week schedule as a Hashtable.
        /// </summary>
        public abstract Boolean EnableUser(int enrollNumber, Boolean enable);

        public abstract Boolean SetUserGroup(int enrollNumber, string idGroup, int userGroup);

        public abstract Boolean SetGroupTZ(int groupId, ArrayList timeZoneIds);

        public abstract Boolean SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone);

        /// <summary>
        /// Returns a DataTable like GetGeneralLogData but takes no period.
        /// </summary>
        public abstract DataTable GetNewRecords();

        /// <summary>
        /// This Restart overload receives a device id, unlike the parameterless Restart above.
        /// </summary>
        public abstract bool Restart(string idDevice);

        public abstract bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing);

        /// <summary>
        /// InitSDK is an instance member, whereas the static fields above that are named for SDK
        /// state are shared by all instances.
        /// </summary>
        public abstract bool InitSDK();

        /// <summary>
        /// Takes an activate flag per door rather than a delay.
        /// </summary>
        public abstract bool SwitchRelay(string idDevice, int doorNumber, bool activate);

        #region ZKPush

        /// <summary>
        /// ReadCard reports only success; ReadCardWithReturn yields its result as a string.
        /// </summary>
        public abstract Boolean ReadCard();

        public abstract string ReadCardWithReturn();

        public abstract string ReadFingerPrint();

        /// <summary>
        /// ReadFingerPrint returns a string, while this ZkUSBv10 variant returns a DataTable.
        /// </summary>
        public abstract DataTable ReadFingerPrintZKUSBv10();

        /// <summary>
        /// After the id come 30 ints: three for each of the seven weekdays (21) and three for each
        /// of three holiday sets (9), in the order Sun to Sat and then Hol1 to Hol3. A call with
        /// values in the wrong order still compiles, since all of them are int.
        /// </summary>
        public abstract Boolean SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3);

        public abstract Boolean SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);

        /// <summary>
        /// Takes 24 settings in six groups of four, one per door, for name, lock duration, punch
        /// time, sensor, status delay and lock flag.
        /// </summary>
        public abstract Boolean SetInBioConfigurations(string door1Name, string door2Name, string door3Name, string door4Name, int door1LockDuration, int door2LockDuration, int door3LockDuration, int door4LockDuration, int door1PunchTime, int door2PunchTime, int door3PunchTime, int door4PunchTime, string door1Sensor, string door2Sensor, string door3Sensor, string door4Sensor, int door1StatusDelay, int door2StatusDelay, int door3StatusDelay, int door4StatusDelay, bool door1Lock, bool door2Lock, bool door3Lock, bool door4Lock);

        public abstract string getDoorName();

        public abstract Boolean setInbioParameters(string value);

        /// <summary>
        /// setInbioEvents and deleteInbioEvents each take a single string value.
        /// </summary>
        public abstract Boolean setInbioEvents(string value);
        public abstract Boolean deleteInbioEvents(string value);

        /// <summary>
        /// The work code methods return strings rather than bools; their failures have their own
        /// LastError members, 38 to 40.
        /// </summary>
        public abstract string getWorkCode(string workCodeId);

        public abstract string setWorkCode(string workCodeId, string workCodeName);

        public abstract string deleteWorkCode(string workCodeId);
        /// <summary>
        /// Multi-card setup takes an index, a door id and five group strings, whereas deletion
        /// takes only an index and a group.
        /// </summary>
        public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);
        public abstract bool deleteInbioMultiCard(string index, string group);
        #endregion

        #region ZKNewDevice
        /// <summary>
        /// ReadTag returns the tag as a String, while WriteTag writes a given tag number and
        /// reports success.
        /// </summary>
        public abstract String ReadTag();

        public abstract Boolean WriteTag(string tagNumber);

        public abstract String ReadSystemInfo();

        public abstract String ReadConfig();

        /// <summary>
        /// Network settings are strings here, port included, unlike the int ports stored by the
        /// constructors.
        /// </summary>
        public abstract Boolean SetConfigurations(Boolean dhcp, Boolean useServer, Boolean syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, String port);
        #endregion

        #region Suprema
        /// <summary>
        /// Takes an explicit machine number, an enroll number, an index and a template string.
        /// </summary>
        public abstract Boolean SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);

        /// <summary>
        /// Because strResult is an out parameter, C# requires every override to assign it before
        /// returning normally, even when the call fails.
        /// </summary>
        public abstract Boolean InbioData(int type, string tableName, string data, string filter, string options, out string strResult);

        public abstract Boolean SendInbioInformation();
        #endregion

        #region ZkLive
        /// <summary>
        /// Takes a path and returns a String.
        /// </summary>
        public abstract String ScreenShot(String path);

        /// <summary>
        /// The three LED panel calls address a window number; the static variant adds width and
        /// height, and the picture variant sends a picture string instead of text.
        /// </summary>
        public abstract Boolean SendTextLedPanel(int window, string text, string color, int font);

        public abstract Boolean SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height);

        public abstract Boolean SendPictureLedPanel(int window, int width, int height, string picture);

        public abstract Boolean SupremaRemoveDoor();

        /// <summary>
        /// Takes the door name and timeout, with relay, doorPort and doorSwitchType as plain ints.
        /// </summary>
        public abstract Boolean SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType);

        public abstract Boolean SupremaAuthConfig(string authMode, Boolean useServerMatching, Boolean useFullAccess, int authTimeout);

        /// <summary>
        /// SupremSystemConfig, named as it stands, takes its own timezone int alongside the stored
        /// DeviceTimeZone.
        /// </summary>
        public abstract Boolean SupremSystemConfig(int timezone, Boolean syncTime, Boolean useInterphone, Boolean keyEncrypted, Boolean useJobCode, Boolean useAlphanumericID, int cameraFrequency, Boolean secureTamper);

        #endregion

        #endregion
    }
}
