/*
 * Turns text lines into the device events a hardware driver would raise, and answers the driver
 * API for a device that has no hardware behind it. Feed splits a line on spaces and picks the
 * event by its first word. It builds the event arguments from the remaining words through
 * VerifyArgs and Pairs, together with the identity fields the constructor passed to the base.
 * ConnectEthernet and Disconnect flip the _connected flag that CheckConnection reads and raise the
 * matching event, while SetUserTZ and SetAccessPeriodOfTime only log what they are given. Every
 * other override goes through NotSupported, which sets the shared _lastError and _lastErrorString
 * before handing back a failure value.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DeviceConnections.Example
{
    // A device whose real-time feed is the console: each line that Feed takes stands for what a driver reads off its device.
    public class ConsoleDevice : DeviceConnection
    {
        // A TCP device: no real-time interval, an integrated access device with real-time movements, the other settings off.
        public ConsoleDevice(string idDevice, string name, string location, string ip, int port)
            : base(idDevice, name, location, ip, port, 0, false, true, false, true, false, false, 0, false, 0, 0, 0, false, false, 0, true)
        {
        }

        // Raises the event of the line's first word, filled from its values; returns false for an unknown word.
        public bool Feed(string line)
        {
            // RemoveEmptyEntries collapses runs of spaces, so "card   42" gives the two words card
            // and 42. A blank line gives no words at all, so words[0] throws
            // IndexOutOfRangeException, which the catch below logs.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Every parse in the cases below can throw on a malformed line. The filter on the
            // catch lists the kinds such lines produce, so Feed logs them instead of passing them
            // to its caller, while any other exception still propagates.
            try
            {
                // The command word is matched exactly and case-sensitively, unlike the enum values
                // parsed in some cases, which ignore case.
                switch (words[0])
                {
                    // verify and verifyanviz read the same two numbers through VerifyArgs and
                    // differ only in the event they raise.
                    case "verify": UserVerify(this, VerifyArgs(words)); break;
                    case "verifyanviz": UserVerifyAnviz(this, VerifyArgs(words)); break;
                    // notverify reads no further words, so anything after it on the line is
                    // ignored.
                    case "notverify": UserNotVerify(this, new DeviceConnNotVerifyEventArgs(_idDevice, _name, _ip, DateTime.Now)); break;
                    case "error":
                        // The error code is set before its text is built by
                        // GetStringFromLastError, the same order NotSupported keeps, and the event
                        // then carries LastErrorString.
                        _lastError = LastError.Error_Connecting_Device;
                        _lastErrorString = GetStringFromLastError();
                        ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, LastErrorString));
                        break;
                    // The format is enroll, two numbers and a template word, and the template is
                    // passed both as text and as its length. For example, "enroll 12 0 ABCD" gives
                    // 12, 0, length 4 and ABCD, with "OK" and 0 filled in between.
                    case "enroll": EnrollFingerDevice(this, new EnrollFingerEventArgs(_idDevice, _name, _ip, int.Parse(words[1]), int.Parse(words[2]), words[3].Length, "OK", DateTime.Now, 0, words[3])); break;
                    // Convert.FromHexString needs an even count of hex digits, so "0A1B" gives the
                    // two bytes 0x0A and 0x1B. An odd count such as "0A1", or a non-hex character,
                    // throws FormatException, which the catch covers.
                    case "enrollusb": EnrollFingerUSB(this, new EnrollFingerUSBEventArgs(_idDevice, _name, DateTime.Now, Convert.FromHexString(words[1]))); break;
                    case "finger": FingerOnDevice(this, new FingerEventArgs(_idDevice, _name, _ip, int.Parse(words[1]))); break;
                    // UInt32.Parse throws OverflowException for a negative number or one above
                    // 4294967295, and the catch covers it.
                    case "card": RFIDCardVerify(this, new RFIDCardVerifyEventArgs(_idDevice, _name, _ip, UInt32.Parse(words[1]))); break;
                    case "image": ReceiveFingerImage(this, new ReceiveFingerImageEventArgs(_idDevice, _name, _ip, Convert.FromHexString(words[1]))); break;
                    // The fifth word is parsed with the invariant culture, so "12.5" reads as
                    // twelve and a half whatever the machine's locale.
                    case "tag": ActiveTagReceived(this, new ActiveTagReceivedEventArgs(_idDevice, _name, words[1], words[2], words[3], Decimal.Parse(words[4], CultureInfo.InvariantCulture))); break;
                    // cumulative, realtime, newmembers and updatemembers all turn the words after
                    // the command into a table through Pairs. For example, "cumulative a=1 b=2"
                    // gives the string values "1" under a and "2" under b.
                    case "cumulative": ActiveTagCumulativeListReceived(this, new ActiveTagCumulativeListReceivedEventArgs(_idDevice, _name, Pairs(words))); break;
                    case "realtime": ActiveTagRealTimeListReceived(this, new ActiveTagRealTimeListReceivedEventArgs(_idDevice, _name, Pairs(words))); break;
                    case "newmembers": ActiveCumulativeListNewRecieved(this, new ActiveCumulativeListNewRecievedEventArgs(_idDevice, _name, Pairs(words))); break;
                    case "updatemembers": ActiveCumulativeListUpdateRecieved(this, new ActiveCumulativeListUpdateRecievedEventArgs(_idDevice, _name, Pairs(words))); break;
                    // The door type is parsed ignoring case, and an unknown name throws
                    // ArgumentException. The second word fills two arguments and the device id
                    // fills two more.
                    case "kimaldicard": CardVerifyKimaldi(this, new CardVerifyKimaldiEventArgs(_idDevice, _name, _ip, Enum.Parse<DoorTypeKimaldi>(words[1], true), words[2], words[2], _idDevice)); break;
                    case "button": CardVerifyKimaldiButtonClicked(this, new CardVerifyKimaldiButtonClickEventArgs(words[1], _idDevice)); break;
                    // Unlike the other cases, the key and digital input events are raised without
                    // a sender argument.
                    case "key": KimaldiOnKey(new KimaldiOnKeyEventArgs(Enum.Parse<KimaldiKey>(words[1], true))); break;
                    // The input states come from key=value words, as in "input 1=on", read by
                    // Pairs.
                    case "input": KimaldiOnDigitalInput(new KimaldiOnDigitalInputEventArgs(Pairs(words), _idDevice, _idDevice)); break;
                    // The second word names the door and the third is parsed case-insensitively as
                    // a DoorStatusType.
                    case "door": ChangeDoorStatus(this, new DoorStatusEventArgs(_idDevice, words[1], _name, Enum.Parse<DoorStatusType>(words[2], true))); break;
                    case "uhf": TagUHF(this, new TagUHFReceived(_idDevice, words[1], _name)); break;
                    // schedule reads no words beyond the command.
                    case "schedule": UHFSchedule(this, new UHFReaderSchedule(_idDevice, _name)); break;
                    case "plate": LprPlate(this, new LprPlateReceived(_idDevice, words[1], _name, words[2], _ip)); break;
                    // count passes the whole raw line alongside its two parsed numbers, so "count
                    // 3 1" gives 3 and 1 with the text "count 3 1".
                    case "count": CountPeople(this, new CountPeopleReceived(_idDevice, line, _name, int.Parse(words[1]), int.Parse(words[2]), 0, _ip)); break;
                    // inbio takes four numbers: the first goes before the fixed true and the
                    // current time, and the other three follow them.
                    case "inbio": InbioEventTriggerReceived(this, new InbioEventTriggerEventArgs(_idDevice, _name, int.Parse(words[1]), true, DateTime.Now, int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4]))); break;
                    // Only an unrecognised command word returns false. A known word whose values
                    // fail to parse is logged by the catch and still reaches return true.
                    default: return false;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is IndexOutOfRangeException)
            {
                // The message quotes the full line and the exception text, and the exception
                // itself is passed to LogMessage too.
                LogMessage("Line not fed, its values don't parse: '" + line + "' (" + ex.Message + ")", ex);
            }
            return true;
        }

        // verify <enroll number> <verify method>
        private DeviceConnVerifyEventArgs VerifyArgs(string[] words)
        {
            // Reads the second and third words as numbers, and the remaining arguments are fixed
            // to 0 or empty strings. A missing word throws IndexOutOfRangeException, which Feed
            // catches.
            return new DeviceConnVerifyEventArgs(_idDevice, _name, _ip, int.Parse(words[1]), int.Parse(words[2]), DateTime.Now, 0, string.Empty, string.Empty, 0, 0);
        }

        // key=value words after the first
        private static Hashtable Pairs(string[] words)
        {
            // A new table is built on every call, so each raised event gets its own set of pairs.
            Hashtable pairs = new Hashtable();
            // Starts at 1 to skip the command word, so a line holding only the command gives an
            // empty table.
            for (int i = 1; i < words.Length; i++)
            {
                // Splits on every '=' but keeps only the first two pieces, so "a=b=c" stores b
                // under a. A word with no '=' has no pair[1] and throws IndexOutOfRangeException
                // back to Feed.
                string[] pair = words[i].Split('=');
                // The indexer overwrites, so a repeated key keeps its last value: "x=1 x=2" leaves
                // "2" under x.
                pairs[pair[0]] = pair[1];
            }
            return pairs;
        }

        // The "not supported" path that the base offers a driver: sets the last error, logs it and gives back the result.
        private T NotSupported<T>(T result, [CallerMemberName] string operation = "")
        {
            // The error code is set before GetStringFromLastError builds its text, and both stay
            // set after the call returns.
            _lastError = LastError.Error_Method_Not_Suported;
            _lastErrorString = GetStringFromLastError();
            // CallerMemberName fills operation with the name of the calling override, so Beep logs
            // "Beep: " followed by the error text.
            LogMessage(operation + ": " + _lastErrorString);
            // Being generic lets each override pass in and get back its own failure value
            // unchanged: false, null, 0 or an empty string.
            return result;
        }

        public override Boolean ConnectEthernet()
        {
            // The flag is set before the event is raised, so a handler that calls CheckConnection
            // already sees true. No network connection is opened.
            _connected = true;
            ConnectedDevice(this, _idDevice);
            return true;
        }

        public override Boolean Disconnect()
        {
            // The flag is cleared before DisconnectedDevice is raised, for the same reason as in
            // ConnectEthernet.
            _connected = false;
            DisconnectedDevice(this, _idDevice);
            return true;
        }

        public override Boolean CheckConnection()
        {
            // Reports only the flag kept by ConnectEthernet and Disconnect.
            return _connected;
        }

        public override Boolean SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            // Only logs the enroll number and the time zone list formatted by
            // GetZKListFormatedString, then reports success.
            LogMessage("User " + enrollNumber + " time zones " + GetZKListFormatedString(timeZoneIds));
            return true;
        }

        public override Boolean SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            // The times are kept in start/stop order, so the logged line reads start1 stop1 start2
            // stop2 start3 stop3, each formatted by ConvertTimeToString.
            DateTime[] times = { startTime1, stopTime1, startTime2, stopTime2, startTime3, stopTime3 };
            LogMessage("Access periods " + String.Join(" ", Array.ConvertAll(times, ConvertTimeToString)));
            return true;
        }

        public override Boolean InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            // An out parameter must be assigned before the method returns, so strResult is set to
            // empty ahead of the not-supported result.
            strResult = string.Empty;
            return NotSupported(false);
        }

        /// <summary>
        /// Each override from here on changes no device state and returns NotSupported's failure
        /// value, logging under its own method name.
        /// </summary>
        public override Boolean ConnectCOM() { return NotSupported(false); }
        public override Boolean EnableDevice(Boolean enable) { return NotSupported(false); }
        public override Boolean Restart() { return NotSupported(false); }
        public override Boolean ClearAdministrators() { return NotSupported(false); }
        public override Boolean ClearLog(Boolean byPeriod, DateTime startDate, DateTime endDate) { return NotSupported(false); }
        public override Boolean ClearAllData() { return NotSupported(false); }
        public override Boolean SetDeviceTime(int timeZoneGMT) { return NotSupported(false); }
        public override Boolean CancelOperation() { return NotSupported(false); }
        public override Boolean StartEnroll(Int32 userId, Int32 fingerID) { return NotSupported(false); }
        /// <summary>
        /// Overrides that return arrays or tables give back null here rather than an empty value.
        /// </summary>
        public override Byte[] StartEnrollWithReturn(Int32 userId, Int32 fingerID) { return NotSupported<Byte[]>(null); }
        public override Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword) { return NotSupported(false); }
        public override Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword, Byte[] templateBytes) { return NotSupported(false); }
        public override Boolean SetEnrollData(int dwEnrollNumber, Int32 dwBackupNumber, Int32 dwMachinePrivilege, string dwEnrollData, Int32 dwPassword, Byte[] templateBytes, int versionFingerPrint) { return NotSupported(false); }
        public override Boolean SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length) { return NotSupported(false); }
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime) { return NotSupported(false); }
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime) { return NotSupported(false); }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, UInt32 RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, Byte[] faceTemplates) { return NotSupported(false); }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, UInt32 RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, int scheduleGroup, Byte[] faceTemplates) { return NotSupported(false); }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, Byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces) { return NotSupported(false); }
        public override Boolean StartIdentifyMode() { return NotSupported(false); }
        public override DataTable GetUserInfo(int dwEnrollNumber) { return NotSupported<DataTable>(null); }
        public override DataTable GetAllUserInfo() { return NotSupported<DataTable>(null); }
        public override DataTable GetAllUserInfo(Boolean getFingerPrints, Boolean getFaces, Boolean getPalm) { return NotSupported<DataTable>(null); }
        public override DataTable GetAllUserInfoInbioDoors(Boolean getFingerPrints, int doorsInBio) { return NotSupported<DataTable>(null); }
        /// <summary>
        /// Integer results come back as 0.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo) { return NotSupported(0); }
        /// <summary>
        /// String results come back as empty strings.
        /// </summary>
        public override string FirmwareVersion() { return NotSupported(string.Empty); }
        public override string ProductCode() { return NotSupported(string.Empty); }
        public override Boolean Beep(int delayMS) { return NotSupported(false); }
        public override Boolean PlaySound(int index) { return NotSupported(false); }
        public override Boolean ClearLCD() { return NotSupported(false); }
        public override Boolean WriteToLCD(int row, int col, string text) { return NotSupported(false); }
        public override int GetDeviceStatus(int dwInfo) { return NotSupported(0); }
        public override DataTable GetGeneralLogData(Boolean byPeriod, DateTime startDate, DateTime endDate) { return NotSupported<DataTable>(null); }
        public override Boolean DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber) { return NotSupported(false); }
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber) { return NotSupported<DataTable>(null); }
        /// <summary>
        /// SetCardNumber returns nothing, so NotSupported is called only to set the error and log
        /// it, and its 0 result is dropped.
        /// </summary>
        public override void SetCardNumber(int index, UInt32 cardNumber) { NotSupported(0); }
        public override Boolean RefreshData() { return NotSupported(false); }
        public override Boolean ReleaseMovimentsOnBuffer() { return NotSupported(false); }
        public override Boolean StartRealTimeReads() { return NotSupported(false); }
        public override Boolean StopRealTimeReads() { return NotSupported(false); }
        public override Boolean RemoveIDFromHashTable(string key) { return NotSupported(false); }
        public override Boolean UnlockDoor(int delay, int doorNumber) { return NotSupported(false); }
        public override Boolean EnableUser(int enrollNumber, Boolean enable) { return NotSupported(false); }
        public override Boolean SetUserGroup(int enrollNumber, string idGroup, int userGroup) { return NotSupported(false); }
        public override Boolean SetGroupTZ(int groupId, ArrayList timeZoneIds) { return NotSupported(false); }
        public override Boolean SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone) { return NotSupported(false); }
        public override DataTable GetNewRecords() { return NotSupported<DataTable>(null); }
        /// <summary>
        /// The overloads taking a device id fail the same way without comparing that id with this
        /// device's own.
        /// </summary>
        public override bool Restart(string idDevice) { return NotSupported(false); }
        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing) { return NotSupported(false); }
        public override bool InitSDK() { return NotSupported(false); }
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate) { return NotSupported(false); }
        public override Boolean ReadCard() { return NotSupported(false); }
        public override string ReadCardWithReturn() { return NotSupported(string.Empty); }
        public override string ReadFingerPrint() { return NotSupported(string.Empty); }
        public override DataTable ReadFingerPrintZKUSBv10() { return NotSupported<DataTable>(null); }
        public override Boolean SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3) { return NotSupported(false); }
        public override Boolean SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId) { return NotSupported(false); }
        public override Boolean SetInBioConfigurations(string door1Name, string door2Name, string door3Name, string door4Name, int door1LockDuration, int door2LockDuration, int door3LockDuration, int door4LockDuration, int door1PunchTime, int door2PunchTime, int door3PunchTime, int door4PunchTime, string door1Sensor, string door2Sensor, string door3Sensor, string door4Sensor, int door1StatusDelay, int door2StatusDelay, int door3StatusDelay, int door4StatusDelay, bool door1Lock, bool door2Lock, bool door3Lock, bool door4Lock) { return NotSupported(false); }
        public override string getDoorName() { return NotSupported(string.Empty); }
        public override Boolean setInbioParameters(string value) { return NotSupported(false); }
        public override Boolean setInbioEvents(string value) { return NotSupported(false); }
        public override Boolean deleteInbioEvents(string value) { return NotSupported(false); }
        public override string getWorkCode(string workCodeId) { return NotSupported(string.Empty); }
        public override string setWorkCode(string workCodeId, string workCodeName) { return NotSupported(string.Empty); }
        public override string deleteWorkCode(string workCodeId) { return NotSupported(string.Empty); }
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5) { return NotSupported(false); }
        public override bool deleteInbioMultiCard(string index, string group) { return NotSupported(false); }
        public override String ReadTag() { return NotSupported(string.Empty); }
        public override Boolean WriteTag(string tagNumber) { return NotSupported(false); }
        public override String ReadSystemInfo() { return NotSupported(string.Empty); }
        public override String ReadConfig() { return NotSupported(string.Empty); }
        public override Boolean SetConfigurations(Boolean dhcp, Boolean useServer, Boolean syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, String port) { return NotSupported(false); }
        public override Boolean SetPalm(int machineNumber, int dwEnrollNumber, int index, string template) { return NotSupported(false); }
        public override Boolean SendInbioInformation() { return NotSupported(false); }
        public override String ScreenShot(String path) { return NotSupported(string.Empty); }
        public override Boolean SendTextLedPanel(int window, string text, string color, int font) { return NotSupported(false); }
        public override Boolean SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height) { return NotSupported(false); }
        public override Boolean SendPictureLedPanel(int window, int width, int height, string picture) { return NotSupported(false); }
        public override Boolean SupremaRemoveDoor() { return NotSupported(false); }
        public override Boolean SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType) { return NotSupported(false); }
        public override Boolean SupremaAuthConfig(string authMode, Boolean useServerMatching, Boolean useFullAccess, int authTimeout) { return NotSupported(false); }
        public override Boolean SupremSystemConfig(int timezone, Boolean syncTime, Boolean useInterphone, Boolean keyEncrypted, Boolean useJobCode, Boolean useAlphanumericID, int cameraFrequency, Boolean secureTamper) { return NotSupported(false); }
    }
}
