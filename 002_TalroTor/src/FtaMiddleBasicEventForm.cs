// PLACEHOLDER, to be replaced.
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalroTor
{
    partial class FtaMiddleBasicEventForm : Form
    {
        internal FtaEvent FtaSelectedEvent { get; set; }
        public FtaEventOperationType FtaEventOperationType { get; set; }
    }
}
