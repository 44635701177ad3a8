/*
 * Pairs a transaction log ID with a message text in a plain holder with read-write properties. It
 * does no database access of its own.
 */
namespace velleTo
{
    using ITCAT.CATCommon;

    public class MessageAlarm
    {
        private int _TranslogID;
        private string _message;

        public MessageAlarm()
        {
        }

        /// <summary>
        /// Fills both fields at once. The parameterless constructor leaves the ID at 0 and the
        /// message null.
        /// </summary>
        public MessageAlarm(int pTranslogID, string pMessage)
        {
            this._TranslogID = pTranslogID;
            this._message = pMessage;
        }

        public int TranslogID
        {
            get
            {
                return this._TranslogID;
            }
            set
            {
                this._TranslogID = value;
            }
        }

        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }
    }
}
