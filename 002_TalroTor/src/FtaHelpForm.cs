// PLACEHOLDER, to be replaced.
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalroTor
{
    partial class FtaHelpForm : Form
    {

    }
}
