/*
 * Holds the shared log4net logger for the AccessUtils assembly.
 */
using log4net;

namespace AccessUtils
{
    public class AccessUtils
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(AccessUtils));
    }
}
