/*
 * Pairs an enroll number with an index and can be cleared in place.
 */
namespace DeviceConnections
{
	public class FingerPrints
	{
        private int _enrollNumber;
        private int _index;

        public int EnrollNumber
        {
            get { return _enrollNumber; }
        }
        public int Index
        {
            get { return _index; }
        }

		public FingerPrints(int enrollNumber, int index)
		{
            _enrollNumber = enrollNumber;
            _index = index;
		}

        /// <summary>
        /// Clearing sets EnrollNumber to -1 and Index to 0; the constructor also accepts these
        /// values, so an instance built with (-1, 0) looks the same as a cleared one.
        /// </summary>
        public void SetEmpty()
        {
            _enrollNumber = -1;
            _index = 0;
        }
	}
}
