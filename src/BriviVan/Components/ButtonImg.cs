/*
 * Swaps the picture box's Image as the mouse enters, presses, releases and leaves, falling back to
 * NormalImage wherever the hover or pressed picture is null. The Text is painted centred only
 * while the displayed Image is null. Through the button-control interface it can stand where a
 * button is expected, and PerformClick raises the same Click event as a mouse click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriviVan.Components
{
    /// <summary>
    /// Image button: shows NormalImage at rest, HoverImage under the mouse and DownImage while
    /// pressed. With no image it shows its Text.
    /// </summary>
    public class ButtonImg : PictureBox, IButtonControl
    {
        /// <summary>
        /// Backing field kept apart from Image, because the mouse handlers overwrite Image and need
        /// this to restore the resting picture.
        /// </summary>
        private Image normalImage;

        public Image NormalImage
        {
            get { return this.normalImage; }
            set { this.normalImage = value; this.Image = value; }
        }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.Image = this.HoverImage ?? this.normalImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Image = this.normalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Image = this.DownImage ?? this.normalImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release goes back to the hover picture, not the normal one, since the pointer is
            // still over the control.
            this.Image = this.HoverImage ?? this.normalImage;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.Image == null)
                TextRenderer.DrawText(pe.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
