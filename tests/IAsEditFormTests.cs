/*
 * Checks that a form derived from IAsEditForm with no overrides can be shown, have each hook
 * called once in turn, and then be closed and disposed.
 */
using IAddins;
using Xunit;

namespace Tests
{
    public class IAsEditFormTests
    {
        private class EditForm : IAsEditForm
        {
        }

        [Fact]
        public void DerivedFormOpensAndClosesWithItsHooksAsWritten()
        {
            var form = new EditForm();
            form.Show();
            Assert.True(form.Visible);
            // The base ShowHide is expected to return true for argument 0.
            Assert.True(form.ShowHide(0));
            form.Resized();
            form.SetTrackOrLoop(1);
            form.UpdatePosition(true);
            form.DelayScroll();
            form.ResumeScroll();
            form.SelectionClear();

            form.Close();
            Assert.True(form.IsDisposed);
        }
    }
}
