using System.Windows.Forms;
using HttpDownload;
namespace filedownload
{
}
