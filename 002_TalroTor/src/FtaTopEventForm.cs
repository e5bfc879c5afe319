// PLACEHOLDER, to be replaced.
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalroTor
{
    partial class FtaTopEventForm : Form
    {
        internal Fta Fta { get; set; }
        public FtaEventOperationType FtaEventOperationType { get; set; }
    }
}
