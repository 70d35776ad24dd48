// Stands in for DotNetBar's DataGridViewX: a DataGridView.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }
}
