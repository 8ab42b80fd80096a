using System.Windows.Forms;
using ADMIN;
namespace PDF_Cutter
{
	public partial class DRUKUJ : Form
	{
	}
}
