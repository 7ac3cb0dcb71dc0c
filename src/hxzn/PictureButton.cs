/*
 * Draws a control from an image, switching to a second image while pressed, with its text centered
 * on top. Key down, key press and handleOver set the pressed flag and repaint; only handleOut
 * clears it, so a key press leaves the button drawn pressed until handleOut is called.
 */
using System.Windows.Forms;
using System.Drawing;

namespace hxzn
{
    public class PictureButton : System.Windows.Forms.Control
    {
        private System.Drawing.Image backgroundImage;

        private System.Drawing.Image pressedImage;

        private bool pressed = false;

        public PictureButton()
        {
        }

        public void handleOver()
        {
            pressed = true;
            this.Invalidate();
        }

        public void handleOut()
        {
            pressed = false;
            this.Invalidate();
        }

        /// <summary>
        /// Setting an image does not call Invalidate; the new image appears at the next repaint.
        /// </summary>
        public Image BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; }
        }

        public Image PressedImage
        {
            get { return pressedImage; }
            set { pressedImage = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            
            pressed = true;
            this.Invalidate();
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            
            pressed = true;
            this.Invalidate();
            base.OnKeyPress(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // With no pressedImage set, the background is drawn even while pressed, so the pressed
            // state is not visible.
            if (pressed && pressedImage != null)
            {
                e.Graphics.DrawImage(pressedImage, 0, 0);
            }
            else
            {
                // Images are drawn at the top-left corner at their own size; they are not
                // stretched to the control.
                e.Graphics.DrawImage(this.backgroundImage, 0, 0);
            }

            if (this.Text.Length > 0)
            {
                System.Drawing.SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    // Centering example: width 100 and text width 40 give x = 30; text wider than
                    // the control gets a negative x and overflows both edges.
                    e.Graphics.DrawString(this.Text, this.Font, brush, (this.ClientSize.Width - stringSize.Width) / 2, (this.ClientSize.Height - stringSize.Height) / 2);
                }
            }

            base.OnPaint(e);
        }
    }
}
