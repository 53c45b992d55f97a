/*
 * Runs a console harness for a DeviceConnection: it sends the log4net output of the AccessUtils
 * assembly to the console, creates one ConsoleDevice and, through reflection, attaches PrintEvent
 * to every public event the device declares. Each line from standard input is split into words,
 * and Run either calls the device operation named by the first word or hands the whole raw line to
 * the device's Feed. Unknown words, and lines whose numbers or word counts cannot be used, print
 * the usage text. Reading continues until input ends.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace DeviceConnections.Example
{
    // Reads lines from standard input: operations go to the device, any other line is fed to it as a device event.
    public class Program
    {
        private const string Usage = "usage: connect | disconnect | tz <enroll> <ids...> | period <six HH:mm> | restart | <event word> <values...>, with the words"
            + " verify verifyanviz notverify error enroll enrollusb finger card image tag cumulative realtime newmembers updatemembers"
            + " kimaldicard button key input door uhf schedule plate count inbio";

        public static void Main(string[] args)
        {
            PatternLayout layout = new PatternLayout("%level %message%newline");
            // With this set to false, the appender writes no exception text after the layout, and
            // this pattern has no exception conversion, so logged exceptions print only their
            // level and message.
            layout.IgnoresException = false;
            ConsoleAppender appender = new ConsoleAppender();
            appender.Layout = layout;
            // log4net appenders must have ActivateOptions called after their properties are set
            // and before they are used.
            appender.ActivateOptions();
            // Configures the repository that the AccessUtils assembly resolves to, which is the
            // one AccessUtils.Log writes through.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(AccessUtils.AccessUtils).Assembly), appender);

            ConsoleDevice device = new ConsoleDevice("1", "Console", "Desk", "127.0.0.1", 4370);
            Console.WriteLine("Device " + device.IdDevice + " '" + device.Name + "' at " + device.Location + ", " + device.Ip + ":" + device.Port
                + ", buffer interval " + device.TimerBufferInterval + " ms, connected " + device.Connected);
            MethodInfo print = typeof(Program).GetMethod("PrintEvent", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (EventInfo info in typeof(DeviceConnection).GetEvents())
            {
                // The delegate is closed over the event name, so PrintEvent receives it as its
                // first argument and the sender and event argument as the remaining two.
                info.AddEventHandler(device, Delegate.CreateDelegate(info.EventHandlerType, info.Name, print));
            }

            string line;
            // ReadLine returns null at end of input, which ends the loop and Main.
            while ((line = Console.ReadLine()) != null)
            {
                // RemoveEmptyEntries treats repeated spaces as one, and a blank line yields no
                // words, which the length check below then skips.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length > 0 && !Run(device, words, line))
                    {
                        Console.WriteLine(Usage);
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
                {
                    Console.WriteLine(ex.Message + " " + Usage);
                }
            }
        }

        // Calls the device's operation for the line, or feeds the line to the device; false for an unknown word.
        private static bool Run(ConsoleDevice device, string[] words, string line)
        {
            switch (words[0])
            {
                case "connect":
                    Console.WriteLine("ConnectEthernet: " + device.ConnectEthernet() + ", CheckConnection: " + device.CheckConnection());
                    return true;
                case "disconnect":
                    Console.WriteLine("Disconnect: " + device.Disconnect() + ", CheckConnection: " + device.CheckConnection());
                    return true;
                case "tz":
                    // The ids are every word after the enroll number, stored as boxed ints. For
                    // "tz 12 1 2 3" the enroll number is 12 and the list is 1, 2, 3. ToArray
                    // parses the ids before words[1] is read, so a bad id is reported ahead of a
                    // missing enroll number.
                    ArrayList timeZoneIds = new ArrayList(words.Skip(2).Select(int.Parse).ToArray());
                    Console.WriteLine("SetUserTZ: " + device.SetUserTZ(int.Parse(words[1]), timeZoneIds));
                    return true;
                case "period":
                    // Every word after "period" is parsed with the invariant culture. Only the
                    // first six are passed on, so extra words are ignored.
                    DateTime[] times = words.Skip(1).Select(word => DateTime.Parse(word, CultureInfo.InvariantCulture)).ToArray();
                    Console.WriteLine("SetAccessPeriodOfTime: " + device.SetAccessPeriodOfTime(times[0], times[1], times[2], times[3], times[4], times[5]));
                    return true;
                case "restart":
                    Console.WriteLine("Restart: " + device.Restart() + ", LastErrorString: " + device.LastErrorString);
                    return true;
                default:
                    // The raw line goes to Feed, not the split words, so Feed does its own
                    // parsing. Its result decides whether the usage text is printed.
                    return device.Feed(line);
            }
        }

        /// <summary>
        /// A string argument is printed as the device id, as in "OnConnect: device 1". Any other
        /// argument is printed as its type name followed by each public property as name=value.
        /// </summary>
        private static void PrintEvent(string eventName, object sender, object e)
        {
            StringBuilder text = new StringBuilder(eventName);
            if (e is string)
            {
                text.Append(": device ").Append(e);
            }
            else
            {
                text.Append(" ").Append(e.GetType().Name).Append(":");
                foreach (PropertyInfo property in e.GetType().GetProperties())
                {
                    text.Append(" ").Append(property.Name).Append("=").Append(Readable(property.GetValue(e)));
                }
            }
            Console.WriteLine(text);
        }

        /// <summary>
        /// Turns property values into stable text: byte arrays become hex (0x0A, 0x0B gives
        /// "0A0B"), and other values are formatted with the invariant culture, so 21.5 keeps its
        /// dot.
        /// </summary>
        private static string Readable(object value)
        {
            if (value is byte[])
            {
                return Convert.ToHexString((byte[])value);
            }
            if (value is Hashtable)
            {
                // Entries are written as key=value and sorted, so the output does not depend on
                // hash order. For example, inputs 1=on and 2=off print as {1=on, 2=off}.
                return "{" + String.Join(", ", ((Hashtable)value).Cast<DictionaryEntry>().Select(entry => entry.Key + "=" + entry.Value).OrderBy(pair => pair)) + "}";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
