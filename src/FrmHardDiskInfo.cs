using System.Windows.Forms;

namespace BeltScale
{
    public partial class FrmHardDiskInfo : Form
    {
    }
}
