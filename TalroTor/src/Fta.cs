/*
 * Holds one serializable diagram model: works info, display options, a top event, an optional
 * second top event and a flat list of basic events keyed by EventId. AddBasicEvent and
 * RemoveBasicEvent are the only code here that checks ids, and neither touches IsChanged, so
 * callers must set that flag themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalroTor
{
    [Serializable]
    class Fta
    {
        #region fields

        private bool isChanged = false;
        private FtaWorksInfo ftaWorksInfo = new FtaWorksInfo();
        private FtaTopEvent ftaTopEvent = new FtaTopEvent();
        /// <summary>
        /// Not created up front like the other fields, so it stays null until a caller assigns it.
        /// </summary>
        private FtaTopEvent ftaSuccessTopEvent;
        private FtaOptions ftaOptions = new FtaOptions();
        private List<FtaBasicEvent> ftaBasicEvents = new List<FtaBasicEvent>();

        #endregion

        #region properties

        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        internal FtaWorksInfo FtaWorksInfo
        {
            get { return ftaWorksInfo; }
            set { ftaWorksInfo = value; }
        }
        internal FtaTopEvent FtaTopEvent
        {
            get { return ftaTopEvent; }
            set { ftaTopEvent = value; }
        }

        internal FtaTopEvent FtaSuccessTopEvent
        {
            get { return ftaSuccessTopEvent; }
            set { ftaSuccessTopEvent = value; }
        }

        internal FtaOptions FtaOptions
        {
            get { return ftaOptions; }
            set { ftaOptions = value; }
        }


        /// <summary>
        /// The setter swaps in a whole list, so the unique-id rule of AddBasicEvent does not hold
        /// for lists assigned here.
        /// </summary>
        internal List<FtaBasicEvent> FtaBasicEvents
        {
            get { return ftaBasicEvents; }
            set { ftaBasicEvents = value; }
        }



        #endregion

        #region methods

        /// <summary>
        /// Duplicates are found by EventId, not by reference: a different object with the same id
        /// is refused and false is returned.
        /// </summary>
        public bool AddBasicEvent(FtaBasicEvent ftaBasicEvent)
        {
            if (ftaBasicEvents.FirstOrDefault(delegate(FtaBasicEvent basicEvent) { return basicEvent.EventId == ftaBasicEvent.EventId; }) != null)
            {
                return false;
            }
            ftaBasicEvents.Add(ftaBasicEvent);
            return true;
        }

        /// <summary>
        /// Removes every entry sharing the given EventId, not just this instance, and returns true
        /// when at least one was removed.
        /// </summary>
        public bool RemoveBasicEvent(FtaBasicEvent ftaBasicEvent)
        {
            if (ftaBasicEvents.RemoveAll(delegate(FtaBasicEvent basicEvent) { return basicEvent.EventId == ftaBasicEvent.EventId; }) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
