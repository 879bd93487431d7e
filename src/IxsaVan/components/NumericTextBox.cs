/*
 * A TextBox that rejects keystrokes that would not fit the configured number shape. The shape
 * covers decimal places, grouping, a leading minus sign and spaces, following the current
 * culture's separators. Value parses the text and formats it back.
 */
using System.Globalization;
using System.Windows.Forms;

namespace IxsaVan.components
{
    public class NumericTextBox : TextBox
    {
        public int AllowedDecimalPlaces { get; set; }
        public bool AllowGroupSeparator { get; set; }
        public bool AllowNegative { get; set; }
        public bool AllowSpace { get; set; }
        public string CustomFormat { get; set; }

        public decimal Value
        {
            // Empty or unparsable text reads as 0.
            get { return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal valor) ? valor : 0; }
            // CustomFormat wins when set. Otherwise, with 2 places and grouping on, "N2" shows
            // 1234.5 as "1.234,50" in pt-BR.
            set { Text = value.ToString(CustomFormat ?? (AllowGroupSeparator ? "N" : "F") + AllowedDecimalPlaces); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control keys such as backspace always pass.
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            var formato = CultureInfo.CurrentCulture.NumberFormat;
            var tecla = e.KeyChar.ToString();
            // The text as it would be once the selection is replaced by the key.
            var resto = Text.Remove(SelectionStart, SelectionLength);
            int separador = resto.IndexOf(formato.NumberDecimalSeparator);
            bool aceita;
            // A digit is accepted when there is no separator yet, the caret is before the
            // separator, or fewer decimals than allowed are present. With 2 places, "12,3" accepts
            // another digit at the end, while "12,34" does not.
            if (char.IsDigit(e.KeyChar))
                aceita = separador < 0 || SelectionStart <= separador || resto.Length - separador - 1 < AllowedDecimalPlaces;
            else if (tecla == formato.NumberDecimalSeparator)
                aceita = AllowedDecimalPlaces > 0 && separador < 0 && resto.Length - SelectionStart <= AllowedDecimalPlaces;
            else if (tecla == formato.NumberGroupSeparator)
                aceita = AllowGroupSeparator;
            else if (tecla == formato.NegativeSign)
                aceita = AllowNegative && SelectionStart == 0 && !resto.Contains(tecla);
            else
                aceita = AllowSpace && e.KeyChar == ' ';
            // Marking the key handled discards it.
            e.Handled = !aceita;
        }
    }
}
