/*
 * Calls HxzForm's private LoadTimer_Tick twelve times by reflection with LoadTimer enabled. It
 * expects LoadProgress to end at its Maximum and the timer to be turned off.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrateNia.Tests
{
    [Collection("HxzForm")]
    public class LoadTimerTests
    {
        [Fact]
        public void LoadTimerStopsOnceTheBarIsFull()
        {
            HxzForm form = new HxzForm();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Timer loadTimer = (Timer)typeof(HxzForm).GetField("LoadTimer", flags).GetValue(form);
            ProgressBar loadProgress = (ProgressBar)typeof(HxzForm).GetField("LoadProgress", flags).GetValue(form);
            MethodInfo tick = typeof(HxzForm).GetMethod("LoadTimer_Tick", flags);
            loadTimer.Enabled = true;

            // The test takes twelve ticks as enough to fill the bar; it does not check how many
            // ticks filling needs.
            for (int i = 0; i < 12; i++)
                tick.Invoke(form, new object[] { loadTimer, EventArgs.Empty });

            Assert.Equal(loadProgress.Maximum, loadProgress.Value);
            Assert.False(loadTimer.Enabled);
            // The notice timer outlives the disposed form and would fire in the next test's DoEvents.
            ((Timer)typeof(HxzForm).GetField("NoticeTimer", flags).GetValue(form)).Enabled = false;
            form.Dispose();
        }
    }
}
