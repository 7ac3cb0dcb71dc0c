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
        public void ProgressBarMovesOneStepPerSecondOfAShortProgramme()
        {
            PlayForm form = new PlayForm(new Maplay(), null);
            form.PlayBar.Maximum = 511;
            MethodInfo tick = typeof(PlayForm).GetMethod("SpentTime_Tick", BindingFlags.NonPublic | BindingFlags.Instance);

            tick.Invoke(form, new object[] { form.SpentTime, EventArgs.Empty });
            tick.Invoke(form, new object[] { form.SpentTime, EventArgs.Empty });

            Assert.Equal(2, form.PlayBar.Value);
            form.Dispose();
        }
    }
}
