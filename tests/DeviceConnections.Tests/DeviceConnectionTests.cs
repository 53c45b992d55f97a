/*
 * xUnit tests that drive a ConsoleDevice through its operations and through text lines given to
 * Feed. They observe it in two ways: a list that reflection-attached handlers fill with every
 * public DeviceConnection event, and a log4net MemoryAppender that all tests share. After each
 * step, Single requires exactly one raise of the expected event and clears the list for the next
 * step. Log checks first clear the shared appender so earlier tests leave nothing behind. One test
 * runs Program.Main with the console redirected and then restores it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DeviceConnections.Example;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace DeviceConnections.Tests
{
    public class DeviceConnectionTests
    {
        /// <summary>
        /// Initialized once with the class, so every test reads and clears the same appender.
        /// </summary>
        private static readonly MemoryAppender Memory = ConfigureLog();

        // One valid line for each event word of ConsoleDevice.Feed.
        private static readonly string[] EveryEventLine =
        {
            "verify 12 1", "verifyanviz 12 1", "notverify", "error", "enroll 12 0 TPL", "enrollusb 0A0B", "finger 80", "card 123",
            "image FF00", "tag 1 Active 99 21.5", "cumulative 99=1", "realtime 99=1", "newmembers 99=1", "updatemembers 99=1",
            "kimaldicard UART_0 123", "button GO_IN", "key ENTER", "input 1=on", "door 1 OPEN", "uhf E200", "schedule",
            "plate AA-12-BB cam.jpg", "count 3 1", "inbio 8 1 0 1"
        };

        private static MemoryAppender ConfigureLog()
        {
            MemoryAppender memory = new MemoryAppender();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(AccessUtils.AccessUtils).Assembly), memory);
            return memory;
        }

        private static ConsoleDevice NewDevice()
        {
            return new ConsoleDevice("7", "Gate", "Lobby", "127.0.0.1", 4370);
        }

        // Subscribes to every public event of the device; each raise adds the event's name and its argument.
        private static List<KeyValuePair<string, object>> SubscribeAll(DeviceConnection device)
        {
            List<KeyValuePair<string, object>> raised = new List<KeyValuePair<string, object>>();
            MethodInfo record = typeof(DeviceConnectionTests).GetMethod(nameof(Record), BindingFlags.NonPublic | BindingFlags.Static);
            foreach (EventInfo info in typeof(DeviceConnection).GetEvents())
            {
                // The delegate is closed over a tuple holding the event name and the shared list,
                // which Record receives as its first argument.
                info.AddEventHandler(device, Delegate.CreateDelegate(info.EventHandlerType, Tuple.Create(info.Name, raised), record));
            }
            return raised;
        }

        private static void Record(Tuple<string, List<KeyValuePair<string, object>>> target, object sender, object e)
        {
            target.Item2.Add(new KeyValuePair<string, object>(target.Item1, e));
        }

        private static T Single<T>(List<KeyValuePair<string, object>> raised, string eventName)
        {
            // Fails if the step raised no events or more than one. The clear afterwards lets the
            // next step be checked against an empty list.
            KeyValuePair<string, object> entry = Assert.Single(raised);
            Assert.Equal(eventName, entry.Key);
            raised.Clear();
            return Assert.IsType<T>(entry.Value);
        }

        private static LoggingEvent[] Logged(Level level)
        {
            return Memory.GetEvents().Where(logged => logged.Level == level).ToArray();
        }

        [Fact]
        public void Configure_DeviceKeepsItsSettingsAndTimerBufferFallsBackTo1000()
        {
            ConsoleDevice device = NewDevice();

            // The constructor leaves IsAccessDevice and RealTimeMovs true and the timer buffer
            // interval at 1000 ms.
            Assert.Equal(new object[] { "7", "Gate", "Lobby", "127.0.0.1", 4370, true, true }, new object[] { device.IdDevice, device.Name, device.Location, device.Ip, device.Port, device.IsAccessDevice, device.RealTimeMovs });
            Assert.Equal(1000, device.TimerBufferInterval);
            device.TimerBufferInterval = 250;
            device.Port = 5005;
            Assert.Equal(250, device.TimerBufferInterval);
            Assert.Equal(5005, device.Port);
        }

        [Fact]
        public void Events_EveryPublicEventIsRaisedOnceByAWordOrAnOperation()
        {
            ConsoleDevice device = NewDevice();
            List<KeyValuePair<string, object>> raised = SubscribeAll(device);

            device.ConnectEthernet();
            foreach (string line in EveryEventLine)
            {
                Assert.True(device.Feed(line), line);
            }
            device.Disconnect();

            string[] everyEvent = typeof(DeviceConnection).GetEvents().Select(info => info.Name).OrderBy(name => name).ToArray();
            // Both name lists are sorted and compared element by element, so an event raised twice
            // or never fails the test.
            Assert.Equal(everyEvent, raised.Select(entry => entry.Key).OrderBy(name => name).ToArray());
        }

        [Fact]
        public void Events_SubscriberGetsTheValuesTheLineCarries()
        {
            ConsoleDevice device = NewDevice();
            List<KeyValuePair<string, object>> raised = SubscribeAll(device);

            device.Feed("verify 12 1");
            DeviceConnVerifyEventArgs verify = Single<DeviceConnVerifyEventArgs>(raised, "OnVerifyUser");
            Assert.Equal(new object[] { "7", "Gate", "127.0.0.1", 12, 1 }, new object[] { verify.IdDevice, verify.NameDevice, verify.IpAddressDevice, verify.EnrollNumber, verify.VerifyMethod });

            device.Feed("card 4294967295");
            // 4294967295 equals UInt32.MaxValue, so card numbers must be read as unsigned 32-bit
            // values without overflowing.
            Assert.Equal(UInt32.MaxValue, Single<RFIDCardVerifyEventArgs>(raised, "OnVerifyRFIDCard").CardNumber);

            // The lowercase "closed" is expected to map to DoorStatusType.CLOSED.
            device.Feed("door 2 closed");
            DoorStatusEventArgs door = Single<DoorStatusEventArgs>(raised, "OnDoorStatusChanged");
            Assert.Equal("2", door.IdDoor);
            Assert.Equal(DeviceConnection.DoorStatusType.CLOSED, door.DoorStatus);

            // Several key=value pairs on one line end up together in one Hashtable.
            device.Feed("input 1=on 2=off");
            KimaldiOnDigitalInputEventArgs input = Single<KimaldiOnDigitalInputEventArgs>(raised, "OnKimaldiDigitalInput");
            Assert.Equal("7", input.IdDevice);
            Assert.Equal(new Hashtable { { "1", "on" }, { "2", "off" } }, input.DigitalInputs);
        }

        [Fact]
        public void Events_WithNoSubscriberRaiseNothingAndThrowNothing()
        {
            ConsoleDevice device = NewDevice();
            // Memory is cleared so that only errors logged during this test count.
            Memory.Clear();

            device.ConnectEthernet();
            foreach (string line in EveryEventLine)
            {
                device.Feed(line);
            }
            device.Disconnect();

            // Raising events with no handlers attached must neither throw nor log an error.
            Assert.Empty(Logged(Level.Error));
        }

        [Fact]
        public void LastError_IsEmptyThenNamesTheUnsupportedOperationOrTheConnectingError()
        {
            ConsoleDevice device = NewDevice();
            List<KeyValuePair<string, object>> raised = SubscribeAll(device);
            Assert.Equal(string.Empty, device.LastErrorString);

            Assert.False(device.Restart());
            // A failed Restart leaves this exact message in LastErrorString.
            Assert.Equal("Funcionalidade não suportada!", device.LastErrorString);

            device.Feed("error");
            // The "error" line both raises the event with this message and stores the same text in
            // LastErrorString.
            Assert.Equal("Erro ao tentar estabelecer ligação com o equipamento!", Single<DeviceConnErrorEventArgs>(raised, "OnErrorConnectingDevice").Error);
            Assert.Equal("Erro ao tentar estabelecer ligação com o equipamento!", device.LastErrorString);
        }

        [Fact]
        public void ZkFormattingAndLog_ListsJoinWithColonsTimesPadAndBadLinesLogTheirException()
        {
            ConsoleDevice device = NewDevice();
            List<KeyValuePair<string, object>> raised = SubscribeAll(device);
            Memory.Clear();

            Assert.True(device.SetUserTZ(5, new ArrayList { 1, 2, 3 }));
            DateTime time = new DateTime(2026, 1, 1, 8, 5, 9);
            Assert.True(device.SetAccessPeriodOfTime(time, time, time, time, time, time));
            // Exactly two debug entries are expected, in call order. The time-zone ids are joined
            // with colons, and each time is written as HHmmss, so 08:05:09 becomes "080509".
            Assert.Collection(Logged(Level.Debug),
                logged => Assert.EndsWith(" 1:2:3", logged.RenderedMessage),
                logged => Assert.EndsWith(" 080509 080509 080509 080509 080509 080509", logged.RenderedMessage));

            device.Feed("card 12x");
            // A number that does not parse is caught inside Feed and logged as an error carrying
            // the FormatException, and no event is raised.
            Assert.IsType<FormatException>(Assert.Single(Logged(Level.Error)).ExceptionObject);
            Assert.Empty(raised);
        }

        [Fact]
        public void DeviceOperations_ConnectAndDisconnectChangeTheConnectionAndRaiseTheirEvents()
        {
            ConsoleDevice device = NewDevice();
            List<KeyValuePair<string, object>> raised = SubscribeAll(device);

            Assert.True(device.ConnectEthernet());
            Assert.True(device.CheckConnection());
            // OnConnect and OnDisconnect pass the device id string as their argument.
            Assert.Equal("7", Single<string>(raised, "OnConnect"));

            Assert.True(device.Disconnect());
            Assert.False(device.Connected);
            Assert.Equal("7", Single<string>(raised, "OnDisconnect"));
        }

        [Fact]
        public void Example_ANumberTooLargeForItsValuePrintsTheUsageAndTheProgramReadsOn()
        {
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            StringWriter printed = new StringWriter();
            // The first line overflows int and prints the usage text. The second must still run,
            // and end of input then returns from Main.
            Console.SetIn(new StringReader("tz 12 3000000000\nconnect\n"));
            Console.SetOut(printed);
            try
            {
                Program.Main(new string[0]);
            }
            finally
            {
                // Restores the console even if Main throws, so later tests are not left reading or
                // writing the redirected streams.
                Console.SetIn(input);
                Console.SetOut(output);
            }

            Assert.Contains("usage:", printed.ToString());
            Assert.Contains("ConnectEthernet: True", printed.ToString());
        }

        [Fact]
        public void FingerPrints_SetEmptyLeavesEnrollNumberMinusOneAndIndexZero()
        {
            FingerPrints fingerPrints = new FingerPrints(12, 3);

            // SetEmpty overrides the enroll number 12 and index 3 given to the constructor.
            fingerPrints.SetEmpty();

            Assert.Equal(-1, fingerPrints.EnrollNumber);
            Assert.Equal(0, fingerPrints.Index);
        }
    }
}
