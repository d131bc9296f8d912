/*
 * Groups helper routines for a Windows Forms program: key-press filters that decide whether a
 * typed character is rejected, modal error and notice dialogs, spelling an amount in Spanish
 * words, GDI+ text wrapping and truncation, password-based Rijndael encryption, registry reads and
 * writes, day and event labels, image fitting and tooltip reset. The class has no fields, so its
 * methods share no state and may be called in any order. Amount spelling runs as a chain: NumLetra
 * splits the integer by range, Miles handles thousands, Centenas hundreds, Decenas tens and
 * Digitos units. Several methods report failures through Mensaje, which blocks on a modal dialog
 * until the user answers.
 */
using System.Text.RegularExpressions;
using System;
using System.Drawing;
using System.Windows.Forms;
using PribeZa;
using PribeZa.Properties;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Net.Sockets;
using System.IO;
using System.Data;

namespace PribeZa
{
    /// <summary>
    /// Every member is an instance method, yet none reads or writes instance data, so any instance
    /// gives the same results.
    /// </summary>
    internal class Funciones
    {
        /// <summary>
        /// Validar que caracteres se pueden ingresar de acuerdo a la validacion.
        /// </summary>
        /// <param name="Caracter"></param>
        /// <param name="Tipo"></param>
        /// <param name="Extras"></param>
        /// <returns></returns>
        public bool ValidarCaracter(char Caracter, ValidacionTipos Tipo, string Extras)
        {
            // The result is true when the character falls outside the allowed set, so true means
            // reject; backspace skips the test and gets false, so deleting is never blocked here.
            if (Caracter.ToString() != "\b") //Barra modificaciones para permitir el uso de BackSpace
            {
                string ExpresionREGEX = string.Empty;
                switch (Tipo)
                {
                    case ValidacionTipos.Numeros:
                        ExpresionREGEX = @"0-9";
                        break;
                    case ValidacionTipos.Letras:
                        // Beyond ASCII letters, period, comma and space, the set lists further
                        // characters by hexadecimal escape; the same escape run recurs in the
                        // other sets.
                        ExpresionREGEX = @"a-zA-Z\.\,\xC1\xC9\xCD\xD3\xDA\xE1\xE9\xED\xF3\xFA\xDC\xFC\xD1\xF1\xC7\xE7\x16\x03\x18\ ";
                        break;
                    case ValidacionTipos.Numeros_Letras:
                        ExpresionREGEX = @"a-zA-Z0-9\.\,\xC1\xC9\xCD\xD3\xDA\xE1\xE9\xED\xF3\xFA\xDC\xFC\xD1\xF1\xC7\xE7\x16\x03\x18\ ";
                        break;
                    case ValidacionTipos.Decimales:
                        // This set allows any number of periods; ValidarDecimales limits periods
                        // and decimals.
                        ExpresionREGEX = @"0-9\.\x16\x03\x18";
                        break;
                    case ValidacionTipos.RFC:
                        ExpresionREGEX = @"a-zA-Z0-9\-\xC1\xC9\xCD\xD3\xDA\xE1\xE9\xED\xF3\xFA\xDC\xFC\xD1\xF1\xC7\xE7\x16\x03\x18";
                        break;
                    case ValidacionTipos.Domicilio:
                        ExpresionREGEX = @"a-zA-Z0-9\#\.\,\-\/\:\;\xC1\xC9\xCD\xD3\xDA\xE1\xE9\xED\xF3\xFA\xDC\xFC\xD1\xF1\xC7\xE7\x16\x03\x18\ ";
                        break;
                    case ValidacionTipos.EMail:
                        // Characters are checked one at a time only; nothing here checks the
                        // overall shape of an address.
                        ExpresionREGEX = @"a-zA-Z0-9._%\-+'@\x16\x03\x18";
                        break;
                }
                // Extras is pasted inside the brackets as raw character-class syntax, so callers
                // must escape characters such as ], \, ^ or - that would change the class.
                // Example: Tipo Numeros with Extras "\-" builds [0-9\-], which accepts digits and
                // a hyphen.
                ExpresionREGEX = "[" + ExpresionREGEX + Extras + "]";
                if (Regex.IsMatch(Caracter.ToString(), ExpresionREGEX))
                    return false;
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Validar el límite de caracteres en textbox de números con decimales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool ValidarDecimales(string sender, KeyPressEventArgs e)
        {
            // sender is the text already in the box, and the result follows the same
            // true-means-reject rule as ValidarCaracter.
            int Decimales = 0;
            for (int i = 0; i < sender.Length; i++)
                if (sender[i] == '.')
                {
                    Decimales++;
                    // For a period at index i, sender.Length - i - 1 characters follow it, so more
                    // than four of them rejects the key. Example: "3.1416" gives 6 - 1 = 5, not
                    // over 5, so a fifth digit is accepted; "3.14159" gives 7 - 1 = 6 and the key
                    // is rejected.
                    if (sender.Length - i > 5)
                        return true;
                }

            // A second period is rejected; the first is accepted wherever the caret is, since the
            // caret position is not consulted.
            if ((e.KeyChar == '.') && (Decimales > 0))
                return true;

            if ((e.KeyChar == '.') && (Decimales == 0))
                return false;

            // Anything other than a digit or backspace, including letters and a minus sign, is
            // rejected.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
                return false;
            else
                return true;
        }

        /// <summary>
        /// Mostrar un mensaje en pantalla con los formatos preestablecidos
        /// </summary>
        /// <param name="Origen">Origen del error</param>
        /// <param name="Descripcion">Contenido del mensaje, identificador único del error</param>
        /// <param name="ErrorTipo">Tipo de mensaje a mostrar: Conexion, Inesperado y Alerta</param>
        public DialogResult Mensaje(string Origen, string Descripcion, MensajeTipo ErrorTipo)
        {
            var operacion = new DialogResult();
            var Mensaje = string.Empty;
            var Detalle = string.Empty;
            // Only Conexión, Inesperado and Alerta get a fixed text; for Pregunta or Información
            // the main message stays empty and only the detail carries content.
            switch (ErrorTipo)
            {
                case MensajeTipo.Conexión:
                    Mensaje = "Se ha perdido la conexión con la Base de Datos. Haga clic en Reintentar para tratar de realizar de nuevo la conexión o Terminar para cerrar la aplicación.";
                    break;
                case MensajeTipo.Inesperado:
                    Mensaje = "Ha ocurrido una excepción en el sistema. Por favor consulte con su Administrador de Sistemas.";
                    break;
                case MensajeTipo.Alerta:
                    Mensaje = "La conexión no fue exitosa.";
                    break;
            }
            // The detail block stamps the local time in the current culture's format, then the
            // origin and the description, each on its own line.
            Detalle += "Fecha: " + DateTime.Now.ToString() + "\r\nOrigen: " + Origen + "\r\nDescripción: " + Descripcion;

            var VentanaError = new MensajesNotificacion(TipoVentanaMensaje.Error, ErrorTipo, Mensaje, Detalle, Color.FromArgb(224, 224, 224));
            VentanaError.ShowDialog();
            // Operacion is read after ShowDialog returns and before Dispose, so the user's choice
            // is captured before the form is released.
            operacion = VentanaError.Operacion;
            VentanaError.Dispose();
            return operacion;
        }

        /// <summary>
        /// Mostrar un mensaje en pantalla con los formatos preestablecidos
        /// </summary>
        /// <param name="Mensaje">Mensaje a mostrar</param>
        /// <param name="Tipo">Tipo de mensaje a mostrar</param>
        public DialogResult Mensaje(string Mensaje, MensajeTipo Tipo)
        {
            var operacion = new DialogResult();
            // Unlike the error overload, this one opens the Normal window kind with no detail
            // text; the caller's text is shown as given and the chosen DialogResult comes back the
            // same way.
            var VentanaError = new MensajesNotificacion(TipoVentanaMensaje.Normal, Tipo, Mensaje, string.Empty, Color.FromArgb(224, 224, 224));
            VentanaError.ShowDialog();
            operacion = VentanaError.Operacion;
            VentanaError.Dispose();
            return operacion;
        }

        /// <summary>
        /// Convertir la cantidad recibida a letras con la moneda indicada, opcionalmente entre paréntesis.
        /// </summary>
        /// <param name="Cantidad"></param>
        /// <param name="Parentesis"></param>
        /// <returns></returns>
        public string NumLetra(double Cantidad, bool Parentesis, string Moneda)
        {
            string cantidadLetra = string.Empty;
            string RestoDecimal = string.Empty;
            uint RestoEntero = 0;
            // Padding the uppercased currency name with spaces lets it sit between the words and
            // the cents. Example: "pesos" becomes " PESOS ".
            Moneda = " " + Moneda.ToUpper() + " ";

            // The cents are the last two characters of the amount formatted with two decimals, a
            // format that rounds. Example: 1234.5 formats as "1234.50", so RestoDecimal is "50".
            RestoDecimal = Cantidad.ToString("#.00").Substring(Cantidad.ToString("#.00").Length - 2);
            if (RestoDecimal == "0")
                RestoDecimal = "00";
            // The integer part is cut from the plain ToString text, with the formatted length
            // minus three (separator and two decimals) as its length. Example: "1234.50" has
            // length 7, so the first 4 characters of "1234.5" give 1234. Below 1 the format has no
            // leading zero (".50", length 3), so the else branch takes one character, the "0" of
            // "0.5". A negative amount keeps its minus sign and uint.Parse throws.
            if (Cantidad.ToString("#.00").Length > 3)
                RestoEntero = uint.Parse(Cantidad.ToString().Substring(0, Cantidad.ToString("#.00").Length - 3));
            else
                RestoEntero = uint.Parse(Cantidad.ToString().Substring(0, Cantidad.ToString("#.00").Length - 2));

            // Each range chooses how the integer is split before the word helpers run. Example:
            // 25400 falls in 11,000 to 999,999, so Miles(25) gives VEINTICINCO and Miles(400)
            // gives CUATROCIENTOS; with "pesos" and cents 50 the result is "VEINTICINCO MIL
            // CUATROCIENTOS PESOS 50/100 M.N.". Millions split the same way: 2,500,000 gives DOS,
            // " MILLONES ", then Miles(500000). Amounts above 999,999,999 match no branch and
            // leave the text empty.
            if (RestoEntero == 0)
                cantidadLetra = "CERO" + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero > 0 && RestoEntero < 1000)
                cantidadLetra = Centenas(RestoEntero) + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero >= 1000 && RestoEntero < 11000)
                cantidadLetra = Miles(RestoEntero) + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero >= 11000 && RestoEntero < 1000000)
                cantidadLetra = Miles(RestoEntero / 1000) + " MIL " + Miles(RestoEntero % 1000) + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero == 1000000)
                cantidadLetra = "UN MILLÓN DE" + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero > 1000000 && RestoEntero < 2000000)
                cantidadLetra = "UN MILLÓN " + Miles(RestoEntero % 1000000) + Moneda + RestoDecimal + "/100 M.N.";
            else if (RestoEntero >= 2000000 && RestoEntero <= 999999999)
                cantidadLetra = Miles(RestoEntero / 1000000) + " MILLONES " + Miles(RestoEntero % 1000000) + Moneda + RestoDecimal + "/100 M.N.";

            // Parentheses wrap the whole phrase, cents and M.N. suffix included; an empty phrase
            // becomes "()".
            if (Parentesis) return "(" + cantidadLetra + ")";
            else return cantidadLetra;
        }

        /// <summary>
        /// Spells 0 to 999,999 as a thousands group plus a hundreds group, each through Centenas;
        /// NumLetra never passes more than 999,999 here.
        /// </summary>
        private string Miles(uint Miles)
        {
            uint valor = Miles / 1000;
            // A thousands group of exactly one uses the fixed UN MIL form. Example: 1500 gives "UN
            // MIL QUINIENTOS".
            if (valor == 1)
            {
                if (Miles % 1000 == 0)
                    return "UN MIL";
                else
                    return "UN MIL " + Centenas(Miles % 1000);
            }
            else
            {
                // An empty Centenas result for the thousands group means that group is zero, so
                // only the last three digits are spelled. Example: 400 gives CUATROCIENTOS, while
                // 5250 gives CINCO MIL DOSCIENTOS CINCUENTA.
                if (Centenas(Miles / 1000) == string.Empty)
                    return Centenas(Miles % 1000);
                else
                    return Centenas(Miles / 1000) + " MIL " + Centenas(Miles % 1000);
            }
        }

        /// <summary>
        /// Callers here pass only 0 to 999.
        /// </summary>
        private string Centenas(uint Centenas)
        {
            // The hundreds digit picks the word; an exact hundred returns it alone, otherwise
            // Decenas spells the remaining two digits. Example: 145 gives CIENTO CUARENTA Y CINCO,
            // and 100 gives CIEN.
            switch (Centenas / 100)
            {
                case 1:
                    if (Centenas % 100 == 0)
                        return "CIEN";
                    else
                        return "CIENTO " + Decenas(Centenas % 100);
                case 2:
                    if (Centenas % 200 == 0)
                        return "DOSCIENTOS";
                    else
                        return "DOSCIENTOS " + Decenas(Centenas % 100);
                case 3:
                    if (Centenas % 300 == 0)
                        return "TRECIENTOS";
                    else
                        return "TRECIENTOS " + Decenas(Centenas % 100);
                case 4:
                    if (Centenas % 400 == 0)
                        return "CUATROCIENTOS";
                    else
                        return "CUATROCIENTOS " + Decenas(Centenas % 100);
                case 5:
                    if (Centenas % 500 == 0)
                        return "QUINIENTOS";
                    else
                        return "QUINIENTOS " + Decenas(Centenas % 100);
                case 6:
                    if (Centenas % 600 == 0)
                        return "SEISCIENTOS";
                    else
                        return "SEISCIENTOS " + Decenas(Centenas % 100);
                case 7:
                    if (Centenas % 700 == 0)
                        return "SETECIENTOS";
                    else
                        return "SETECIENTOS " + Decenas(Centenas % 100);
                case 8:
                    if (Centenas % 800 == 0)
                        return "OCHOCIENTOS";
                    else
                        return "OCHOCIENTOS " + Decenas(Centenas % 100);
                case 9:
                    if (Centenas % 900 == 0)
                        return "NOVECIENTOS";
                    else
                        return "NOVECIENTOS " + Decenas(Centenas % 100);
            }
            // Below 100 there is no hundreds word, so 0 falls through to Decenas and ends as an
            // empty string, the value Miles tests for.
            return Decenas(Centenas % 100);
        }

        /// <summary>
        /// Spells 0 to 99; the tests run in order and each returns, so each value takes the first
        /// matching branch.
        /// </summary>
        private string Decenas(uint Decenas)
        {
            if (Decenas == 10)
                return "DIEZ";

            // Eleven to nineteen have their own words and need no unit lookup.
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
                return "VEINTE ";

            // Twenty-one to twenty-nine join VEINTI with the unit word. Example: 25 gives
            // VEINTICINCO and 21 gives VEINTIUN.
            if (Decenas < 30 && Decenas > 20)
                return "VEINTI" + Digitos(Decenas % 10);

            // From thirty up, a nonzero unit is joined with Y. Example: 47 gives CUARENTA Y SIETE.
            if (Decenas == 30)
                return "TREINTA";
            else if (Decenas < 40 && Decenas > 30)
                return "TREINTA Y " + Digitos(Decenas % 10);

            if (Decenas == 40)
                return "CUARENTA";
            else if (Decenas < 50 && Decenas > 40)
                return "CUARENTA Y " + Digitos(Decenas % 10);

            if (Decenas == 50)
                return "CINCUENTA";
            else if (Decenas < 60 && Decenas > 50)
                return "CINCUENTA Y " + Digitos(Decenas % 10);

            if (Decenas == 60)
                return "SESENTA";
            else if (Decenas < 70 && Decenas > 60)
                return "SESENTA Y " + Digitos(Decenas % 10);

            if (Decenas == 70)
                return "SETENTA";
            else if (Decenas < 80 && Decenas > 70)
                return "SETENTA Y " + Digitos(Decenas % 10);

            if (Decenas == 80)
                return "OCHENTA";
            else if (Decenas < 90 && Decenas > 80)
                return "OCHENTA Y " + Digitos(Decenas % 10);

            if (Decenas == 90)
                return "NOVENTA";
            else if (Decenas > 90)
                return "NOVENTA Y " + Digitos(Decenas % 10);

            // A single digit goes straight to Digitos, so 0 yields an empty string.
            if (Decenas < 10)
                return Digitos(Decenas);

            return string.Empty;
        }

        private string Digitos(uint Digitos)
        {
            // 0 and values above 9 give an empty string, which the callers treat as no word.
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
        /// Splits text into the lines GDI+ would wrap it into inside an ancho by alto box on the
        /// printed page, one string per counted line; breaks fall only at spaces, and the last slot
        /// takes whatever remains.
        /// </summary>
        public string[] AjustarTexto(string texto, Font fuente, PrintPageEventArgs argumentos, int ancho, int alto)
        {
            StringFormat stringFormat = new StringFormat();
            // One character range over the whole text lets MeasureCharacterRanges return its
            // laid-out bounds; MeasureTrailingSpaces keeps spaces in the measured widths.
            stringFormat.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, texto.Length) });
            stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            int caracteresAjustados = 0;
            int lineasAjustadas = 0;

            // caracteresAjustados and lineasAjustadas report how many characters fit in the box
            // and on how many lines; the result array gets exactly lineasAjustadas slots.
            argumentos.Graphics.MeasureString(texto, fuente, new SizeF(ancho, alto),
             stringFormat, out caracteresAjustados, out lineasAjustadas);

            Region[] rangosCaracteres = argumentos.Graphics.MeasureCharacterRanges(texto, fuente,
                new RectangleF(0, 0, ancho, alto), stringFormat);

            // limites.Width, the width of the wrapped block, is the threshold a growing line must
            // reach before it is broken.
            RectangleF limites = rangosCaracteres[0].GetBounds(argumentos.Graphics);

            float ancho1 = 0;
            int indiceAnterior = 0;
            string[] resultado = new string[lineasAjustadas];

            for (int i = 0; i < lineasAjustadas; i++)
            {
                // With a single counted line the whole text is returned as that line.
                if (lineasAjustadas > 1)
                {
                    if (i < lineasAjustadas - 1)
                    {
                        // Grows a prefix from indiceAnterior one character at a time, measured in
                        // whole pixels, until it reaches the threshold; if it never does within
                        // the fitted characters, this slot stays null.
                        for (int j = 0; j < (caracteresAjustados - indiceAnterior); j++)
                        {
                            ancho1 = argumentos.Graphics.MeasureString(texto.Substring(indiceAnterior, j), fuente).ToSize().Width;

                            if (ancho1 >= limites.Width)
                            {
                                // A space right at the threshold ends the line there and the +1
                                // skips it; otherwise the break moves forward to the next space,
                                // so words are not split.
                                if (texto.Substring(indiceAnterior + j, 1) == " ")
                                {
                                    resultado[i] = texto.Substring(indiceAnterior, j);
                                    indiceAnterior = indiceAnterior + (j + 1);
                                    break;
                                }
                                else
                                {
                                    // IndexOf works on absolute positions, so the search starts at
                                    // j plus indiceAnterior and the hit is turned back into a
                                    // length relative to the line start.
                                    if (indiceAnterior == 0)
                                        j = texto.IndexOf(" ", j);
                                    else
                                        j = texto.IndexOf(" ", j + indiceAnterior) - indiceAnterior;
                                    // With no space left, the line takes the rest of the text.
                                    if (j < 0)
                                        j = texto.Length - indiceAnterior;
                                    resultado[i] = texto.Substring(indiceAnterior, j);
                                    indiceAnterior = indiceAnterior + (j + 1);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the previous line found no break it is still null, so the remainder
                        // goes there and the final slot stays null; Math.Min keeps the start
                        // inside the text after a +1 step past the end.
                        if (resultado[i - 1] == null)
                            resultado[i - 1] = texto.Substring(Math.Min(indiceAnterior, texto.Length));
                        else
                            resultado[i] = texto.Substring(Math.Min(indiceAnterior, texto.Length));
                    }
                }
                else
                    resultado[i] = texto;
            }

            return resultado;
        }

        /// <summary>
        /// Breaks text into lines for a Graphics surface, cutting inside words where needed, with
        /// each broken line ending in a hyphen; empty text yields a single empty string.
        /// </summary>
        public string[] AjustarTexto(string texto, Font fuente, Graphics argumentos, int ancho, int alto)
        {
            if (texto != string.Empty)
            {
                // Ten units are kept as margin, so lines are fitted to ancho - 10.
                float amplitud = ancho - 10;
                StringFormat stringFormat = new StringFormat();
                stringFormat.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, texto.Length) });
                stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

                int caracteresAjustados = 0;
                int lineasAjustadas = 0;

                argumentos.MeasureString(texto, fuente, new SizeF(amplitud, alto),
                 stringFormat, out caracteresAjustados, out lineasAjustadas);

                Region[] rangosCaracteres = argumentos.MeasureCharacterRanges(texto, fuente,
                    new RectangleF(0, 0, amplitud, alto), stringFormat);
                RectangleF limites = rangosCaracteres[0].GetBounds(argumentos);

                // The slot count comes from the GDI+ line count for the box; lines beyond it are
                // dropped, and slots left after the text runs out get empty strings.
                string[] resultado = new string[lineasAjustadas];
                string lineOne = string.Empty;

                char[] delim = new char[] { ' ' };
                string[] words = texto.Split(delim);
                int a = 0;
                string dummy = texto;
                string dummy2 = texto;
                // width always holds the measured width of the text still to place, so the branch
                // below emits it whole once it fits.
                float width = argumentos.MeasureString(texto, fuente).Width;
                for (int i = 0; i < lineasAjustadas; ++i)
                {
                    if (width <= amplitud)
                    {
                        resultado[i] = dummy;
                        dummy = string.Empty;
                    }
                    else
                    {
                        // Adds words, each followed by one space, until the line reaches the width
                        // or words run out; since Split keeps empty entries for repeated spaces,
                        // lineOne stays a prefix of dummy2 plus one trailing space.
                        do
                        {
                            lineOne += words[a] + " ";
                            width = argumentos.MeasureString(lineOne, fuente).Width;
                            a++;
                        }
                        while (width < amplitud && a < words.Length);
                        string temp = lineOne;
                        // Drops one character at a time, the trailing space first, until the text
                        // plus a hyphen and a space fits; dropping at least one character keeps
                        // temp no longer than the remaining text.
                        do
                        {
                            temp = temp.Substring(0, temp.Length - 1);
                            width = argumentos.MeasureString(temp + "- ", fuente).Width;
                            dummy = temp + "-";
                        } while (width > amplitud);
                        resultado[i] = dummy;
                        // The next line is made of the words that remain.
                        lineOne = string.Empty;
                        // temp.Length is a cut position in dummy2, so the next line starts at the
                        // first character not yet placed, possibly mid-word.
                        dummy = dummy2.Substring(temp.Length);
                        words = dummy.Split(delim);
                        a = 0;
                        dummy2 = dummy;
                        width = argumentos.MeasureString(dummy, fuente).Width;
                    }
                }
                return resultado;
            }
            else
                return new string[] { "" };
        }

        /// <summary>
        /// Returns the text unchanged if it fits in ancho - 5; otherwise cuts it to a single line
        /// ending in an ellipsis.
        /// </summary>
        public string CortarTexto(string texto, Font fuente, Graphics argumentos, float ancho)
        {
            string resultado = texto;
            float amplitud = argumentos.MeasureString(texto, fuente).Width;
            float amplitudAdaptada = ancho - 5;
            if (amplitud <= amplitudAdaptada)
                return resultado;
            resultado = "";
            string lineaTexto = "";
            char[] delimitador = new char[] { ' ' };
            string[] palabras = texto.Split(delimitador);
            int a = 0;
            // Collects whole words until the line reaches the limit, then trims characters from
            // the end until the text plus " ... " fits; the stored result uses "..." without the
            // spaces, so it ends slightly narrower than measured.
            do
            {
                lineaTexto += palabras[a] + " ";
                amplitud = argumentos.MeasureString(lineaTexto, fuente).Width;
                a++;
            }
            while (amplitud < amplitudAdaptada && a < palabras.Length);
            string temporal = lineaTexto;
            do
            {
                temporal = temporal.Substring(0, temporal.Length - 1);
                amplitud = argumentos.MeasureString(temporal + " ... ", fuente).Width;
                resultado = temporal + "...";
            } while (amplitud > amplitudAdaptada);
            
            return resultado;
        }

        /// <summary>
        /// Encriptar caracteres usando la llave y el valor
        /// </summary>
        /// <param name="Cadena"></param>
        /// <param name="Clave"></param>
        /// <param name="Valor"></param>
        /// <param name="Algoritmo"></param>
        /// <param name="Iteraciones"></param>
        /// <param name="Vector"></param>
        /// <param name="Tamaño"></param>
        /// <returns></returns>
        public string Encriptar(string Cadena, string Clave, string Valor, string Algoritmo, int Iteraciones, string Vector, int Tamaño)
        {
            // The initialization vector is the ASCII bytes of Vector; with Rijndael's default
            // 128-bit block it must be 16 bytes, or CreateEncryptor throws and the catch reports
            // it.
            byte[] VectorInicializacion = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] ValorBytes = System.Text.Encoding.ASCII.GetBytes(Valor);
            byte[] CadenaBytes = System.Text.Encoding.UTF8.GetBytes(Cadena);
            string resultado = string.Empty;

            try
            {
                // Clave and the salt Valor go through PasswordDeriveBytes with the named hash and
                // iteration count; Tamaño is in bits, so 256 asks for 32 key bytes, and Rijndael
                // accepts 128, 192 or 256.
                PasswordDeriveBytes password = new PasswordDeriveBytes(Clave, ValorBytes, Algoritmo, Iteraciones);
                byte[] LlaveBytes = password.GetBytes(Tamaño / 8);
                RijndaelManaged SymmetricKey = new RijndaelManaged();
                // CBC with the default PKCS7 padding; Desencriptar must receive the same Clave,
                // Valor, Algoritmo, Iteraciones, Vector and size to recover the text.
                SymmetricKey.Mode = CipherMode.CBC;
                ICryptoTransform Encryptor = SymmetricKey.CreateEncryptor(LlaveBytes, VectorInicializacion);
                System.IO.MemoryStream MemoryStream = new System.IO.MemoryStream();
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Encryptor, CryptoStreamMode.Write);
                CryptoStream.Write(CadenaBytes, 0, CadenaBytes.Length);
                // FlushFinalBlock writes the padded last block, so ToArray must come after it to
                // get the complete ciphertext.
                CryptoStream.FlushFinalBlock();
                byte[] CipherTextBytes = MemoryStream.ToArray();
                MemoryStream.Close();
                CryptoStream.Close();
                resultado = Convert.ToBase64String(CipherTextBytes);
                return resultado;
            }
            catch (Exception ex)
            {
                // Failures open the unexpected-error dialog and return an empty string; because
                // padding makes even an empty input encrypt to a full block, an empty result only
                // comes from this path.
                Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
                return string.Empty;
            }
        }

        /// <summary>
        /// Desencriptar la cadena recibida de acuerdo a los valores recibidos
        /// </summary>
        /// <param name="Cadena"></param>
        /// <param name="Clave"></param>
        /// <param name="Valor"></param>
        /// <param name="Algoritmo"></param>
        /// <param name="Iteraciones"></param>
        /// <param name="Vector"></param>
        /// <param name="Llave"></param>
        /// <returns></returns>
        public string Desencriptar(string Cadena, string Clave, string Valor, string Algoritmo, int Iteraciones, string Vector, int Llave)
        {
            byte[] VectorInicializacion = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] ValorBytes = System.Text.Encoding.ASCII.GetBytes(Valor);
            string result = string.Empty;
            try
            {
                // Text that is not valid Base64 throws here and is reported by the catch.
                byte[] EncriptadoBytes = Convert.FromBase64String(Cadena);
                PasswordDeriveBytes password = new PasswordDeriveBytes(Clave, ValorBytes, Algoritmo, Iteraciones);
                byte[] LLaveBytes = password.GetBytes(Llave / 8);
                RijndaelManaged SymmetricKey = new RijndaelManaged();
                SymmetricKey.Mode = CipherMode.CBC;
                ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(LLaveBytes, VectorInicializacion);
                MemoryStream MemoryStream = new MemoryStream(EncriptadoBytes);
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Decryptor, CryptoStreamMode.Read);
                // Padding makes the plaintext shorter than the ciphertext, so a buffer of the
                // ciphertext's length is large enough; the count returned by Read bounds the UTF-8
                // decode.
                byte[] PlainTextBytes = new byte[EncriptadoBytes.Length];
                int DecryptedByteCount = CryptoStream.Read(PlainTextBytes, 0, PlainTextBytes.Length);
                MemoryStream.Close();
                CryptoStream.Close();
                result = System.Text.Encoding.UTF8.GetString(PlainTextBytes, 0, DecryptedByteCount);
                return result;
            }
            catch (Exception ex)
            {
                // A wrong key, salt or vector usually fails the padding check and lands here; the
                // empty string returned looks the same as a decrypted empty text.
                Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same scheme as the overload above, but the key comes from Rfc2898DeriveBytes (PBKDF2),
        /// so its output cannot be decrypted by the PasswordDeriveBytes pair.
        /// </summary>
        public string Encriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Tamaño)
        {
            byte[] VectorInicializacion = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] ValorBytes = System.Text.Encoding.ASCII.GetBytes(Valor);
            byte[] CadenaBytes = System.Text.Encoding.UTF8.GetBytes(Cadena);
            string resultado = string.Empty;

            try
            {
                // Rfc2898DeriveBytes requires a salt of at least 8 bytes, so Valor needs 8 or more
                // ASCII characters.
                Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(Clave, ValorBytes, Iteraciones);
                byte[] LlaveBytes = password.GetBytes(Tamaño / 8);
                RijndaelManaged SymmetricKey = new RijndaelManaged();
                SymmetricKey.Mode = CipherMode.CBC;
                ICryptoTransform Encryptor = SymmetricKey.CreateEncryptor(LlaveBytes, VectorInicializacion);
                System.IO.MemoryStream MemoryStream = new System.IO.MemoryStream();
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Encryptor, CryptoStreamMode.Write);
                CryptoStream.Write(CadenaBytes, 0, CadenaBytes.Length);
                CryptoStream.FlushFinalBlock();
                byte[] CipherTextBytes = MemoryStream.ToArray();
                MemoryStream.Close();
                CryptoStream.Close();
                resultado = Convert.ToBase64String(CipherTextBytes);
                return resultado;
            }
            catch (Exception ex)
            {
                // Here errors go back to the caller as exceptions instead of opening a dialog.
                throw ex;
            }
        }

        /// <summary>
        /// Inverse of the Rfc2898 Encriptar; every parameter must match it, and failures, including
        /// a wrong key, reach the caller as exceptions.
        /// </summary>
        public string Desencriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Llave)
        {
            byte[] VectorInicializacion = System.Text.Encoding.ASCII.GetBytes(Vector);
            byte[] ValorBytes = System.Text.Encoding.ASCII.GetBytes(Valor);
            string result = string.Empty;
            try
            {
                byte[] EncriptadoBytes = Convert.FromBase64String(Cadena);
                Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(Clave, ValorBytes, Iteraciones);
                byte[] LLaveBytes = password.GetBytes(Llave / 8);
                RijndaelManaged SymmetricKey = new RijndaelManaged();
                SymmetricKey.Mode = CipherMode.CBC;
                ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(LLaveBytes, VectorInicializacion);
                MemoryStream MemoryStream = new MemoryStream(EncriptadoBytes);
                CryptoStream CryptoStream = new CryptoStream(MemoryStream, Decryptor, CryptoStreamMode.Read);
                byte[] PlainTextBytes = new byte[EncriptadoBytes.Length];
                int DecryptedByteCount = CryptoStream.Read(PlainTextBytes, 0, PlainTextBytes.Length);
                MemoryStream.Close();
                CryptoStream.Close();
                result = System.Text.Encoding.UTF8.GetString(PlainTextBytes, 0, DecryptedByteCount);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Crear clave registro en Windows
        /// </summary>
        /// <param name="Ruta"></param>
        /// <param name="ClaveRegistro"></param>
        /// <param name="Valor"></param>
        public void CrearClaveRegistro(string Ruta, string ClaveRegistro, string Valor)
        {
            try
            {
                // CreateSubKey opens the key under the current user's hive or creates it with any
                // missing parents, and SetValue stores Valor as a string, replacing any value of
                // that name.
                RegistryKey rsgistroClave = Registry.CurrentUser.CreateSubKey(Ruta);
                rsgistroClave.SetValue(ClaveRegistro, Valor);
            }
            catch (Exception ex)
            {
                Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
            }
        }

        /// <summary>
        /// Regresar el valor según la ruta y la clave registro
        /// </summary>
        /// <param name="Ruta"></param>
        /// <param name="ClaveRegistro"></param>
        /// <param name="LocalMachine"></param>
        /// <returns></returns>
        public string CargarClaveRegistro(string Ruta, string ClaveRegistro, bool LocalMachine)
        {
            try
            {
                RegistryKey claveStart;
                // LocalMachine chooses between the machine-wide and the current-user hive;
                // OpenSubKey opens the key read-only.
                if (LocalMachine)
                    claveStart = Registry.LocalMachine.OpenSubKey(Ruta);
                else
                    claveStart = Registry.CurrentUser.OpenSubKey(Ruta);
                // A missing subkey yields an empty string without a dialog; any exception while
                // reading the value opens the error dialog and also yields an empty string.
                if (claveStart != null)
                    return claveStart.GetValue(ClaveRegistro).ToString();
                return string.Empty;
            }
            catch (Exception ex)
            {
                Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
                return string.Empty;
            }
        }

        /// <summary>
        /// Regrea la posición X, para alinear el texto según la funcionalidad que se le de
        /// </summary>
        /// <param name="texto">Texto a alinear</param>
        /// <param name="Fuente">Fuente de los caracteres</param>
        /// <param name="Ancho">Limite permitido por la página</param>
        /// <param name="e">Superficie de dibujo</param>
        /// <param name="posicion">true = centrar, false = alinear derecha</param>
        /// <returns></returns>
        public float AlineacionTexto(string texto, Font Fuente, int Ancho, Graphics e, bool posicion)
        {
            SizeF stringSize = new SizeF();
            float posicionX = 0;
            // Measures with Ancho as the wrap width and returns the free space before the text:
            // half of it to center, all of it to align right. Example: Ancho 200 and a measured
            // width of 80 give 60 centered or 120 right-aligned.
            if (posicion)
            {
                stringSize = e.MeasureString(texto, Fuente, Ancho);
                posicionX = Ancho - stringSize.Width;
                posicionX = posicionX / 2;
            }
            else
            {
                stringSize = e.MeasureString(texto, Fuente, Ancho);
                posicionX = Ancho - stringSize.Width;
            }

            return posicionX;
        }

        /// <summary>
        /// Regresar el número del día de la semana del 0 - 6 del DayOfWeek, iniciando en lunes.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int NumeroDiaSemana(DayOfWeek valor)
        {
            // DayOfWeek counts from Sunday as 0; this shifts to Monday as 0, so Sunday becomes 6,
            // and any unmatched value also returns 6.
            if (valor == DayOfWeek.Monday) return 0;
            else if (valor == DayOfWeek.Tuesday) return 1;
            else if (valor == DayOfWeek.Wednesday) return 2;
            else if (valor == DayOfWeek.Thursday) return 3;
            else if (valor == DayOfWeek.Friday) return 4;
            else if (valor == DayOfWeek.Saturday) return 5;
            else return 6;
        }

        public string DiaSemana(DayOfWeek valor, bool asento)
        {
            // Spanish day name; asento picks between accented and unaccented spellings for the two
            // days that carry an accent.
            if (valor == DayOfWeek.Monday) return "Lunes";
            else if (valor == DayOfWeek.Tuesday) return "Martes";
            else if (valor == DayOfWeek.Wednesday)
            {
                if (asento) return "Miercoles";
                else return "Miércoles";
            }
            else if (valor == DayOfWeek.Thursday) return "Jueves";
            else if (valor == DayOfWeek.Friday) return "Viernes";
            else if (valor == DayOfWeek.Saturday)
            {
                if (asento) return "Sabado";
                else return "Sábado";
            }
            else return "Domingo";
        }

        public string DiaSemana(int valor, bool asento)
        {
            // Uses the Monday-first numbering of NumeroDiaSemana; any value other than 0 to 5
            // gives Domingo.
            if (valor == 0) return "Lunes";
            else if (valor == 1) return "Martes";
            else if (valor == 2)
            {
                if (asento) return "Miércoles";
                else return "Miercoles";
            }
            else if (valor == 3) return "Jueves";
            else if (valor == 4) return "Viernes";
            else if (valor == 5)
            {
                if (asento) return "Sábado";
                else return "Sabado";
            }
            else return "Domingo";
        }

        public string TextoEvento(int tipoEvento, int tipoSalida)
        {
            string d = "No se reconoce el evento";
            // Event codes 0 to 5 map to fixed labels; any other code keeps the unrecognized-event
            // text.
            switch (tipoEvento)
            {
                case 0:
                    d = "Inicio de actividades";
                    break;
                case 1:
                    d = "Salida a comer";
                    break;
                case 2:
                    d = "Salida personal";
                    break;
                case 3:
                    d = "Salida laboral";
                    break;
                case 4: d = "Regreso a la empresa";
                    // For a return (code 4), tipoSalida 1 to 3 names the exit being ended,
                    // matching event codes 1 to 3; other values keep the generic return label.
                    switch (tipoSalida)
                    {
                        case 1:
                            d = "Regreso salida a comer";
                            break;
                        case 2:
                            d = "Regreso salida personal";
                            break;
                        case 3:
                            d = "Regreso salida laboral";
                            break;
                    }
                    break;
                case 5:
                    d = "Fin de actividades";
                    break;
            }

            return d;
        }

        /// <summary>
        /// Ajustar el tamaño de la imagen según los parametros recibidos
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public Image FixedSize(Image imgPhoto, int Width, int Height)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;

            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;
            // The cast requires a Bitmap, and the top-left pixel becomes the fill color for the
            // padding.
            Bitmap b1 = (Bitmap)imgPhoto;
            Color color = b1.GetPixel(0, 0);
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)Width / (float)sourceWidth);
            nPercentH = ((float)Height / (float)sourceHeight);
            // The smaller scale factor keeps the whole image inside the box without distortion,
            // and the leftover space on the other axis is split evenly. Example: a 400 by 200
            // image into 100 by 100 gives factors 0.25 and 0.5, so 0.25 is used, the drawn size is
            // 100 by 50 and destY is 25.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The new bitmap is 24-bit RGB, so transparency is dropped, and it keeps the source
            // resolution; the caller owns the returned image.
            Bitmap bmPhoto = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(color);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// Crear la opción de la ToolTip con la configuración básica, para evitar mucho código repetido o equivocaciones.
        /// </summary>
        /// <param name="toolTip"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip)
        {
            // The old tooltip is deactivated and the caller's variable is pointed at a new balloon
            // tooltip; texts set on the old one with SetToolTip are not carried over.
            toolTip.Active = false;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = "Campo Obligatorio";
        }

        /// <summary>
        /// Crear la opción de la ToolTip con la configuración básica, para evitar mucho código repetido o equivocaciones.
        /// </summary>
        /// <param name="toolTip"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip, ToolTipIcon icono)
        {
            toolTip.Active = false;
            // Same as above, with the icon chosen by the caller.
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = icono;
            toolTip.ToolTipTitle = "Campo Obligatorio";
        }

        /// <summary>
        /// Crear la opción de la ToolTip con la configuración básica, para evitar mucho código repetido o equivocaciones.
        /// </summary>
        /// <param name="toolTip"></param>
        public void ReiniciarToolTip(ref ToolTip toolTip, ToolTipIcon icono, string titulo)
        {
            toolTip.Active = false;
            // Both icon and title come from the caller.
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = icono;
            toolTip.ToolTipTitle = titulo;
        }
    }
}
