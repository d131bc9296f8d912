/*
 * Collects the helper routines a Windows Forms application shares: keystroke filters for text
 * boxes, modal message dialogs, Spanish currency wording of amounts, GDI+ text wrapping and
 * truncation, password-keyed string encryption, registry access, theming and privilege-driven
 * visibility of form controls, weekday and event names, image resizing and byte conversion, and
 * parsing of an encrypted PKCS#8 private key into an RSA provider. Most methods stand alone and
 * keep no state; the one shared field is the static verbose flag, which gates console dumps during
 * key parsing. Amounts flow NumLetra → Miles → Centenas → Decenas → Digitos, each level handling
 * one order of magnitude and delegating the remainder downward. Key loading flows
 * DecodeEncryptedPrivateKeyInfo → DecryptPBDK2 → DecodePrivateKeyInfo → DecodeRSAPrivateKey, with
 * CompareBytearrays and GetIntegerSize as reading helpers. Several helpers report exceptions
 * through the two-string MensajeCronox overload instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using PribeZa;

namespace PribeZa
{
    //***********************************************************************************************************************
    public class FuncionesCronox
    {
        /// <summary>
        /// Static, so one setting covers every instance; when true, the key parsers print the salt,
        /// IV, iteration count and the eight RSA components through showBytes to the console.
        /// </summary>
        private static bool verbose;
        //************************************************************ Procesamiento
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);
        //************************************************************ Validaciones
        public bool ValidarCaracter(char Caracter, ValidacionTiposCronox Tipo, string Extras)
        {
            //*************************************************** Entradas por teclado
            if (Caracter.ToString() == ((char)Keys.Back).ToString()) { return false; }
            //*************************************************** Cadena de Validación
            string Validacion = string.Empty;
            // Builds only the body of a regex character class; the brackets are added after the
            // switch. Every set also carries the same three control characters, so those
            // keystrokes pass whatever the type. The result is inverted: true means the character
            // is outside the class, matching the meaning of KeyPressEventArgs.Handled, and
            // backspace was already let through above.
            switch (Tipo)
            {
                case ValidacionTiposCronox.Numeros:
                    // Digits only; no sign, separator or space.
                    Validacion = @"0-9" + "\x16" + "\x03" + "\x18";
                    break;
                case ValidacionTiposCronox.Letras:
                    // Letters plus period, comma, the accented and special Spanish letters, and an
                    // escaped space.
                    Validacion = @"a-zA-Z" + @"\.\,ÁÉÍÓÚáéíóúÜüÑñÇç" + "\x16" + "\x03" + "\x18" + @"\ ";
                    break;
                case ValidacionTiposCronox.Numeros_Letras:
                    // Same as Letras with digits added.
                    Validacion = @"a-zA-Z0-9" + @"\.\,ÁÉÍÓÚáéíóúÜüÑñÇç" + "\x16" + "\x03" + "\x18" + @"\ ";
                    break;
                case ValidacionTiposCronox.Decimales:
                    // Digits and a period; this filter does not limit how many periods are typed,
                    // which ValidarDecimales does.
                    Validacion = @"0-9\." + "\x16" + "\x03" + "\x18";
                    break;
                //**************************************** Validaciones SAT
                case ValidacionTiposCronox.RFC:
                    // Letters, digits and an escaped hyphen, with no space and no period, so a
                    // character outside this set is rejected.
                    Validacion = @"a-zA-Z0-9\-" + @"ÁÉÍÓÚáéíóúÜüÑñÇç" + "\x16" + "\x03" + "\x18";
                    break;
                case ValidacionTiposCronox.Domicilio:
                    // The space at the end of the last literal puts a plain space into the class,
                    // alongside the escaped punctuation used in addresses.
                    Validacion = @"a-zA-Z0-9\#\.\,\-\/\:\;" + @"ÁÉÍÓÚáéíóúÜüÑñÇç" + "\x16" + "\x03" + "\x18 ";
                    break;
                case ValidacionTiposCronox.EMail:
                    // Inside a character class the dot and plus are literal and the hyphen is
                    // escaped, so no range is formed; '@' and the apostrophe are allowed as well.
                    Validacion = @"a-zA-Z0-9._%\-+'@" + "\x16" + "\x03" + "\x18";
                    break;
            }
            //*************************************** Cadena de Comparación
            Validacion = "[" + Validacion + Extras + "]";
            // Extras is inserted raw inside the brackets, so a caller widening the set must escape
            // regex metacharacters such as backslash or a closing bracket itself. IsMatch tests
            // the single character against the one-character class; a match means allowed, so
            // false is returned.
            if (Regex.IsMatch(Caracter.ToString(), Validacion)) { return false; }
            else { return true; }
        }
        /// <summary>
        /// Returns true to reject the pressed key, false to accept it; sender is the box text
        /// before the key is applied and e.KeyChar is the new key.
        /// </summary>
        public bool ValidarDecimales(string sender, KeyPressEventArgs e)
        {
            // C counts the periods already present in the text.
            int C = 0;
            for (int Caracter_indice = 0; Caracter_indice < sender.Length; Caracter_indice++)
            {
                // When a period is found with five or more characters from it to the end (Length
                // minus index above 5), the method returns at once: a further period is rejected
                // and every other key is accepted without the later checks. Example: "1.2345" has
                // length 6 and the period at index 1, 6 − 1 = 5, so this branch is not taken.
                if (sender[Caracter_indice] == '.') { C++; if (sender.Length - Caracter_indice > 5) { if (e.KeyChar == '.') { return true; } else { return false; }; } }
            }
            // A second period is refused once one exists in the text.
            if (e.KeyChar == '.' && C > 0) { return true; }
            // The first period is accepted.
            if (e.KeyChar == '.' && C == 0) { return false; }
            // Digits and backspace (char 8) are accepted; any other key, including letters and
            // minus, is rejected.
            if ((char.IsDigit(e.KeyChar)) || e.KeyChar == (char)8) { return false; }
            else { return true; }
        }
        //************************************************************ Ventanas Emergentes
        public DialogResult MensajeCronox(string Origen, string Descripcion, MensajeTipoCronox ErrorTipo)
        {
            // Valor carries the button the user chose back to the caller after the dialog closes.
            DialogResult Valor;
            string Mensaje = string.Empty;
            string StackTrace = string.Empty;
            // Selects a fixed Spanish text for the three known message types; any other type
            // leaves Mensaje empty while the details are still shown.
            switch (ErrorTipo)
            {
                case MensajeTipoCronox.Conexión:
                    Mensaje = "Se ha perdido la conexión con la Base de Datos. Haga clic en Reintentar para tratar de realizar de nuevo la conexión o Terminar para cerrar la aplicación.";
                    break;
                case MensajeTipoCronox.Inesperado:
                    Mensaje = "Ha ocurrido una excepción en el sistema. Por favor consulte con su Administrador de Sistemas.";
                    break;
                case MensajeTipoCronox.Alerta:
                    Mensaje = "La conexión no fue exitosa.";
                    break;
            }
            // Detail block of the error dialog: current local time, origin and description,
            // separated by CRLF. Callers in this class pass the exception stack trace as Origen
            // and the exception message as Descripcion.
            StackTrace += "Fecha: " + DateTime.Now.ToString() + "\r\nOrigen: " + Origen + "\r\nDescripción: " + Descripcion;
            // Error-style window with the detail text; the other overloads open the Normal style
            // with no detail. The same fixed RGB colour is used in all three.
            MensajesNuevos Mensajes = new MensajesNuevos(TipoVentanaMensajeCronox.Error, ErrorTipo, Mensaje, StackTrace, Color.FromArgb(137, 164, 207));
            Mensajes.ShowDialog();
            // Operacion is read after ShowDialog returns and before Dispose, since the form object
            // is released on the next line.
            Valor = Mensajes.Operacion;
            Mensajes.Dispose();
            return Valor;
        }
        /// <summary>
        /// Shows the caller's own text in a Normal window with no detail section and returns the
        /// chosen button.
        /// </summary>
        public DialogResult MensajeCronox(string Mensaje, MensajeTipoCronox Tipo)
        {
            DialogResult Valor;
            MensajesNuevos Mensajes = new MensajesNuevos(TipoVentanaMensajeCronox.Normal, Tipo, Mensaje, string.Empty, Color.FromArgb(137, 164, 207));
            Mensajes.ShowDialog();
            Valor = Mensajes.Operacion;
            Mensajes.Dispose();
            return Valor;
        }

        /// <summary>
        /// Same as the previous overload, with ancho and alto forwarded to the dialog constructor.
        /// </summary>
        public DialogResult MensajeCronox(string Mensaje, MensajeTipoCronox Tipo, int ancho, int alto)
        {
            DialogResult Valor;
            MensajesNuevos Mensajes = new MensajesNuevos(TipoVentanaMensajeCronox.Normal, Tipo, Mensaje, string.Empty, Color.FromArgb(137, 164, 207), ancho, alto);
            Mensajes.ShowDialog();
            Valor = Mensajes.Operacion;
            Mensajes.Dispose();
            return Valor;
        }
        //************************************************************ Métodos auxiliares
        public string NumLetra(double Cantidad, bool Parentesis, string Moneda)
        {
            // Letra collects the words; Decimal holds the two-digit cents; Entero holds the whole
            // part as unsigned.
            string Letra = string.Empty;
            string Decimal = string.Empty;
            uint Entero = 0;
            //*************************************** Control de Rango
            if (Cantidad <= 4294967295 && Cantidad >= 0)
            {
                //*********************************** Cantidad en letras
                Moneda = " " + Moneda.ToUpper() + " ";
                // The "#.00" format rounds to two decimals and the last two characters are the
                // cents. Example: 1234.5 formats as "1234.50", giving "50"; 0.25 formats as ".25",
                // giving "25".
                Decimal = Cantidad.ToString("#.00").Substring(Cantidad.ToString("#.00").Length - 2);
                if (Decimal == "0") { Decimal = "00"; }
                // The integer part is cut from the default ToString text using the length of the
                // "#.00" text minus the period and two decimals. Example: 1234.5 → "#.00" is
                // "1234.50" (length 7), ToString is "1234.5", first 4 characters "1234". Below
                // one, "#.00" yields ".50" (length 3), so the else branch takes 1 character of
                // "0.5", giving "0".
                if (Cantidad.ToString("#.00").Length > 3) { Entero = uint.Parse(Cantidad.ToString().Substring(0, Cantidad.ToString("#.00").Length - 3)); }
                else { Entero = uint.Parse(Cantidad.ToString().Substring(0, Cantidad.ToString("#.00").Length - 2)); }
                // Zero gets its own word because Centenas(0) renders as an empty string.
                if (Entero == 0) { Letra = "CERO" + Moneda + Decimal + "/100 M.N."; }
                // Every branch ends with the uppercased currency name between spaces, the cents
                // and the "/100 M.N." suffix; only the wording of the whole part differs.
                if (Entero > 0 && Entero < 1000) { Letra = Centenas(Entero) + Moneda + Decimal + "/100 M.N."; }
                // Up to 10,999 Miles handles the number directly: 1,250 → "UN MIL DOSCIENTOS
                // CINCUENTA".
                if (Entero >= 1000 && Entero < 11000) { Letra = Miles(Entero) + Moneda + Decimal + "/100 M.N."; }
                // From 11,000 the thousands count is worded separately and joined with MIL.
                // Example: 25,000 → Miles(25) "VEINTICINCO" + " MIL " + Miles(0), which is empty.
                if (Entero >= 11000 && Entero < 1000000) { Letra = Miles(Entero / 1000) + " MIL " + Miles(Entero % 1000) + Moneda + Decimal + "/100 M.N."; }
                // An exact million needs "DE" before the currency name, so it is matched apart
                // from the next range.
                if (Entero == 1000000) { Letra = "UN MILLÓN DE" + Moneda + Decimal + "/100 M.N."; }
                // Between one and two million the singular MILLÓN is used and the remainder below
                // a million goes to Miles: 1,500,000 → "UN MILLÓN QUINIENTOS MIL ".
                if (Entero > 1000000 && Entero < 2000000) { Letra = "UN MILLÓN " + Miles(Entero % 1000000) + Moneda + Decimal + "/100 M.N."; }
                // From two million the millions count is worded by Miles and joined with MILLONES.
                // Amounts from 1,000,000,000 up to the range guard match no branch, so Letra stays
                // empty and only the optional parentheses are returned.
                if (Entero >= 2000000 && Entero <= 999999999) { Letra = Miles(Entero / 1000000) + " MILLONES " + Miles(Entero % 1000000) + Moneda + Decimal + "/100 M.N."; }
                if (Parentesis) { return "(" + Letra + ")"; }
                return Letra;
            }
            // Negative amounts and amounts above the unsigned 32-bit maximum return this message
            // text instead of words.
            return "Valor fuera de rango.";
        }
        /// <summary>
        /// Words a number below 1,000,000 as thousands plus hundreds; NumLetra only passes values
        /// under a million here.
        /// </summary>
        private string Miles(uint Miles)
        {
            // Centena holds the thousands count (Miles / 1000), not a hundreds digit.
            uint Centena = Miles / 1000;
            // One thousand is worded "UN MIL" followed by the hundreds, unless the remainder is
            // zero.
            if (Centena == 1)
            {
                if ((Miles % 1000) == 0) { return "UN MIL"; }
                return "UN MIL " + Centenas(Miles % 1000);
            }
            else
            {
                // A thousands count of zero renders empty, so only the hundreds are returned; this
                // is how Miles also serves values below 1,000. Example: Miles(25) → Centenas(0) is
                // empty → Centenas(25).
                if (Centenas(Miles / 1000) == string.Empty) { return Centenas(Miles % 1000); }
                return Centenas(Miles / 1000) + " MIL " + Centenas(Miles % 1000);
            }
        }
        /// <summary>
        /// Words 0–999 by switching on the hundreds digit; 0–99 go to the default branch and are
        /// handed to Decenas.
        /// </summary>
        private string Centenas(uint Centenas)
        {
            switch (Centenas / 100)
            {
                case 1:
                    {
                        // An exact hundred is the single word CIEN; anything above takes CIENTO
                        // plus the tens: 105 → "CIENTO CINCO".
                        if ((Centenas % 100) == 0) return "CIEN";
                        return "CIENTO " + Decenas(Centenas % 100);
                    }
                case 2:
                    {
                        // Within this case the value is 200–299, so "% 200 == 0" holds only for
                        // exactly 200; the later cases use the same test with their own hundred.
                        if ((Centenas % 200) == 0) return "DOSCIENTOS";
                        return "DOSCIENTOS " + Decenas(Centenas % 100);
                    }
                case 3:
                    {
                        if ((Centenas % 300) == 0) return "TRECIENTOS";
                        return "TRECIENTOS " + Decenas(Centenas % 100);
                    }
                case 4:
                    {
                        if ((Centenas % 400) == 0) return "CUATROCIENTOS";
                        return "CUATROCIENTOS " + Decenas(Centenas % 100);
                    }
                case 5:
                    {
                        if ((Centenas % 500) == 0) return "QUINIENTOS";
                        return "QUINIENTOS " + Decenas(Centenas % 100);
                    }
                case 6:
                    {
                        if ((Centenas % 600) == 0) return "SEISCIENTOS";
                        return "SEISCIENTOS " + Decenas(Centenas % 100);
                    }
                case 7:
                    {
                        if ((Centenas % 700) == 0) return "SETECIENTOS";
                        return "SETECIENTOS " + Decenas(Centenas % 100);
                    }
                case 8:
                    {
                        if ((Centenas % 800) == 0) return "OCHOCIENTOS";
                        return "OCHOCIENTOS " + Decenas(Centenas % 100);
                    }
                case 9:
                    {
                        if ((Centenas % 900) == 0) return "NOVECIENTOS";
                        return "NOVECIENTOS " + Decenas(Centenas % 100);
                    }
                default:
                    // Values below 100 are worded by Decenas; zero ends up as an empty string.
                    return Decenas(Centenas % 100);
            }
        }
        /// <summary>
        /// Words 0–99 by testing ranges in order; zero yields an empty string through Digitos.
        /// </summary>
        private string Decenas(uint Decenas)
        {
            if (Decenas == 10)
            { return "DIEZ"; }
            // Eleven to nineteen have their own words, picked by the units digit.
            if (Decenas < 20 && Decenas > 10)
            {
                switch (Decenas % 10)
                {
                    case 1: return "ONCE";
                    case 2: return "DOCE";
                    case 3: return "TRECE";
                    case 4: return "CATORCE";
                    case 5: return "QUINCE";
                    case 6: return "DIECISEIS";
                    case 7: return "DIECISIETE";
                    case 8: return "DIECIOCHO";
                    case 9: return "DIECINUEVE";
                    default: return string.Empty;
                }
            }
            if (Decenas == 20)
            { return "VEINTE "; }
            // Twenty-one to twenty-nine fuse into one word: 21 → "VEINTIUN", 26 → "VEINTISEIS".
            if (Decenas < 30 && Decenas > 20)
            { return "VEINTI" + Digitos(Decenas % 10); }

            if (Decenas == 30)
            { return "TREINTA"; }
            // From thirty the tens word, "Y" and the units are joined: 47 → "CUARENTA Y SIETE";
            // exact tens stop at the tens word.
            if (Decenas < 40 && Decenas > 30)
            { return "TREINTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 40)
            { return "CUARENTA"; }
            if (Decenas < 50 && Decenas > 40)
            { return "CUARENTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 50)
            { return "CINCUENTA"; }
            if (Decenas < 60 && Decenas > 50)
            { return "CINCUENTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 60)
            { return "SESENTA"; }
            if (Decenas < 70 && Decenas > 60)
            { return "SESENTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 70)
            { return "SETENTA"; }
            if (Decenas < 80 && Decenas > 70)
            { return "SETENTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 80)
            { return "OCHENTA"; }
            if (Decenas < 90 && Decenas > 80)
            { return "OCHENTA Y " + Digitos(Decenas % 10); }

            if (Decenas == 90)
            { return "NOVENTA"; }
            // The last open range; callers pass values below 100, so this covers 91–99.
            if (Decenas > 90)
            { return "NOVENTA Y " + Digitos(Decenas % 10); }

            // Single digits go to Digitos; 0 returns empty.
            if (Decenas < 10)
            { return Digitos(Decenas); }
            return string.Empty;
        }
        /// <summary>
        /// Words the digits 1–9, with 1 as UN; zero and anything above nine return an empty string,
        /// which the callers use to mean "nothing to add".
        /// </summary>
        private string Digitos(uint Digitos)
        {
            switch (Digitos)
            {
                case 1: return "UN";
                case 2: return "DOS";
                case 3: return "TRES";
                case 4: return "CUATRO";
                case 5: return "CINCO";
                case 6: return "SEIS";
                case 7: return "SIETE";
                case 8: return "OCHO";
                case 9: return "NUEVE";
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Breaks text into printable lines for a page, measuring with the page's Graphics; returns
        /// one array slot per line reported by GDI+.
        /// </summary>
        public string[] AjustarTexto(string texto, Font fuente, PrintPageEventArgs argumentos, int ancho, int alto)
        {
            StringFormat Medidas = new StringFormat();
            // One range covering the whole text, so MeasureCharacterRanges returns a single region
            // whose bounds give the width the laid-out text takes.
            Medidas.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, texto.Length) });
            Medidas.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            int chars, lines;
            // Measuring inside the ancho × alto box returns how many characters fit (chars) and
            // how many lines the layout produced (lines); lines sizes the result array.
            argumentos.Graphics.MeasureString(texto, fuente, new SizeF(ancho, alto), Medidas, out chars, out lines);

            Region[] Rg = argumentos.Graphics.MeasureCharacterRanges(texto, fuente, new RectangleF(0, 0, ancho, alto), Medidas);
            // Bound.Width is the widest line of the wrapped layout and serves as the break
            // threshold for each line below.
            RectangleF Bound = Rg[0].GetBounds(argumentos.Graphics);

            int Ancho = 0;
            int LongR = 0;

            // LongR is the index in texto where the current line starts; each break advances it
            // past the separating space.
            string[] cadena = new string[lines];
            for (int i = 0; i < lines; i++)
            {
                if (lines > 1)
                {
                    if (i < lines - 1)
                    {
                        // Grows a prefix of length j from LongR, measuring each one, until its
                        // width reaches the layout width.
                        for (int j = 0; j < (chars - LongR); j++)
                        {
                            Ancho = argumentos.Graphics.MeasureString(texto.Substring(LongR, j), fuente).ToSize().Width;
                            if (Ancho >= Bound.Width)
                            {
                                // If the character at the break point is a space, the line ends
                                // just before it and the space is skipped.
                                if (texto.Substring(LongR + j, 1) == " ")
                                {
                                    cadena[i] = texto.Substring(LongR, j);
                                    LongR = (LongR + j + 1); break;
                                }
                                else
                                {
                                    if (LongR == 0)
                                    {
                                        // Otherwise the break moves forward to the next space so a
                                        // word is not split; IndexOf searches the whole string, so
                                        // on later lines the start offset is added and then
                                        // removed.
                                        j = texto.IndexOf(' ', j);
                                    }
                                    else
                                    {
                                        j = texto.IndexOf(' ', j + LongR) - LongR;
                                    }
                                    cadena[i] = texto.Substring(LongR, j);
                                    LongR = (LongR + j + 1); break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The last line takes everything after LongR. If no break was recorded for
                        // the previous slot, the rest is placed there and the final slot stays
                        // null.
                        if (cadena[i - 1] == null)
                            cadena[i - 1] = texto.Substring(LongR);
                        else
                            cadena[i] = texto.Substring(LongR);
                    }
                }
                else
                {
                    // Single-line text is returned whole without measuring prefixes.
                    cadena[i] = texto;
                }
            }
            return cadena;
        }
        /// <summary>
        /// Wraps text for drawing into a width, splitting at word or character level and marking
        /// split lines with a hyphen; empty text returns a one-element array holding an empty
        /// string.
        /// </summary>
        public string[] AjustarTexto(string texto, Font fuente, Graphics argumentos, int ancho, int alto)
        {
            if (texto != string.Empty)
            {
                // Ten units are taken from the width as a margin before any measuring.
                float Ancho = ((float)ancho) - 10;

                StringFormat Medidas = new StringFormat();
                Medidas.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, texto.Length) });
                Medidas.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

                int chars, lines;
                // As in the printing overload, MeasureString decides how many slots the result
                // has.
                argumentos.MeasureString(texto, fuente, new SizeF(Ancho, alto), Medidas, out chars, out lines);

                Region[] Rg = argumentos.MeasureCharacterRanges(texto, fuente, new RectangleF(0, 0, Ancho, alto), Medidas);
                RectangleF Bound = Rg[0].GetBounds(argumentos);

                string[] cadena = new string[lines];
                string temp = "";
                char[] delimitador = { ' ' };
                // Words are split on single spaces; contador_palabras keeps its position across
                // lines, so each line continues from the next unused word.
                string[] palabras = texto.Split(delimitador); //Se divide el texto en palabras
                int contador_palabras = 0; //Es el indice del arreglo palabras
                // cadenaFinal and palabrasMax both start as the full text and later hold the part
                // not yet placed on a line.
                string cadenaFinal = texto;
                string palabrasMax = texto;

                string ultimaCadeniPega = String.Empty;

                // ancho2 is the one-line width of the remaining text, rechecked at the top of each
                // line.
                float ancho2 = argumentos.MeasureString(texto, fuente).Width;

                int a = 0;
                for (a = 0; a < lines; a++)
                {

                    // When the remaining text fits, it is written once; ultimaCadeniPega remembers
                    // what was placed, so any extra slots stay null rather than repeating it.
                    if (ancho2 <= Ancho)
                    {
                        //Ancho cabe el texto completo en una area (linea)
                        if (!ultimaCadeniPega.Equals(cadenaFinal))
                        {
                            cadena[a] = cadenaFinal;
                        }
                        ultimaCadeniPega = cadenaFinal;

                    }
                    else
                    {
                        //Ancho es mayor al texto

                        do
                        {
                            // Adds words with a trailing space until the candidate reaches the
                            // width or the words run out.
                            temp = temp + palabras[contador_palabras] + " ";
                            ancho2 = argumentos.MeasureString(temp, fuente).Width;
                            contador_palabras++;

                        } while (ancho2 < Ancho && contador_palabras < palabras.Length);

                        string tempgraf = temp;

                        do
                        {
                            // Then drops one character at a time from the end until candidate plus
                            // "- " fits, so the line may end mid-word. Example: "hola mundo " too
                            // wide → "hola mundo", "hola mund", … until it fits.
                            tempgraf = tempgraf.Substring(0, tempgraf.Length - 1);
                            ancho2 = argumentos.MeasureString(tempgraf + "- ", fuente).Width;
                            cadenaFinal = tempgraf + "-";
                        } while (ancho2 > Ancho);

                        // The stored line ends with a hyphen whether or not a word was cut.
                        cadena[a] = cadenaFinal;

                        // What follows the kept characters becomes the new remainder for the next
                        // line.
                        temp = palabrasMax.Substring(tempgraf.Length);
                        cadenaFinal = palabrasMax.Substring(tempgraf.Length);
                        palabrasMax = cadenaFinal;
                        // Re-measured so the next pass can decide whether the rest fits on one
                        // line.
                        ancho2 = argumentos.MeasureString(cadenaFinal, fuente).Width;



                    }
                }
                return cadena;
            }
            else
            {
                // Empty input skips all measuring.
                string[] vacio = { "" };
                return vacio;
            }
        }

        /// <summary>
        /// Returns the text unchanged when it fits ancho minus 5; otherwise shortens it at
        /// character level and appends "...".
        /// </summary>
        public string CortarTexto(string texto, Font fuente, Graphics argumentos, float ancho)
        {
            string temp = String.Empty;
            temp = texto;
            float ancho2 = argumentos.MeasureString(texto, fuente).Width;
            // Five units of margin are taken from the width.
            float Ancho = ((float)ancho) - 5;
            // Wider text falls through to truncation; text that fits leaves here.
            if (ancho2 > Ancho) { }
            else { return temp; };
            temp = "";
            string cadenaFinal = "";
            char[] delimitador = { ' ' };
            string[] palabras = texto.Split(delimitador);
            int contador_palabras = 0;

            // Adds whole words until the candidate reaches the width or the words run out.
            do
            {
                cadenaFinal = cadenaFinal + palabras[contador_palabras] + " ";
                ancho2 = argumentos.MeasureString(cadenaFinal, fuente).Width;
                contador_palabras++;

            } while (ancho2 < Ancho && contador_palabras < palabras.Length);

            string tempgraf2 = cadenaFinal;
            do
            {
                tempgraf2 = tempgraf2.Substring(0, tempgraf2.Length - 1);
                // Fit is tested with " ... " (spaces included) but the result gets plain "...", so
                // the returned string is slightly narrower than the measured one.
                ancho2 = argumentos.MeasureString(tempgraf2 + " ... ", fuente).Width;
                temp = tempgraf2 + "...";
            } while (ancho2 > Ancho);

            return temp;
        }

        /// <summary>
        /// Encrypts text with Rijndael in CBC mode, the key derived from Clave by
        /// PasswordDeriveBytes using the named hash and iteration count, and returns Base64;
        /// Desencriptar with the same seven inputs reverses it.
        /// </summary>
        public string Encriptar(string Cadena, string Clave, string Valor, string Algoritmo, int Iteraciones, string Vector, int Tamaño)
        {
            // Vector's ASCII bytes are the IV; with RijndaelManaged's default 128-bit block it
            // must be 16 bytes, otherwise CreateEncryptor throws and the catch below handles it.
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(Vector);
            // Valor's ASCII bytes are the salt for key derivation.
            byte[] vectorsal = System.Text.Encoding.ASCII.GetBytes(Valor);
            byte[] MensajeEnBytes = System.Text.Encoding.UTF8.GetBytes(Cadena);
            String EncriptaCadena = string.Empty;

            try
            {
                PasswordDeriveBytes PasswordClave = new PasswordDeriveBytes(Clave, vectorsal, Algoritmo, Iteraciones);
                // Tamaño is in bits: 256 → 32 key bytes, 128 → 16; it must be a key size Rijndael
                // accepts.
                byte[] KeyBytes = PasswordClave.GetBytes(Tamaño / 8);
                // Only the mode is set; padding stays at the class default, PKCS7.
                RijndaelManaged SymmetricKey = new RijndaelManaged
                {
                    Mode = CipherMode.CBC
                };
                ICryptoTransform Encryptor = SymmetricKey.CreateEncryptor(KeyBytes, IV);

                MemoryStream MemoryStream = new MemoryStream();
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Encryptor, CryptoStreamMode.Write);
                CryptoStream.Write(MensajeEnBytes, 0, MensajeEnBytes.Length);
                // FlushFinalBlock pads and writes the last block; without it the MemoryStream
                // would lack the final ciphertext block.
                CryptoStream.FlushFinalBlock();

                // Read before the streams are closed.
                byte[] CipherTextBytes = MemoryStream.ToArray();

                MemoryStream.Close();
                CryptoStream.Close();

                // Base64 keeps the ciphertext storable as text.
                EncriptaCadena = Convert.ToBase64String(CipherTextBytes);
                return EncriptaCadena;
            }
            catch (Exception Exception)
            {
                // Any failure shows the error dialog (stack trace as origin, message as
                // description) and yields an empty string. Even empty input encrypts to one padded
                // block, so an empty result marks a failure.
                this.MensajeCronox(Exception.StackTrace, Exception.Message, MensajeTipoCronox.Inesperado);
                return string.Empty;
            }
        }
        /// <summary>
        /// Reverses Encriptar; Clave, Valor, Algoritmo, Iteraciones, Vector and the key size in
        /// bits must equal those used to encrypt.
        /// </summary>
        public string Desencriptar(string Cadena, string Clave, string Valor, string Algoritmo, int Iteraciones, string Vector, int Llave)
        {
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] vectorsal = System.Text.Encoding.ASCII.GetBytes(Valor);
            string DesencriptaCadena = string.Empty;

            try
            {
                // Invalid Base64 throws FormatException, which lands in the catch.
                byte[] CipherTextBytes = Convert.FromBase64String(Cadena);
                PasswordDeriveBytes password_clave = new PasswordDeriveBytes(Clave, vectorsal, Algoritmo, Iteraciones);
                // Llave is the key size in bits, divided by 8 as in Encriptar.
                byte[] KeyBytes = password_clave.GetBytes(Llave / 8);

                RijndaelManaged SymmetricKey = new RijndaelManaged
                {
                    Mode = CipherMode.CBC
                };
                ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(KeyBytes, IV);
                MemoryStream MemoryStream = new MemoryStream(CipherTextBytes);
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Decryptor, CryptoStreamMode.Read);

                // The ciphertext length is enough room, because padding removal makes the
                // plaintext shorter.
                byte[] descarga = new byte[CipherTextBytes.Length];
                // One Read call; descargareado is the number of bytes actually returned and is the
                // length used to decode.
                int descargareado = CryptoStream.Read(descarga, 0, descarga.Length);
                MemoryStream.Close();
                CryptoStream.Close();

                // Only the returned bytes are decoded, so unused buffer bytes do not reach the
                // string.
                DesencriptaCadena = System.Text.Encoding.UTF8.GetString(descarga, 0, descargareado);
                return DesencriptaCadena;
            }
            catch (Exception Exception)
            {
                // A wrong key, IV or salt usually shows up as a padding error here; the dialog is
                // shown and an empty string returned.
                this.MensajeCronox(Exception.StackTrace, Exception.Message, MensajeTipoCronox.Inesperado);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same scheme as the first Encriptar but with Rfc2898DeriveBytes (PBKDF2) and no hash
        /// name, so its output cannot be decrypted by the PasswordDeriveBytes overloads.
        /// </summary>
        public string Encriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Tamaño)
        {
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] vectorsal = System.Text.Encoding.ASCII.GetBytes(Valor);
            byte[] MensajeEnBytes = System.Text.Encoding.UTF8.GetBytes(Cadena);
            String EncriptaCadena = string.Empty;

            try
            {
                // The Rfc2898DeriveBytes constructor taking only password, salt and iterations
                // derives with HMAC-SHA1.
                Rfc2898DeriveBytes PasswordClave = new Rfc2898DeriveBytes(Clave, vectorsal, Iteraciones);
                byte[] KeyBytes = PasswordClave.GetBytes(Tamaño / 8);
                RijndaelManaged SymmetricKey = new RijndaelManaged
                {
                    Mode = CipherMode.CBC
                };
                ICryptoTransform Encryptor = SymmetricKey.CreateEncryptor(KeyBytes, IV);

                MemoryStream MemoryStream = new MemoryStream();
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Encryptor, CryptoStreamMode.Write);
                CryptoStream.Write(MensajeEnBytes, 0, MensajeEnBytes.Length);
                CryptoStream.FlushFinalBlock();

                byte[] CipherTextBytes = MemoryStream.ToArray();

                MemoryStream.Close();
                CryptoStream.Close();

                EncriptaCadena = Convert.ToBase64String(CipherTextBytes);
                return EncriptaCadena;
            }
            catch (Exception Exception)
            {
                // Unlike the first overload, failures go to the caller instead of a dialog.
                throw Exception;
            }
        }
        
        
       
        /// <summary>
        /// Inverse of the PBKDF2 Encriptar; inputs must match those used to encrypt, and failures
        /// propagate to the caller.
        /// </summary>
        public string Desencriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Llave)
        {
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] vectorsal = System.Text.Encoding.ASCII.GetBytes(Valor);
            string DesencriptaCadena = string.Empty;

            try
            {
                byte[] CipherTextBytes = Convert.FromBase64String(Cadena);
                Rfc2898DeriveBytes password_clave = new Rfc2898DeriveBytes(Clave, vectorsal, Iteraciones);
                byte[] KeyBytes = password_clave.GetBytes(Llave / 8);

                RijndaelManaged SymmetricKey = new RijndaelManaged
                {
                    Mode = CipherMode.CBC
                };
                ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(KeyBytes, IV);
                MemoryStream MemoryStream = new MemoryStream(CipherTextBytes);
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Decryptor, CryptoStreamMode.Read);

                byte[] descarga = new byte[CipherTextBytes.Length];
                int descargareado = CryptoStream.Read(descarga, 0, descarga.Length);
                MemoryStream.Close();
                CryptoStream.Close();

                DesencriptaCadena = System.Text.Encoding.UTF8.GetString(descarga, 0, descargareado);
                return DesencriptaCadena;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Same steps and inputs as the PBKDF2 Desencriptar, under a separate name.
        /// </summary>
        public string DesencriptarCFDi(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Llave)
        {
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] vectorsal = System.Text.Encoding.ASCII.GetBytes(Valor);
            string DesencriptaCadena = string.Empty;

            try
            {
                byte[] CipherTextBytes = Convert.FromBase64String(Cadena);
                Rfc2898DeriveBytes password_clave = new Rfc2898DeriveBytes(Clave, vectorsal, Iteraciones);
                byte[] KeyBytes = password_clave.GetBytes(Llave / 8);

                RijndaelManaged SymmetricKey = new RijndaelManaged
                {
                    Mode = CipherMode.CBC
                };
                ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(KeyBytes, IV);
                MemoryStream MemoryStream = new MemoryStream(CipherTextBytes);
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Decryptor, CryptoStreamMode.Read);

                byte[] descarga = new byte[CipherTextBytes.Length];
                int descargareado = CryptoStream.Read(descarga, 0, descarga.Length);
                MemoryStream.Close();
                CryptoStream.Close();

                DesencriptaCadena = System.Text.Encoding.UTF8.GetString(descarga, 0, descargareado);
                return DesencriptaCadena;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Crear Clave de Registro, es para guardar los datos en el registro de Windows
        /// </summary>
        /// <param name="Ruta"></param>
        /// <param name="ClaveRegistro"></param>
        /// <param name="Valor"></param>
        public void CrearClaveRegistro(string Ruta, string ClaveRegistro, string Valor)
        {
            try
            {
                // CreateSubKey opens the path under HKEY_CURRENT_USER, creating missing levels,
                // and gives a writable key.
                RegistryKey Clave = Registry.CurrentUser.CreateSubKey(Ruta);
                // Stored as a string value; an existing value of that name is overwritten.
                Clave.SetValue(ClaveRegistro, Valor);
            }
            catch (Exception Exception)
            {
                // Failures, such as denied access, show the error dialog and are not rethrown.
                this.MensajeCronox(Exception.StackTrace, Exception.Message, MensajeTipoCronox.Inesperado);
            }
        }
        /// <summary>
        /// Cargar Clave de Registro, es para poder jalar los datos desde el registro de Windows
        /// </summary>
        /// <param name="Ruta"></param>
        /// <param name="ClaveRegistro"></param>
        /// <param name="LocalMachine"></param>
        /// <returns></returns>
        public string CargarClaveRegistro(string Ruta, string ClaveRegistro, bool LocalMachine)
        {
            try
            {
                RegistryKey Clave;
                // LocalMachine picks the hive; OpenSubKey opens read-only and returns null for a
                // missing path.
                if (LocalMachine) { Clave = Registry.LocalMachine.OpenSubKey(Ruta); } else { Clave = Registry.CurrentUser.OpenSubKey(Ruta); }
                if (Clave != null)
                {
                    // A missing value makes GetValue return null, so ToString throws and the inner
                    // catch turns that into an empty string.
                    try { return Clave.GetValue(ClaveRegistro).ToString(); }
                    catch { return string.Empty; }
                }
                else
                {
                    // A missing key also gives an empty string, so callers cannot tell a missing
                    // key from a missing or empty value.
                    return string.Empty;
                }
            }
            catch (Exception Exception)
            {
                this.MensajeCronox(Exception.StackTrace, Exception.Message, MensajeTipoCronox.Inesperado);
                return string.Empty;
            }
        }
        /// <summary>
        /// Si es TRUE centra el texto y si es FALSE lo alinea a la derecha
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="Fuente"></param>
        /// <param name="Ancho"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public float AlineacionTexto(string texto, Font Fuente, int Ancho, Graphics e, bool posicion)
        {
            // Returns the X offset at which to draw text inside a span of width Ancho; true
            // centres, false right-aligns.
            SizeF Medidas = new SizeF();
            float PosicionX = 0;
            if (posicion)
            {
                // Measuring with a width limit wraps the text at Ancho, so the measured width
                // never exceeds it and the offset stays non-negative.
                Medidas = e.MeasureString(texto, Fuente, Ancho);
                PosicionX = Ancho - Medidas.Width;
                // Half the free space centres the text: span 200, text 120 → 40; the right-aligned
                // branch returns the full 80.
                PosicionX = PosicionX / 2;
            }
            else
            {
                Medidas = e.MeasureString(texto, Fuente, Ancho);
                PosicionX = Ancho - Medidas.Width;
            }
            return PosicionX;
        }
        /// <summary>
        /// Divide un string por un separador eliminando los valores vacios
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="separador"></param>
        /// <returns>Resultado del split</returns>
        public string[] DividirCadena(string valor, string separador)
        {
            // The separator is matched as a whole string, not as a set of characters; "a,,b" with
            // "," → {"a","b"}.
            string[] separadorArreglo = { separador };
            string[] palabras = valor.Split(separadorArreglo, StringSplitOptions.RemoveEmptyEntries);
            return palabras;
        }
        /// <summary>
        /// Divide un string por un separar y opción de eliminar valores vacios
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="separador"></param>
        /// <param name="eliminarVacios"></param>
        /// <returns>Resultado del split</returns>
        public string[] DividirCadena(string valor, string separador, bool eliminarVacios)
        {
            // Same split with a choice: with eliminarVacios false, "a,,b" gives {"a","","b"}.
            string[] separadorArreglo = { separador };
            string[] palabras;
            if (eliminarVacios)
            {
                palabras = valor.Split(separadorArreglo, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                palabras = valor.Split(separadorArreglo, StringSplitOptions.None);
            }
            return palabras;
        }
        /// <summary>
        /// Cambia los estilos de la ventana a lo selecccionado en utilerias
        /// </summary>
        /// <param name="control">Se envia en this (que siempre sera el formulario)</param>
        public void CambiarColores(Control control)
        {
            // Applies the colours from application settings recursively: containers are handled in
            // the first branch, controls with no children in the second.
            if (control.Controls.Count > 0)
            {
                // Only a Form gets the window background here; the children are coloured in the
                // loop.
                if (control is Form)
                {
                    control.BackColor = Properties.Settings.Default.ColorFondoVentana;
                }
                // Each child is styled by type, then CambiarColores is called on it, so nested
                // containers are walked to any depth.
                foreach (Control Control in control.Controls)
                {
                    if (Control is GroupBox)
                    {
                        Control.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                        Control.BackColor = Properties.Settings.Default.ColorFondoVentana;
                    }
                    else if (Control is TabControl)
                    {
                        Control.BackColor = Properties.Settings.Default.ColorFondoVentana;
                    }
                    else if (Control is TabPage)
                    {
                        Control.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                        Control.BackColor = Properties.Settings.Default.ColorFondoVentana;
                    }
                    else if (Control is ToolStrip)
                    {
                        // The ToolStrip background uses the bar colour and every item except
                        // separators takes the icon label colour; a strip has no child Controls,
                        // so the recursive call lands in the leaf branch.
                        Control.BackColor = Properties.Settings.Default.ColorBarraVentana;
                        foreach (ToolStripItem t in ((ToolStrip)Control).Items)
                        {
                            if (!(t is ToolStripSeparator)) { t.ForeColor = Properties.Settings.Default.ColorEtiqIconosVentana; }
                        }

                    }
                    else
                    {
                        if (control is DataGridView)
                        {
                            control.ForeColor = System.Drawing.SystemColors.WindowText;
                        }
                        else if (control is TableLayoutPanel)
                        {
                            control.BackColor = Properties.Settings.Default.ColorFondoVentana;
                        }
                    }
                    // Runs for every child, including those just styled; a GroupBox or TabPage
                    // with no children is styled only by the leaf branch, which does not handle
                    // those types.
                    CambiarColores(Control);
                }

            }
            else
            {
                // Leaf styling: labels and check or radio buttons take the label colour, buttons
                // get system colours, text boxes a single border and combo boxes a flat style.
                if (control is Label || control is CheckBox || control is RadioButton)
                {
                    control.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                }
                else if (control is Button)
                {
                    control.BackColor = System.Drawing.SystemColors.ButtonFace;
                    control.ForeColor = System.Drawing.SystemColors.WindowText;
                }
                else if (control is TextBox)
                {
                    ((TextBox)control).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                }
                else if (control is ComboBox)
                {
                    ((ComboBox)control).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
                else if (control is MonthCalendar)
                {
                    ((MonthCalendar)control).TitleBackColor = Properties.Settings.Default.ColorFondoVentana;
                    ((MonthCalendar)control).TitleForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                }
            }
        }
        /// <summary>
        /// Es para limpiar el tooptip y resetear los valores por defecto
        /// </summary>
        /// <param name="toolTip"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip)
        {
            // The old tooltip is switched off, then the caller's variable is pointed at a new
            // balloon tooltip through ref; texts set on the old instance are not carried over.
            toolTip.Active = false;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            toolTip.ToolTipTitle = "Campo Obligatorio";
        }
        /// <summary>
        /// Te permite cambiar el icono del tooltip
        /// </summary>
        /// <param name="toolTip"></param>
        /// <param name="icono"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip, ToolTipIcon icono)
        {
            // Same as the previous overload with a chosen icon.
            toolTip.Active = false;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = icono;
            toolTip.ToolTipTitle = "Campo Obligatorio";
        }
        /// <summary>
        /// Cambiar el icono y el titulo de tooltip
        /// </summary>
        /// <param name="toolTip"></param>
        /// <param name="icono"></param>
        /// <param name="titulo"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip, ToolTipIcon icono, string titulo)
        {
            // Same with a chosen icon and title.
            toolTip.Active = false;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = icono;
            toolTip.ToolTipTitle = titulo;
        }

        /// <summary>
        /// Validar las opciones del formulario en base a los datos de privilegios
        /// </summary>
        /// <param name="formularioObjeto"></param>
        /// <param name="formulario"></param>
        public void Restricciones(object formularioObjeto, string formulario)
        {
            // Hides toolbar buttons and report menu items the user's group lacks privileges for;
            // only top-level controls of the form are scanned and the cast throws if the object is
            // not a Form.
            Form forma = (Form)formularioObjeto;
            foreach (Control control in forma.Controls)
            {
                // Types are compared by full name, so classes derived from ToolStrip have other
                // names and are not touched.
                string tipoControl = control.GetType().ToString();
                switch (tipoControl)
                {
                    case "System.Windows.Forms.ToolStrip":

                        ToolStrip toolstrip = (ToolStrip)control;

                        // Only the two toolbar names listed are processed; other strips keep their
                        // visibility.
                        if (toolstrip.Name.ToString().Equals("TlsBarra") || toolstrip.Name.ToString().Equals("TsOperaciones"))
                        {
                            PrivilegiosInfo privilegioInfo = new PrivilegiosInfo();
                            // The group key comes from the application settings.
                            privilegioInfo.ClaveGrupo = Properties.Settings.Default.ClaveGrupo;
                            // For the main form no module is set, so Cargar receives only the
                            // group key.
                            if (!formulario.Equals("Principal"))
                            {
                                // Turns form titles into module keys; accented and unaccented
                                // spellings map to the same key, and unknown titles are used
                                // unchanged.
                                switch (formulario)
                                {
                                    case "Días Feriados":
                                    case "Dias Feriados":
                                        privilegioInfo.Modulo = "DiasFeriados";
                                        break;
                                    case "RDías Feriados":
                                    case "RDias Feriados":
                                        privilegioInfo.Modulo = "RDiasFeriados";
                                        break;
                                    case "RPre-Nómina":
                                        privilegioInfo.Modulo = "PreNomina";
                                        break;
                                    case "RNómina":
                                        privilegioInfo.Modulo = "Nomina";
                                        break;
                                    case "RActas":
                                        privilegioInfo.Modulo = "Nomina";
                                        break;
                                    case "RConteo de Personas":
                                        privilegioInfo.Modulo = "ConteoPersonas";
                                        break;
                                    case "RInasistencia Detallado":
                                        privilegioInfo.Modulo = "RInasistenciaD";
                                        break;
                                    case "RExportar a Nomipaq":
                                        privilegioInfo.Modulo = "RExportar";
                                        break;
                                    default:
                                        privilegioInfo.Modulo = formulario;
                                        break;
                                }
                            }

                            PrivilegiosControl privilegioControl = new PrivilegiosControl();
                            // The privilege list is loaded once per toolbar; the controller and
                            // query object are disposed before the items are examined.
                            List<PrivilegiosInfo> privilegios = privilegioControl.Cargar(privilegioInfo);
                            privilegioControl.Dispose();
                            privilegioInfo.Dispose();

                            foreach (Object item in toolstrip.Items)
                            {
                                switch (item.GetType().ToString())
                                {
                                    // A drop-down holds report menu entries; each entry's
                                    // visibility is decided separately and the drop-down itself is
                                    // hidden when none remain visible.
                                    case "System.Windows.Forms.ToolStripDropDownButton"://************ Reportes
                                        ToolStripDropDownButton menugrupo = (ToolStripDropDownButton)item;
                                        // reportesCount starts at the number of drop-down items
                                        // and is reduced for each hidden entry and each item that
                                        // is not a ToolStripMenuItem.
                                        int reportesCount = menugrupo.DropDownItems.Count;
                                        foreach (Object reporteItem in menugrupo.DropDownItems)
                                        {
                                            if (reporteItem.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                                            {
                                                ToolStripMenuItem menu = reporteItem as ToolStripMenuItem;
                                                // The module key is the item name without its first
                                                // three characters, with "Reporte" shortened to "R":
                                                // "mnuReporteNomina" → "ReporteNomina" → "RNomina".
                                                string NombreModulo = menu.Name.ToString().Substring(3);
                                                if (NombreModulo.Contains("Reporte")) { NombreModulo = NombreModulo.Replace("Reporte", "R"); }

                                                // Items named Asistente are checked against the
                                                // Reloj module.
                                                if (NombreModulo == "Asistente") { NombreModulo = "Reloj"; }

                                                PrivilegiosInfo p1 = privilegios.Find(privilegioA => privilegioA.Modulo == NombreModulo);
                                                // With no matching privilege, a fresh
                                                // PrivilegiosInfo is used, so the Visualizar test
                                                // reads its default value.
                                                if (p1 == null) { p1 = new PrivilegiosInfo(); p1.Modulo = NombreModulo; }
                                                if (p1.Visualizar == 1)
                                                {
                                                    switch (NombreModulo)
                                                    {
                                                        // Payroll entries are shown only when Visualizar is
                                                        // 1 and the NominaElectronica setting is also 1.
                                                        case "Nominas":
                                                        case "GenerarNomina":
                                                        case "Plantillas":
                                                        case "Percepciones":
                                                        case "Deducciones":
                                                        case "TablaImpuestos":
                                                            if (Properties.Settings.Default.NominaElectronica == 1) { menu.Visible = true; }
                                                            else { menu.Visible = false; reportesCount--; }
                                                            break;
                                                        default:
                                                            menu.Visible = true;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    menu.Visible = false;
                                                    reportesCount--;
                                                }
                                                p1.Dispose();
                                            }
                                            else
                                            {
                                                reportesCount--;
                                            }
                                        }
                                        // The drop-down button shows only while at least one entry
                                        // is still counted.
                                        if (reportesCount > 0) { menugrupo.Visible = true; } else { menugrupo.Visible = false; }
                                        break;
                                    case "System.Windows.Forms.ToolStripButton"://************ Botones
                                        ToolStripButton boton = item as ToolStripButton;
                                        // Buttons are matched by their visible caption, so
                                        // renaming a button's Text changes which flag controls it;
                                        // the flags come from the first loaded record,
                                        // privilegios[0], and captions not listed leave the button
                                        // as it was.
                                        switch (boton.Text)
                                        {
                                            case "Nuevo":
                                                if (privilegios[0].Crear == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Editar":
                                                if (privilegios[0].Modificar == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Eliminar":
                                                if (privilegios[0].Eliminar == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Reporte":
                                                if (privilegios[0].VerReporte == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Exportar a Excel":
                                                if (privilegios[0].ExportarExcel == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Cancelar":
                                                if (privilegios[0].Cancelar == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            case "Timbrar":
                                                if (privilegios[0].Timbrar == 1) { boton.Visible = true; } else { boton.Visible = false; }
                                                privilegios[0].Dispose();
                                                break;
                                            default:
                                                privilegios[0].Dispose();
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Opcion para obtener el numero del DateTime de la semana. Lunes es 0, Martes es 1...
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int NumeroDiaSemana(DayOfWeek valor)
        {
            // Monday-based index: Monday 0 through Saturday 5; Sunday reaches the final return and
            // gives 6.
            if (valor == DayOfWeek.Monday) { return 0; }
            else if (valor == DayOfWeek.Tuesday) { return 1; }
            else if (valor == DayOfWeek.Wednesday) { return 2; }
            else if (valor == DayOfWeek.Thursday) { return 3; }
            else if (valor == DayOfWeek.Friday) { return 4; }
            else if (valor == DayOfWeek.Saturday) { return 5; }
            return 6;
        }
        /// <summary>
        /// Opción para obtener el nombre del dia en español, es parecido al DayOfWeek pero en español
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="asento">El booleano Miercoles, Miércoles y Sabado, Sábado</param>
        /// <returns></returns>
        public string DiaSemana(DayOfWeek valor, bool asento)
        {
            if (valor == DayOfWeek.Monday) { return "Lunes"; }
            else if (valor == DayOfWeek.Tuesday) { return "Martes"; }
            else if (valor == DayOfWeek.Wednesday)
            {
                // In this overload asento true returns the unaccented "Miercoles" and "Sabado",
                // and false the accented forms.
                if (asento) { return "Miercoles"; } else { return "Miércoles"; }
            }
            else if (valor == DayOfWeek.Thursday) { return "Jueves"; }
            else if (valor == DayOfWeek.Friday) { return "Viernes"; }
            else if (valor == DayOfWeek.Saturday) { if (asento) { return "Sabado"; } else { return "Sábado"; } }
            return "Domingo";
        }
        /// <summary>
        /// El mismo metodo DiaSemana pero este recibe el int en lugar del enum
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="asento"></param>
        /// <returns></returns>
        public string DiaSemana(int valor, bool asento)
        {
            // Takes the Monday-based index from NumeroDiaSemana; here asento false gives the
            // unaccented forms and true the accented ones, the opposite of the DayOfWeek overload.
            // Any value outside 0–5, negatives included, returns "Domingo".
            if (valor == 0) { return "Lunes"; }
            else if (valor == 1) { return "Martes"; }
            else if (valor == 2)
            {
                if (!asento) { return "Miercoles"; } else { return "Miércoles"; }
            }
            else if (valor == 3) { return "Jueves"; }
            else if (valor == 4) { return "Viernes"; }
            else if (valor == 5) { if (!asento) { return "Sabado"; } else { return "Sábado"; } }
            return "Domingo";
        }
        /// <summary>
        /// Obtener el valor en texto del tipo de evento y salida cuando son regresos
        /// </summary>
        public string TextoEvento(int tipoEvento, int tipoSalida)
        {
            //Valor inicial
            string texto = "Evento No Reconocido";

            // Event types 0–5 map to fixed Spanish labels; any other value keeps the "not
            // recognised" default.
            switch (tipoEvento)
            {
                case 0:
                    texto = "Inicio de actividades";
                    break;
                case 1:
                    texto = "Salida a comer";
                    break;
                case 2:
                    texto = "Salida personal";
                    break;
                case 3:
                    texto = "Salida laboral";
                    break;
                case 4:
                    texto = "Regreso a la empresa";
                    // For type 4 the exit type 1–3 picks a specific return label; any other exit
                    // type keeps the generic one.
                    switch (tipoSalida)
                    {
                        case 1: texto = "Regreso salida a comer"; break;
                        case 2: texto = "Regreso salida personal"; break;
                        case 3: texto = "Regreso salida laboral"; break;
                    }
                    break;
                case 5:
                    texto = "Fin de actividades";
                    break;
            }

            return texto;
        }
        /// <summary>
        /// Cambiar el tamaño de la imagen pero valida que todo sea del centro
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public System.Drawing.Image FixedSize(System.Drawing.Image imgPhoto, int Width, int Height)
        {
            // Scales an image to fit Width × Height while keeping its proportions, centres it, and
            // fills the borders with the colour of the source's top-left pixel.
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            // The cast requires a Bitmap; other Image types, such as metafiles, throw
            // InvalidCastException.
            Bitmap temppImg = (Bitmap)imgPhoto;
            Color color = temppImg.GetPixel(0, 0);

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)Width / (float)sourceWidth);
            nPercentH = ((float)Height / (float)sourceHeight);

            // The smaller of the two ratios is used so the whole image fits, and the leftover
            // space on the other axis is split evenly. Example: 400×200 into 100×100 → ratios 0.25
            // and 0.5, 0.25 is used, drawn 100×50 at destY = 25.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                // Convert.ToInt16 rounds the half-gap to the nearest whole pixel.
                destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
            }
            // The size after scaling; the cast to int truncates fractions.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The canvas is 24-bit RGB, so transparency in the source is replaced by the fill
            // colour.
            Bitmap bmPhoto = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            // Resolution is copied so the physical size metadata follows the source.
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);


            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(color);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);
            // The Graphics is released; the new bitmap belongs to the caller and the source image
            // is left as it was.
            grPhoto.Dispose();
            return bmPhoto;
        }
        /// <summary>
        /// transformar un Bitmap a un arreglo de Bytes
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public byte[] BmpToBytes(Bitmap bmp)
        {
            // Encodes the bitmap as JPEG into memory.
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] bmpBytes = ms.GetBuffer();
            // The input bitmap is disposed here, so the caller must not use it after this call.
            bmp.Dispose();
            ms.Close();

            return bmpBytes;
        }
        /// <summary>
        /// transformar un Byte en Bitmap
        /// </summary>
        /// <param name="bmpBytes"></param>
        /// <returns>Regresa una imagen</returns>
        public Image BytesToImg(byte[] bmpBytes)
        {
            // The stream is not closed here; an Image made by FromStream reads from its stream
            // during its lifetime.
            MemoryStream ms = new MemoryStream(bmpBytes);
            Image img = Image.FromStream(ms);
            return img;
        }
        /// <summary>
        /// Limpiar la memoria del equipo para que libere procesos del programa y los devuelva al sistema
        /// si esta usando la memeria, no te preocupes, sqlserver usa su propio procesamiento
        /// </summary>
        public void FlushMemory()
        {
            // Forces a full collection and waits for finalizers so freed memory is released before
            // the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to trim the process working set; called
                // only on NT-family platforms.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// Desencriptar la firma ya que a esta le sacan pkcs12 y quedan los datos encriptos, 
        /// aqui se desencryptan y se cargan en un objeto
        /// </summary>
        /// <param name="encpkcs8"></param>
        /// <param name="secpswd"></param>
        /// <returns></returns>
        public RSACryptoServiceProvider DecodeEncryptedPrivateKeyInfo(byte[] encpkcs8, System.Security.SecureString secpswd)
        {
            // encoded OID sequence for  PKCS #5 PBES2
            byte[] OIDpkcs5PBES2 = new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x05, 0x0D };
            // encoded OID sequence for  PKCS #5 PBKDF2
            byte[] OIDpkcs5PBKDF2 = new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x05, 0x0C };
            // encoded OID sequence for des-ede3-cbc
            byte[] OIDdes_ede3_cbc = new byte[] { 0x06, 0x08, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x03, 0x07 };

            // init a memory stream with the encrypted blob
            MemoryStream       ms = new MemoryStream(encpkcs8);

            // lstream records the total input length.
            long              lstream = ms.Length;

            BinaryReader br = new BinaryReader(ms);
            byte bt        = 0;
            uint   twobytes = 0;
            byte[] salt;
            byte[] IV;
            byte[] encryptedpkcs8;
            byte[] pkcs8;
            byte[]	seq11 = new byte[11];
            byte[] seq10= new byte[10];
            int  saltsize,ivsize,blobsize,iterations;
            
            // Walks the DER structure byte by byte; any unexpected tag or identifier returns null,
            // exceptions from short or malformed input also return null, and finally closes the
            // reader and its stream.
            try {
                // ReadUInt16 is little-endian, so a sequence tag followed by a one- or two-byte
                // long-form length reads as 0x8130 or 0x8230; the length bytes are skipped. Any
                // other form is rejected only at this outermost sequence.
                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes
                else
                    return null;	// expected seq

                // At this and the later inner headers, a form matching neither value is not
                // rejected; its two bytes are consumed and parsing goes on.
                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes
                // The key-derivation scheme identifier must match the PBES2 constant byte for
                // byte.
                seq11 = br.ReadBytes(11);
                if(!CompareBytearrays(seq11,OIDpkcs5PBES2))
                    return null;

                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes

                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes
                // The key-derivation function must be PBKDF2.
                seq11 = br.ReadBytes(11);
                if(!CompareBytearrays(seq11,OIDpkcs5PBKDF2))
                    return null;

                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes
                // The salt is an octet string with a single-byte length.
                bt = br.ReadByte();
                if(bt != 0x04)	// expect octet string for salt
                    return null;
                saltsize = br.ReadByte();
                salt = br.ReadBytes(saltsize);
                if(verbose)
                    showBytes("Salt for pbkd",salt);

                bt = br.ReadByte();
                if(bt != 0x02)	// expect an integer for PBKF2 interation count
                    return null;

                // The iteration count may be one byte or two big-endian bytes; C# evaluates left
                // to right, so the first read is the high byte: bytes 0x08 0x00 → 256 × 8 + 0 =
                // 2048.
                int itbytes = br.ReadByte();	// PBKD2 interaction count
                if(itbytes == 0x01)
                    iterations = br.ReadByte();
                else if(itbytes == 0x02)
                    iterations = 256*br.ReadByte() + br.ReadByte();
                else 
                    return null;
                if(verbose)
                    Console.WriteLine("PBKD2 iterations {0}",iterations);
                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130)	//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	// advance 1 byte
                else if (twobytes == 0x8230)
                    br.ReadInt16();	//advance 2 bytes
                // Only triple-DES in CBC mode is accepted as the cipher.
                seq10 = br.ReadBytes(10);
                if(!CompareBytearrays(seq10,OIDdes_ede3_cbc))
                    return null;

                bt = br.ReadByte();
                if(bt != 0x04)	// expect octet string for IV
                    return null;
                // The IV is read with its stated length; DecryptPBDK2 then assigns it to
                // TripleDES, which requires 8 bytes.
                ivsize = br.ReadByte();	// IV byte size
                IV = br.ReadBytes(ivsize);
                if(verbose)
                    showBytes("IV for des-EDE3-CBC",IV);

                bt = br.ReadByte();
                if(bt != 0x04)	// expect octet string for encrypted PKCS8 data
                    return null;

                // The blob length is either one short-form byte or a long form with one or two
                // following bytes: 0x82 0x04 0xD0 → 4 × 256 + 208 = 1232 bytes.
                bt = br.ReadByte();
                if(bt == 0x81)
                    blobsize = br.ReadByte();	// data size in next byte
                else if(bt == 0x82)
                    blobsize = 256*br.ReadByte() + br.ReadByte();	// data size in next 2 bytes
                else
                    blobsize = (int) bt;		// we already have the data size

                encryptedpkcs8 = br.ReadBytes(blobsize);
                // A wrong password usually makes decryption fail, which DecryptPBDK2 reports as
                // null.
                pkcs8 = DecryptPBDK2(encryptedpkcs8,salt,IV,secpswd,iterations);
                if(pkcs8 == null)	// probably bad password
                    return null;	

                // The decrypted bytes are an unencrypted PrivateKeyInfo, parsed into an RSA
                // provider.
                RSACryptoServiceProvider rsa = DecodePrivateKeyInfo(pkcs8);
                if(rsa == null)
                    return null;
                return rsa;
            }
            catch(Exception) {
                return null;
            }
            finally {
                br.Close();
            }
        }
        /// <summary>
        /// True only when both arrays have the same length and equal bytes at every position.
        /// </summary>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            if(a.Length != b.Length)
                return false;
            int i=0;
            foreach (byte c in a) {
                if(c != b[i])
                    return false;
                i++;
            }
            return true;
        }
        // Decrypt a byte array with a secret using Rfc2898.
        public static byte[] DecryptPBDK2(byte[] edata, byte[] salt, byte[] IV, System.Security.SecureString secpswd, int iterations)

        {
            // Derives a triple-DES key from the password with PBKDF2 and decrypts the blob;
            // returns null on any failure.
            CryptoStream decStream = null;                     

            IntPtr unmanagedPswd = IntPtr.Zero;
            // The buffer is sized by the SecureString character count, which matches the ANSI byte
            // count when every character converts to one byte.
            byte[] psbytes = new byte[secpswd.Length];
            unmanagedPswd = Marshal.SecureStringToGlobalAllocAnsi(secpswd);
            Marshal.Copy(unmanagedPswd, psbytes,0, psbytes.Length);
            // The unmanaged copy is zeroed and freed right after copying, before key derivation.
            Marshal.ZeroFreeGlobalAllocAnsi(unmanagedPswd);
            // decrypt the PKCS8 data blob
            try {
                // first derive the Secret from the secret 
                Rfc2898DeriveBytes kd = new Rfc2898DeriveBytes(psbytes,salt,iterations);

                // create a TripleDES object and give it the Secret and IV
                TripleDES alg = TripleDES.Create();
                // 24 bytes give a three-key triple-DES key.
                alg.Key   = kd.GetBytes(24);
                alg.IV    = IV;

                // create the output stream
                MemoryStream msDecrypt = new MemoryStream();

                // create a Decrypting Crypto stream wrapping the output stream
                decStream = new CryptoStream(
                                            msDecrypt,
                                            alg.CreateDecryptor(),
                                            CryptoStreamMode.Write);

                // decrypt the pkcs8 data blob
                decStream.Write(edata,0,edata.Length);
                decStream.Flush();
                // Close writes the final block and strips padding; a wrong key usually fails the
                // padding check here and the catch returns null.
                decStream.Close();

                // MemoryStream.ToArray still works after the wrapping CryptoStream has closed it.
                byte[] decryptBytes = msDecrypt.ToArray();
                return decryptBytes;
            }
            catch(Exception exc) {
                Console.WriteLine("Problem decrypting: {0}",exc.Message);
                return null;
            }
        }

        // debug display routine
        private static void showBytes(String info, byte[] data)
        {
            // Prints a label and byte count, then the bytes in hex, 16 per line.
            Console.WriteLine("{0}  [{1} bytes]", info, data.Length);
            for (int i = 1; i <= data.Length; i++) {
                Console.Write("{0:X2}  ", data[i-1]);
                if (i % 16 == 0)
                    Console.WriteLine();
            }

            Console.WriteLine("\n\n");
        }
        // Read a SecureString from the console
        private static SecureString GetSecPswd(string prompt)
        {
            // Reads a password from the console into a SecureString, echoing '*' for each accepted
            // character.
            SecureString password = new SecureString();
            // specifiy text entry color
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.Write(prompt);
            // specifiy text entry color
            Console.ForegroundColor = ConsoleColor.Magenta;
            
            // Enter returns the collected characters; Escape also ends entry and returns whatever
            // was typed up to then.
            while (true) {
                // read the next keystroke
                ConsoleKeyInfo cki = Console.ReadKey(true);

                // <Enter> signifies end of entry 
                if(cki.Key == ConsoleKey.Enter) {
                    // set foreground to normal
                    Console.ForegroundColor = ConsoleColor.Gray;
                    Console.WriteLine();
                    return password;
                }

                // handle backspaces to delete a character
                if(cki.Key == ConsoleKey.Backspace) {
                    if(password.Length > 0) {
                        // Backspace moves the cursor left, overwrites the last '*' with a space,
                        // moves back again and removes the last character; with an empty password
                        // it does nothing.
                        Console.SetCursorPosition(Console.CursorLeft-1, Console.CursorTop);
                        Console.Write(" ");
                        Console.SetCursorPosition(Console.CursorLeft-1, Console.CursorTop);
                        // remove the last asterisk from the window and also from
                        // the password SecureString
                        password.RemoveAt(password.Length-1);
                    }
                }
                else {
                    if(cki.Key == ConsoleKey.Escape) {
                        // set foreground to normal
                        Console.ForegroundColor = ConsoleColor.Gray;
                        // <Esc> signifies end of entry returning empty SecureString
                        Console.WriteLine();
                        return password;
                    }
                    // add a legitimate char to the password SecureString; increment count
                    if(Char.IsLetterOrDigit(cki.KeyChar) || Char.IsSymbol(cki.KeyChar)) {
                        // Only letters, digits and symbols are accepted, up to 20 characters;
                        // other keys, and keys past the limit, beep. Punctuation such as '.' is
                        // not a symbol for Char.IsSymbol and is refused.
                        if(password.Length < 20) {
                            password.AppendChar(cki.KeyChar);
                            Console.Write("*");
                        }
                        else {
                            Console.Beep();
                        }
                    }
                    else {
                        Console.Beep();
                    }
                }
            }
        }
        // decode an unencrypted PrivateKeyInfo
        public static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            // The fixed 15-byte algorithm identifier that the key's header must match byte for
            // byte.
            byte[] SeqOID = { 0x30,  0X0D, 0x06, 0x09, 0x2A, 0x86, 0x48,  
                                    0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };  
            byte[] seq = new byte[15];
            // wrap a memory stream around the data
            MemoryStream ms = new MemoryStream(pkcs8);

            long lstream = ms.Length;
            // wrap a binary reader around the memory stream
            BinaryReader br = new BinaryReader(ms);
            byte bt    = 0;
            uint twobytes = 0;

            try {
                // Same little-endian sequence-header check as in DecodeEncryptedPrivateKeyInfo;
                // any other form returns null.
                twobytes = br.ReadUInt16();
                if (twobytes == 0x8130){
                    br.ReadByte();	//advance 1 byte
                }
                else if (twobytes == 0x8230){
                    br.ReadInt16();	//advance 2 bytes
                }
                else{
                    return null;
                }

                // The version must be an integer tag followed by the fixed two bytes checked next.
                bt = br.ReadByte(); //   version
                if(bt != 0x02)
                    return null;
                twobytes = br.ReadUInt16();

                if (twobytes != 0x0001)
                    return null;
                seq = br.ReadBytes(15);        // read the sequence ID
                if (!CompareBytearrays(seq,SeqOID))	//make sure Sequence for OID is correct
                    return null;

                // The private key is wrapped in an octet string; its length bytes are skipped in
                // any of the three forms and not used.
                bt = br.ReadByte();
                if (bt != 0x04)
                    return null;
                bt = br.ReadByte();        //   Data of ID
                if (bt == 0x81)
                    br.ReadByte();
                else
                if (bt == 0x82)
                    br.ReadUInt16();
                // now we have the RSA private key structure
                byte[] privkey = br.ReadBytes((int)(lstream - ms.Position));
                RSACryptoServiceProvider rsa = DecodeRSAPrivateKey(privkey);
                return rsa;
            }
            catch (Exception)
            {                                                                  
                return null;
            }
            
            finally{
                br.Close();
            }

        }
        //------- Parses binary ans.1 RSA private key; returns RSACryptoServiceProvider  ---
        public static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            // Reads the RSA private key sequence: header, version, then eight integers in fixed
            // order, imported into a new RSACryptoServiceProvider; any mismatch or exception
            // returns null.
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ ;

            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            MemoryStream   ms  = new MemoryStream(privkey);
            BinaryReader   br = new BinaryReader(ms);
            byte bt        = 0;
            ushort  twobytes = 0;
            int     elems;
            
            try
            {
                twobytes = br.ReadUInt16();
                if(twobytes == 0x8130){//data read as little endian order (actual data order for Sequence is 30 81)
                    br.ReadByte();	//advance 1 byte
                }
                else if (twobytes == 0x8230){
                    br.ReadInt16();	//advance 2 bytes
                }
                else{
                    return null;
                }

                // The version field must match the fixed two-byte value and one following zero
                // byte.
                twobytes = br.ReadUInt16();
                if (twobytes != 0x0102){ //version number
                    return null;
                }
                bt = br.ReadByte();
                if (bt !=0x00){
                    return null;
                }

                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(br);
                MODULUS = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                E = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                D = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                P = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                Q = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                DP = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                DQ = br.ReadBytes(elems);

                elems = GetIntegerSize(br);
                IQ = br.ReadBytes(elems);
                // This line is written to the console on every call; the component dumps below
                // depend on verbose.
                Console.WriteLine("showing components ..");
                if (verbose){
                    showBytes("\nModulus", MODULUS);
                    showBytes("\nExponent", E);
                    showBytes("\nD", D);
                    showBytes("\nP", P);
                    showBytes("\nQ", Q);
                    showBytes("\nDP", DP);
                    showBytes("\nDQ", DQ);
                    showBytes("\nIQ", IQ);
                }

                // ------- create RSACryptoServiceProvider instance and initialize with private key -----
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                RSAParameters RSAparams = new RSAParameters();
                RSAparams.Modulus =MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                // ImportParameters takes the component byte arrays as read, after GetIntegerSize
                // has removed leading zero bytes.
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception)
            {
                // Errors from short input or from ImportParameters give null.
                return null;
            }
            finally {br.Close();}
        }
        //------  Returns the number of bytes in the integer ------
        private static int GetIntegerSize(BinaryReader binr)

        {

            // Reads an integer's tag and length and returns the byte count after dropping leading
            // zero bytes, leaving the reader at the first remaining value byte.
            byte bt      = 0;

            byte   lowbyte  = 0x00;

            byte   highbyte = 0x00;

            int    count    = 0;

            bt = binr.ReadByte();

            // Not an integer tag: 0 is returned, so the caller's ReadBytes(0) yields an empty
            // component.
            if(bt != 0x02)          //expect integer

                return 0;

            bt = binr.ReadByte();



            // Short form: the byte itself is the length; 0x81 and 0x82 mean one or two length
            // bytes follow.
            if(bt == 0x81)

                count = binr.ReadByte();  // data size in next byte

            else

                if(bt == 0x82){

                    highbyte = binr.ReadByte();  // data size in next 2 bytes
                    lowbyte = binr.ReadByte();

                    // The two length bytes are placed in little-endian order so BitConverter (on a
                    // little-endian machine) gives high × 256 + low: 0x01 0x01 → 257.
                    byte[] modint = {lowbyte, highbyte, 0x00, 0x00};

                    count = BitConverter.ToInt32(modint, 0);

                }

                else{

                    count = bt;     // we already have the data size

                }



            // Each leading zero byte lowers the count by one: a 129-byte integer starting with one
            // zero byte yields 128.
            while (binr.ReadByte() == 0x00){   

            //remove high order zeros in data
                count -= 1;

            }                                                                                                    

            // The loop consumed the first non-zero byte, so the stream steps back one byte before
            // the value is read.
            binr.BaseStream.Seek(-1, SeekOrigin.Current); 

            //last ReadByte wasn't a removed zero, so back up a byte                                                                                                                  

            return count;

        }

        /// <summary>
        /// Ordenar la coleccion de metodos de pago por indice de Menor a Mayor
        /// </summary>
        /// <param name="metodos"></param>
        public void OrdenarMetodos(ArrayList metodos)
        {
            // Sorts the list in place by intIndice ascending with a bubble sort; every element
            // must be a MetodoPagoControl.
            bool continuar;
            int ultimo = 0;
            // n is the last index to compare; an empty list gives −1, so the loop body never runs
            // and the sort ends after one pass.
            int n = metodos.Count - 1;

            do
            {
                continuar = false;
                for (int i = 0; i < n; i++)
                {
                    // Only strictly greater neighbours are swapped, so items with equal intIndice
                    // keep their order.
                    if (((metodos[i] as MetodoPagoControl).intIndice > ((MetodoPagoControl)metodos[i + 1]).intIndice))
                    {
                        Object temp = metodos[i];
                        metodos[i] = metodos[i + 1];
                        metodos[i + 1] = temp;
                        continuar = true;
                        ultimo = i;
                    }
                }
                // The next pass stops at the last swap position, since everything beyond it is
                // already in order. Example: [3,1,2] → pass 1 gives [1,2,3] with the last swap at
                // 1; pass 2 compares only index 0, makes no swap and stops.
                n = ultimo;
            }
            while (!(continuar == false));
        }
        /// <summary>
        /// Genera los metodos de pago para el layout de la nomina electronica
        /// </summary>
        /// <param name="metodos"></param>
        /// <returns></returns>
        public string GenerarMetodos(ArrayList metodos)
        {
            // Joins "clave-nombre" pairs with commas in list order: two methods with keys 01 and
            // 02 give "01-Efectivo,02-Cheque"; an empty list gives an empty string.
            ArrayList Metodos = new ArrayList();
            foreach (MetodoPagoControl actMetodo in metodos)
            {
                Metodos.Add(actMetodo.strClave + "-" + actMetodo.strNombre);
            }
            return string.Join(",", Metodos.ToArray(typeof(string)) as string[]);
        }
        /// <summary>
        /// Genera claves metodos de pago para el layout de la nomina electronica
        /// </summary>
        /// <param name="metodos"></param>
        /// <returns></returns>
        public string GenerarClaveMetodos(ArrayList metodos)
        {
            // Same as GenerarMetodos but joins only the keys, e.g. "01,02".
            ArrayList Metodos = new ArrayList();
            foreach (MetodoPagoControl actMetodo in metodos)
            {
                Metodos.Add(actMetodo.strClave);
            }
            return string.Join(",", Metodos.ToArray(typeof(string)) as string[]);
        }
        /// <summary>
        /// Proceso para calcular el numero de horario rotativo que corresponde a la fecha
        /// que se le pase, contando los periodos de rotacion desde la fechaInicio
        /// </summary>
        /// <param name="fechaRevisar"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="claveHorario"></param>
        /// <returns></returns>
        public int CalcularNumeroHorario(DateTime fechaRevisar, DateTime fechaInicio, int claveHorario)
        {
            // Loads the schedule by key and uses the first record returned.
            HorarioInfo horarioInfo = new HorarioInfo();
            horarioInfo.ClaveHorario = claveHorario;
            List<HorarioInfo> horarios = new HorarioControl().Cargar(horarioInfo);
            int NumeroHorario = 0;
            int TotalDias = 0;
            // The rotation period in days: weekly 7, fortnightly 15, monthly 30; any other value
            // leaves 0.
            switch (horarios[0].CuandoRotar)
            {
                case 1://Por semanal
                    TotalDias = 7;
                    break;
                case 2://Por quincenas
                    TotalDias = 15;
                    break;
                case 3://Por mensual
                    TotalDias = 30;
                    break;
            }

            // Only rotating schedules cycle; every other type is always schedule 1.
            if (horarios[0].TipoHorario == "Rotativo")
            {
                DateTime fechaH = fechaInicio;
                do
                {
                    // Counts each period start on or before fechaRevisar and wraps back to 1 after
                    // NumeroHorarios. Example: weekly, 3 schedules, checked 20 days after the
                    // start → starts at days 0, 7 and 14 count 1, 2, 3 and day 21 ends the loop,
                    // giving 3; at day 22 the fourth start wraps to 1.
                    if (fechaH <= fechaRevisar)
                    {
                        NumeroHorario++;
                        if (NumeroHorario > horarios[0].NumeroHorarios)
                        {
                            NumeroHorario = 1;
                        }
                    }
                    fechaH = fechaH.AddDays(TotalDias);
                } while (fechaH <= fechaRevisar);
                // A fechaRevisar before fechaInicio runs the body once without counting and
                // returns 0.
                return NumeroHorario;
            }
            else
            {
                return 1;
            }
        }
    }
}
