/*
 * Holds an event's id and name as a serializable pair, and orders pairs by the number in the id
 * after its first character, so a sorted list puts the highest number first.
 */
using System;

namespace TalroTor
{
    [Serializable]
    class FtaSimpleEvent : IComparable
    {
        private string eventId;
        public string EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }
        private string eventName;
        public string EventName
        {
            get { return eventName; }
            set { eventName = value; }
        }

        public FtaSimpleEvent(string strEventId, string strEventName)
        {
            this.eventId = strEventId;
            this.eventName = strEventName;
        }

        /// <summary>
        /// An empty or null id, an id with nothing numeric after its first character, or an
        /// argument that is not an FtaSimpleEvent all throw inside the try, and each error is
        /// rethrown wrapped in a general Exception.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            int result = 0;
            try
            {
                FtaSimpleEvent eventObj = (FtaSimpleEvent)obj;
                // Compares the number after the first character ("E12" gives 12); a smaller number
                // ranks after a larger, so sorting runs descending; equal numbers give 0.
                if (int.Parse(this.EventId.Substring(1)) < int.Parse(eventObj.EventId.Substring(1)))
                {
                    result = 1;
                }
                else if (int.Parse(this.EventId.Substring(1)) > int.Parse(eventObj.EventId.Substring(1)))
                {
                    result = -1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("比较异常", ex);
            }
            return result;
        }
    }
}
