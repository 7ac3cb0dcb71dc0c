/*
 * Declares two callback types: one taking a string, one taking nothing.
 */
using System.Windows.Forms;
using BrateNia.browse;

namespace BrateNia.form
{
    public delegate void DelegateGoToday(string today);
    public delegate void DelegateRetBack();
}
