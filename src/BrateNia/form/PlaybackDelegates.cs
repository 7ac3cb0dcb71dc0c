/*
 * Declares a callback type that receives one status description string.
 */
using System.Windows.Forms;

namespace BrateNia.form
{
    internal delegate void UpdateBufferStatusDelegate(string desc);
}
