/*
 * Draws tool strip menus in the colours of the current ThemeModel theme, picking the dark or light
 * variant from IsDark. Renderer paints selected item backgrounds, item text and arrows.
 * ColorTable, handed to the base renderer, supplies the drop-down background and a fixed item
 * border colour. The theme is read on each paint, so a theme change shows on the next repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using D4Viewer.Contract;

namespace D4Viewer.Models
{
    public class Renderer : ToolStripProfessionalRenderer
    {
        private ThemeModel _themeModel;

        public Renderer(ThemeModel model) : base(new ColorTable(model))
        {
            this._themeModel = model;
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                base.OnRenderButtonBackground(e);
                return;
            }

            var theme = _themeModel.GetCurrentTheme();
            var brush = new SolidBrush(this._themeModel.IsDark ? theme.GuageColorD : theme.GuageColorL);
            var pen = new Pen(brush, 1);
            // Width and height are reduced by one because DrawRectangle draws one pixel past them.
            // For a 100 by 22 item, the outline spans pixels 0 to 99 and 0 to 21, inside the item.
            var rect = new Rectangle(0, 0, e.Item.Size.Width - 1, e.Item.Size.Height - 1);
            e.Graphics.FillRectangle(brush, rect);
            e.Graphics.DrawRectangle(pen, rect);
            pen.Dispose();
            brush.Dispose();
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            var theme = _themeModel.GetCurrentTheme();
            var textColor = this._themeModel.IsDark ? theme.ForeColorD : theme.ForeColorL;
            e.TextColor = textColor;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            var theme = this._themeModel.GetCurrentTheme();
            var textColor = this._themeModel.IsDark ? theme.ForeColorD : theme.ForeColorL;
            // The arrow colour is set only when the arrow belongs to an item.
            if (e.Item != null)
            {
                e.ArrowColor = textColor;
            }
            base.OnRenderArrow(e);
        }
    }

    public class ColorTable : ProfessionalColorTable
    {
        private ThemeModel _model;

        public ColorTable(ThemeModel model)
        {
            this._model = model;
        }

        public override Color MenuItemBorder
        {
            get
            {
                return ColorTranslator.FromHtml("#ff1010");
            }
        }

        public override Color ToolStripDropDownBackground
        {
            get
            {
                var theme = this._model.GetCurrentTheme();
                // The light control colour is used unless the theme model is in dark mode.
                if(!this._model.IsDark)
                {
                    return theme.ControlColorL;
                }

                return theme.ControlColorD;
            }
        }
    }
}
