using System.Windows.Forms;
namespace filedownload
{
}
