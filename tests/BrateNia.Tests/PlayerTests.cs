/*
 * Builds a PlayForm and calls its private handlers by reflection. Two SpentTime_Tick calls are
 * expected to move PlayBar from 0 to 2, one step per second. DeleteMenu_Click on an empty playList
 * is expected to change nothing and not throw.
 */
using System;
using System.Reflection;
using BrateNia.form;
using Xunit;

namespace BrateNia.Tests
{
    [Collection("HxzForm")]
    public class PlayerTests
    {
        [Fact]
        public void ProgressBarMovesOneStepPerSecondAndDeleteNeedsAnItem()
        {
            PlayForm form = new PlayForm(new Maplay(), null);
            form.PlayBar.Maximum = 511;
            MethodInfo tick = typeof(PlayForm).GetMethod("SpentTime_Tick", BindingFlags.NonPublic | BindingFlags.Instance);

            tick.Invoke(form, new object[] { form.SpentTime, EventArgs.Empty });
            tick.Invoke(form, new object[] { form.SpentTime, EventArgs.Empty });

            Assert.Equal(2, form.PlayBar.Value);

            // 删除所选 on a list with no item left does nothing.
            typeof(PlayForm).GetMethod("DeleteMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Empty(form.playList.Items);
            form.Dispose();
        }
    }
}
