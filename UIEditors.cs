/*
 * Property-grid editors that change a value through a small modal text dialog. UIValueDialog
 * builds the dialog, and Edit shows it through the grid's editor service when the provider
 * supplies one, otherwise as a plain modal form; it returns the entered text, or null on cancel.
 * EditDouble wraps Edit for numbers, while the article editor keeps the text as typed. Each editor
 * reports Modal style, so the grid offers a button that calls EditValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DockSample
{
    #region Class UIValueDialog

    /// <summary>
    /// Small modal dialog that shows a value as text and returns what the user enters.
    /// </summary>
    public class UIValueDialog : Form
    {
        private TextBox _textBox = new TextBox();

        public UIValueDialog(string caption, string text)
        {
            Button ok = new Button();
            Button cancel = new Button();

            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 70);

            _textBox.Text = text;
            _textBox.SetBounds(10, 10, 240, 20);
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(94, 40, 75, 23);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(175, 40, 75, 23);

            Controls.Add(_textBox);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter and Escape press these buttons, and each button's DialogResult closes the
            // dialog with that result, so no click handlers are needed.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public TextBox TextBox
        {
            get { return _textBox; }
        }

        /// <summary>
        /// Shows the dialog for the grid's property and returns the entered text, or null when the
        /// user cancels.
        /// </summary>
        public static string Edit(ITypeDescriptorContext context, IServiceProvider provider, string text)
        {
            // Without a context or property descriptor, for example when called outside a grid,
            // the caption is left empty.
            string caption = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.DisplayName : "";
            using (UIValueDialog dialog = new UIValueDialog(caption, text))
            {
                // The editor service shows the dialog owned by the grid; if there is no provider
                // or no service, a plain ShowDialog is used instead.
                IWindowsFormsEditorService service = provider != null
                    ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
                DialogResult result = service != null ? service.ShowDialog(dialog) : dialog.ShowDialog();
                // The text is read inside the using block, before the dialog is disposed.
                return result == DialogResult.OK ? dialog.TextBox.Text : null;
            }
        }

        /// <summary>
        /// Edits a double; cancel, an empty entry or one that does not parse keeps the old value.
        /// </summary>
        public static object EditDouble(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            double old = Convert.ToDouble(value, CultureInfo.CurrentCulture);
            double entered;
            // The old value is formatted and the entry parsed with the same current culture, so
            // "1,5" round-trips in a comma-decimal culture.
            string text = Edit(context, provider, old.ToString(CultureInfo.CurrentCulture));
            // NumberStyles.Float accepts surrounding whitespace, a sign, a decimal point and an
            // exponent, so "2.5e3" gives 2500, but thousands separators make parsing fail.
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out entered))
                return entered;
            // The original object is returned unchanged, so the grid sees no new value.
            return value;
        }
    }

    #endregion

    #region Editors

    /// <summary>
    /// Editor of ArticleNo: the article number typed in the dialog.
    /// </summary>
    public class UIArticleDialog : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A value that is not a string is shown as an empty box.
            string text = UIValueDialog.Edit(context, provider, value as string ?? "");
            // A cancel (null), an empty entry or a whitespace-only entry keeps the old number; any
            // other text is returned untrimmed.
            if (string.IsNullOrWhiteSpace(text))
                return value;
            return text;
        }
    }

    /// <summary>
    /// Editor of a gearbox's Gearing (ratio to one).
    /// </summary>
    public class UIGearingEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return UIValueDialog.EditDouble(context, provider, value);
        }
    }

    /// <summary>
    /// Editor of an Inertia value.
    /// </summary>
    public class UIInertiaEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return UIValueDialog.EditDouble(context, provider, value);
        }
    }

    #endregion
}
