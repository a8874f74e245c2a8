using System.Windows.Forms;

namespace QuaviNor
{
	public partial class FormImport : Form
	{
	}
}
