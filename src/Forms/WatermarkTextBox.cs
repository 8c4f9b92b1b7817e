/*
 * A TextBox that, while empty, draws gray hint text over its client area after every native paint.
 * Changing the hint or the text invalidates the control so the hint appears or disappears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace Vellevia.Forms
{
    /// <summary>
    /// 为空时以灰色显示提示文字 PlaceHolderStr 的文本框；提示文字不进入 Text
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        private string placeHolderStr = "";

        public string PlaceHolderStr
        {
            get { return placeHolderStr; }
            set { placeHolderStr = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            // The native paint runs first, so the hint drawn afterwards stays on top instead of
            // being painted over.
            base.WndProc(ref m);
            // WM_PAINT
            if (m.Msg == 0x000F && Text.Length == 0 && !string.IsNullOrEmpty(placeHolderStr))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, MultiLanguage.GetContorlText(placeHolderStr), Font, ClientRectangle, Color.Gray, BackColor, TextFormatFlags.Left | TextFormatFlags.Top);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Forces a repaint: the hint shows once the text becomes empty and is cleared once
            // typing begins.
            Invalidate();
        }
    }
}
