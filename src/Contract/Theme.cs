/*
 * A colour theme with two variants, L and D, read from columns prefixed l_ and d_. Each variant
 * covers five roles: fore, fore2, control, back and guage. The reader constructor builds every
 * colour from three integer channel columns, and CopyTo overwrites another Theme's ten colours.
 * Nested request and response classes wrap a Theme for create and update calls.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Extension;
    using System.Data.SQLite;
    using System.Drawing;

    public class Theme
    {
        public Color ForeColorL { get; set; }
        public Color ForeColorD { get; set; }
        public Color Fore2ColorL { get; set; }
        public Color Fore2ColorD { get; set; }
        public Color ControlColorL { get; set; }
        public Color ControlColorD { get; set; }
        public Color BackColorL { get; set; }
        public Color BackColorD { get; set; }
        public Color GuageColorL { get; set; }
        public Color GuageColorD { get; set; }


        /// <summary>
        /// Every colour stays default(Color), the empty colour with all components zero, until it
        /// is assigned.
        /// </summary>
        public Theme()
        {
        }


        public Theme(
            SQLiteDataReader reader
        )
        {
            // A null reader leaves all ten colours at default(Color).
            if (reader is not null)
            {
                // Channels come back as long and are cast to byte. In the default unchecked
                // context the cast keeps the low 8 bits, so 0 to 255 pass unchanged and 300
                // becomes 44.
                var l_fore_r = (byte)reader["l_fore_r"].GetValue<long>();
                var l_fore_g = (byte)reader["l_fore_g"].GetValue<long>();
                var l_fore_b = (byte)reader["l_fore_b"].GetValue<long>();
                var l_fore2_r = (byte)reader["l_fore2_r"].GetValue<long>();
                var l_fore2_g = (byte)reader["l_fore2_g"].GetValue<long>();
                var l_fore2_b = (byte)reader["l_fore2_b"].GetValue<long>();
                var l_ctrl_r = (byte)reader["l_ctrl_r"].GetValue<long>();
                var l_ctrl_g = (byte)reader["l_ctrl_g"].GetValue<long>();
                var l_ctrl_b = (byte)reader["l_ctrl_b"].GetValue<long>();
                var l_back_r = (byte)reader["l_back_r"].GetValue<long>();
                var l_back_g = (byte)reader["l_back_g"].GetValue<long>();
                var l_back_b = (byte)reader["l_back_b"].GetValue<long>();
                var l_guage_r = (byte)reader["l_guage_r"].GetValue<long>();
                var l_guage_g = (byte)reader["l_guage_g"].GetValue<long>();
                var l_guage_b = (byte)reader["l_guage_b"].GetValue<long>();

                // The D-variant channels are read the same way from the d_ columns.
                var d_fore_r = (byte)reader["d_fore_r"].GetValue<long>();
                var d_fore_g = (byte)reader["d_fore_g"].GetValue<long>();
                var d_fore_b = (byte)reader["d_fore_b"].GetValue<long>();
                var d_fore2_r = (byte)reader["d_fore2_r"].GetValue<long>();
                var d_fore2_g = (byte)reader["d_fore2_g"].GetValue<long>();
                var d_fore2_b = (byte)reader["d_fore2_b"].GetValue<long>();
                var d_ctrl_r = (byte)reader["d_ctrl_r"].GetValue<long>();
                var d_ctrl_g = (byte)reader["d_ctrl_g"].GetValue<long>();
                var d_ctrl_b = (byte)reader["d_ctrl_b"].GetValue<long>();
                var d_back_r = (byte)reader["d_back_r"].GetValue<long>();
                var d_back_g = (byte)reader["d_back_g"].GetValue<long>();
                var d_back_b = (byte)reader["d_back_b"].GetValue<long>();
                var d_guage_r = (byte)reader["d_guage_r"].GetValue<long>();
                var d_guage_g = (byte)reader["d_guage_g"].GetValue<long>();
                var d_guage_b = (byte)reader["d_guage_b"].GetValue<long>();

                // Alpha is fixed at 255, so every colour is fully opaque whatever is stored. For
                // example, channels 30, 30, 30 give an opaque grey.
                this.ForeColorL = Color.FromArgb(255, l_fore_r, l_fore_g, l_fore_b);
                this.Fore2ColorL = Color.FromArgb(255, l_fore2_r, l_fore2_g, l_fore2_b);
                this.ControlColorL = Color.FromArgb(255, l_ctrl_r, l_ctrl_g, l_ctrl_b);
                this.BackColorL = Color.FromArgb(255, l_back_r, l_back_g, l_back_b);
                this.GuageColorL = Color.FromArgb(255, l_guage_r, l_guage_g, l_guage_b);

                // The D colours are assembled exactly like the L colours, with the same opaque
                // alpha.
                this.ForeColorD = Color.FromArgb(255, d_fore_r, d_fore_g, d_fore_b);
                this.Fore2ColorD = Color.FromArgb(255, d_fore2_r, d_fore2_g, d_fore2_b);
                this.ControlColorD = Color.FromArgb(255, d_ctrl_r, d_ctrl_g, d_ctrl_b);
                this.BackColorD = Color.FromArgb(255, d_back_r, d_back_g, d_back_b);
                this.GuageColorD = Color.FromArgb(255, d_guage_r, d_guage_g, d_guage_b);
            }
        }


        /// <summary>
        /// Overwrites the target's ten colour properties in place, so every holder of that Theme
        /// instance sees the new colours. Color is a struct, so later edits to this Theme do not
        /// reach the target.
        /// </summary>
        public void CopyTo(Theme theme)
        {
            theme.ForeColorL = this.ForeColorL;
            theme.ForeColorD = this.ForeColorD;
            theme.Fore2ColorL = this.Fore2ColorL;
            theme.Fore2ColorD = this.Fore2ColorD;
            theme.ControlColorL = this.ControlColorL;
            theme.ControlColorD = this.ControlColorD;
            theme.BackColorL = this.BackColorL;
            theme.BackColorD = this.BackColorD;
            theme.GuageColorL = this.GuageColorL;
            theme.GuageColorD = this.GuageColorD;
        }



        /// <summary>
        /// Wraps a Theme for a create call. Only the reference is stored, so later edits to the
        /// Theme show through the wrapper.
        /// </summary>
        public class RequestCreateTheme
        {
            public Theme Theme { get; set; }


            public RequestCreateTheme(Theme theme)
            {
                this.Theme = theme;
            }
        }


        /// <summary>
        /// Response wrapper returning the Theme produced by a create call, held by reference.
        /// </summary>
        public class ResponseCreateTheme
        {
            public Theme Theme { get; set; }


            public ResponseCreateTheme(Theme theme)
            {
                this.Theme = theme;
            }
        }


        /// <summary>
        /// Wraps a Theme for an update call, held by reference like the create request.
        /// </summary>
        public class RequestUpdateTheme
        {
            public Theme Theme { get; set; }


            public RequestUpdateTheme(Theme theme)
            {
                this.Theme = theme;
            }
        }


        /// <summary>
        /// Response wrapper returning the Theme after an update call.
        /// </summary>
        public class ResponseUpdateTheme
        {
            public Theme Theme { get; set; }


            public ResponseUpdateTheme(Theme theme)
            {
                this.Theme = theme;
            }
        }

    }
}
