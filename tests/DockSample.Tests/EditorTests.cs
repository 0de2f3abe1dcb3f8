/*
 * Checks that the property grid's value editors return the typed entry when the dialog is
 * confirmed with valid text, and return the old value otherwise. A nested editor service gives
 * each editor a fixed entry and dialog result without showing a dialog, so EditValue runs with no
 * user input.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace DockSample.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// The grid's editor service, answering each dialog with the given entry and button.
        /// </summary>
        private class EnteringService : IServiceProvider, IWindowsFormsEditorService
        {
            private readonly string _entry;
            private readonly DialogResult _result;

            public EnteringService(string entry, DialogResult result)
            {
                _entry = entry;
                _result = result;
            }

            public object GetService(Type serviceType)
            {
                // Only the editor service is offered. Any other requested service comes back null,
                // so the editors run with nothing else available.
                return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
            }

            /// <summary>
            /// Casts the dialog to UIValueDialog and fills its text box before returning, as if the
            /// entry were typed and the given button pressed.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                ((UIValueDialog)dialog).TextBox.Text = _entry;
                return _result;
            }

            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
        }

        [Fact]
        public void EditorsTakeAValidEntryAndKeepTheOldValueOtherwise()
        {
            UIGearingEditor gearing = new UIGearingEditor();
            // Formatted with the current culture so the entry reads as 7.5 whatever decimal
            // separator the machine uses.
            string entry = 7.5.ToString(CultureInfo.CurrentCulture);

            Assert.Equal(7.5, gearing.EditValue(null, new EnteringService(entry, DialogResult.OK), 5.0));
            // Non-numeric, empty and cancelled entries all keep the old 5.0.
            Assert.Equal(5.0, gearing.EditValue(null, new EnteringService("abc", DialogResult.OK), 5.0));
            Assert.Equal(5.0, gearing.EditValue(null, new EnteringService("", DialogResult.OK), 5.0));
            Assert.Equal(5.0, gearing.EditValue(null, new EnteringService(entry, DialogResult.Cancel), 5.0));

            UIArticleDialog article = new UIArticleDialog();
            Assert.Equal("A-1", article.EditValue(null, new EnteringService("A-1", DialogResult.OK), "old"));
            // A blank article number counts as no entry, so the old text is kept.
            Assert.Equal("old", article.EditValue(null, new EnteringService(" ", DialogResult.OK), "old"));
        }
    }
}
