/*
 * Handles cell clicks, editing and validation for four grids on the Nominas form: dgvPercepciones,
 * dgvDeducciones, dgvHorasExtra and dgvIncapacidades. Each amount column goes through the same
 * cycle. CellBeginEdit turns the toolbar buttons TsbGuardar and TsbCancelar off and swaps the
 * stored currency text for a plain double. CellValidating refuses text that is not a non-negative
 * number up to 9,999,999,999.99999; day and hour counts must be from 0.5 to 365. CellEndEdit turns
 * the buttons back on and writes the amount back as two-decimal currency text in the current
 * culture. CellClick removes a row after confirmation when its delete cell is selected and its
 * ClaveP, ClaveD, DiasH or DiasI cell holds text.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Linq;
using System.Globalization;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        /// <summary>
        /// Removes the current row of dgvPercepciones when the click leaves its BorrarP cell
        /// selected. The row must have text in ClaveP. A row whose ClaveP is null or empty, such as
        /// one not filled in yet, gets an information message and stays in the grid. Removal also
        /// waits for a Yes on the confirmation question, and any other answer leaves the grid
        /// unchanged.
        /// </summary>
        private void dgvPercepciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The test reads CurrentRow, not e.RowIndex. If no row is current, the resulting
                // NullReferenceException is a SystemException, so the catch below shows it instead
                // of letting it escape.
                if (dgvPercepciones.CurrentRow.Cells["BorrarP"].Selected)
                {
                    // Null is tested before ToString is called on the value. Both failed tests
                    // lead to the same information message.
                    if (dgvPercepciones.CurrentRow.Cells["ClaveP"].Value != null)
                    {
                        if (dgvPercepciones.CurrentRow.Cells["ClaveP"].Value.ToString() != string.Empty)
                        {
                            // CurrentRow.Index is read after the dialog closes, so the row removed
                            // is the one still current at that moment.
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            { dgvPercepciones.Rows.RemoveAt(dgvPercepciones.CurrentRow.Index); }
                        }
                        else
                        { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                    }
                    else
                    { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                }
            }
            catch (System.SystemException exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { }
        }

        /// <summary>
        /// Prepares a GravadoP or ExentoP cell for editing. Turning Save and Cancel off keeps the
        /// toolbar out of use until CellEndEdit turns them back on. Other columns start editing
        /// with no conversion and no change to the buttons.
        /// </summary>
        private void dgvPercepciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // RowIndex is -1 for a header cell, so only data rows are converted.
                if (e.RowIndex >= 0)
                {
                    var NumeroActual = 0.00;

                    switch (dgvPercepciones.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoP":
                            { 
                                // The two buttons are shared by all four grids, so editing an
                                // amount here blocks Save and Cancel for the whole form.
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // When the stored text parses as a currency amount in the current
                                // culture, it is replaced by the plain number. The editor then
                                // shows, for example, 1234.5 instead of the formatted currency
                                // text. A null cell value is read as empty text and left as it
                                // is, and the finally block restores the cursor.
                                if (double.TryParse(Convert.ToString(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                        case "ExentoP":
                            { 
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // The ExentoP cell is converted the same way as GravadoP. Example
                                // with an en-US culture: "$1,234.50" parses to 1234.5, and the
                                // cell then holds that double. Text that does not parse, such as
                                // "abc", is kept as it is.
                                if (double.TryParse(Convert.ToString(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                    }
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Closes the cycle that CellBeginEdit starts. After this handler an amount cell holds a
        /// currency string. CellBeginEdit parses that string again the next time the cell is
        /// edited.
        /// </summary>
        private void dgvPercepciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The buttons come back on for every column and before the conversion below, so
                // they are on even when that conversion fails.
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (dgvPercepciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoP":
                        // The stored value, whether a double or text, is parsed with the Currency
                        // style in the current culture and then formatted with "C2". Example in
                        // en-US: 1234.5678 becomes "$1,234.57". Digits past the second decimal are
                        // rounded away and are not seen by later edits.
                        if (dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
                        { dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        break;
                    // A value that cannot be parsed, for example empty text, makes double.Parse
                    // throw a FormatException before the assignment. The catch reports it, and the
                    // cell keeps its unformatted value.
                    case "ExentoP":
                        {
                            if (dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
                            { dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        }
                        break;
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Runs when focus leaves any cell of dgvPercepciones, whether or not the cell was edited,
        /// and checks the text the cell would commit. Setting e.Cancel keeps focus in the cell, so
        /// CellEndEdit does not run and Save and Cancel stay off until a valid amount is entered.
        /// </summary>
        private void dgvPercepciones_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double NumeroActual = 0.00;
            // The row's error icon is cleared first, so an earlier error disappears as soon as a
            // valid value is checked. Each parse or sign failure below sets it again, but the
            // upper-limit failure cancels without setting it.
            dgvPercepciones.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvPercepciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoP":
                        {
                            // Accepts currency text in the current culture, with or without the
                            // symbol and group separators. It refuses text that fails to parse or
                            // is negative. Example in en-US: "1,500" and "$1,500.00" both pass as
                            // 1500, while "-3" and "abc" fail.
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvPercepciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                // This second parse reads the same trimmed string with the same
                                // style and culture that TryParse has just accepted, so it yields
                                // the same number.
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                // A value equal to the limit passes and only larger ones are
                                // refused. Example: 9999999999.99 passes and 10000000000 fails.
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    // ExentoP goes through the same two checks as GravadoP: first parse and sign,
                    // then the upper limit.
                    case "ExentoP":
                        {
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvPercepciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // A blank GravadoP or ExentoP cell is refused when that cell already has a value.
                // A new row whose amount cells are still null can be left blank, and so can the
                // other columns.
                if (e.FormattedValue.ToString() == "" && dgvPercepciones.Columns[e.ColumnIndex].Name == "GravadoP" && dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
                {
                    // Save and Cancel are turned off here as well because this branch can run when
                    // a cell is left without being edited. The cancel keeps them off until a
                    // CellEndEdit turns them on again.
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                }
                else if (e.FormattedValue.ToString() == "" && dgvPercepciones.Columns[e.ColumnIndex].Name == "ExentoP" && dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
                {
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                }
            }
        }

        /// <summary>
        /// Same rule as for the earnings grid: Save and Cancel are off while a deduction amount is
        /// being edited, and the stored currency text is turned back into a plain number for the
        /// editor. A null cell value is read as empty text and left as it is.
        /// </summary>
        private void dgvDeducciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The wait cursor covers the conversion, and any exception is shown through
            // Funcion.MensajeCronox instead of ending the edit start.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Header cells, with RowIndex -1, get neither the conversion nor the button
                // change.
                if (e.RowIndex >= 0)
                {
                    var NumeroActual = 0.00;

                    switch (dgvDeducciones.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoD":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // Example in en-US: a GravadoD cell holding "$250.00" is set to
                                // the double 250, so the editor opens on 250.
                                if (double.TryParse(Convert.ToString(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                        case "ExentoD":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // ExentoD is treated the same way. Because the condition tests the
                                // TryParse result, a cell whose text does not parse is left
                                // exactly as stored.
                                if (double.TryParse(Convert.ToString(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) 
                                    || NumeroActual < 0)
                                { dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                    }
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// The same end-of-edit step for dgvDeducciones: the shared buttons come back on, then
        /// GravadoD or ExentoD is rewritten as "C2" text in the current culture.
        /// </summary>
        private void dgvDeducciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (dgvDeducciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoD":
                        {
                            // A null Value, such as an amount never entered in its row, is skipped
                            // rather than formatted. Example in en-US: 0.5 becomes "$0.50".
                            if (dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
                            { dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); } 
                        }break;
                    case "ExentoD":
                        {
                            if (dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
                            { dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        } break;
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Applies the same checks as dgvPercepciones_CellValidating to GravadoD and ExentoD.
        /// Columns not named in the switch pass with any non-blank text.
        /// </summary>
        private void dgvDeducciones_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double NumeroActual = 0.00;
            dgvDeducciones.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvDeducciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoD":
                        {
                            // Example in en-US: "0" passes because only values below zero are
                            // refused, and "12.3456" also passes. CellEndEdit later shows that
                            // value as "$12.35".
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvDeducciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                // The limit is inclusive here too: 9999999999.99999 itself passes,
                                // and anything above it is refused without an error icon.
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    case "ExentoD":
                        {
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvDeducciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // A blank GravadoD or ExentoD is refused only when the cell's Value is not null.
                // Blank text in any other column, or in an amount cell whose Value is null, passes
                // with no message.
                if (e.FormattedValue.ToString() == "" && dgvDeducciones.Columns[e.ColumnIndex].Name == "GravadoD" && dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
                {
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    // Cancelling keeps focus in the blank cell until an amount is typed.
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                }
                else if (e.FormattedValue.ToString() == "" && dgvDeducciones.Columns[e.ColumnIndex].Name == "ExentoD" && dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
                {
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                }
            }
        }

        /// <summary>
        /// Removes the current row of dgvDeducciones after a Yes answer when the BorrarD cell is
        /// selected and ClaveD has text. With BorrarD selected but ClaveD null or empty, an
        /// information message says the row cannot be removed.
        /// </summary>
        private void dgvDeducciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDeducciones.CurrentRow.Cells["BorrarD"].Selected)
                {
                    if (dgvDeducciones.CurrentRow.Cells["ClaveD"].Value != null)
                    {
                        if (dgvDeducciones.CurrentRow.Cells["ClaveD"].Value.ToString() != string.Empty)
                        {
                            // Only a Yes result removes the row. The removal uses the index of the
                            // row that is current when the dialog returns.
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            { dgvDeducciones.Rows.RemoveAt(dgvDeducciones.CurrentRow.Index); }
                        }
                        else
                        { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                    }
                    else
                    { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                }
            }
            catch (System.SystemException exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { }
        }

        /// <summary>
        /// Uses the same deletion rule for dgvHorasExtra, except that a row can be deleted only
        /// when its DiasH cell has text.
        /// </summary>
        private void dgvHorasExtra_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvHorasExtra.CurrentRow.Cells["BorrarH"].Selected)
                {
                    // A row whose DiasH is null or empty, including one not filled in yet, gets
                    // the cannot-delete message.
                    if (dgvHorasExtra.CurrentRow.Cells["DiasH"].Value != null)
                    {
                        if (dgvHorasExtra.CurrentRow.Cells["DiasH"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            { dgvHorasExtra.Rows.RemoveAt(dgvHorasExtra.CurrentRow.Index); }
                        }
                        else
                        { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                    }
                    else
                    { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                }
            }
            catch (System.SystemException exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { }
        }

        /// <summary>
        /// Converts GravadoH and ExentoH currency text to a double when editing starts and turns
        /// the shared Save and Cancel buttons off. DiasH and HorasH start editing as stored, with
        /// the buttons left as they were.
        /// </summary>
        private void dgvHorasExtra_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (e.RowIndex >= 0)
                {
                    var NumeroActual = 0.00;

                    switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoH":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // Example in en-US: "$480.00" in GravadoH becomes 480 for the
                                // editor. Unparseable or empty text stays unchanged.
                                if (double.TryParse(Convert.ToString(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                        case "ExentoH":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                if (double.TryParse(Convert.ToString(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                    }
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Only GravadoH and ExentoH are reformatted here. DiasH and HorasH are not touched, but
        /// the buttons are still turned on after editing them.
        /// </summary>
        private void dgvHorasExtra_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoH":
                        {
                            // Example in en-US: a GravadoH of 350 becomes "$350.00", and a null
                            // value is left null.
                            if (dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value != null)
                            { dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                            break;
                        }
                    case "ExentoH":
                        {
                            // A parse failure on ExentoH lands in the catch. The cell then keeps
                            // the value it had before formatting was tried.
                            if (dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value != null)
                            { dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        }
                        break;
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Adds count checks to the amount checks: DiasH and HorasH must parse as numbers from 0.5
        /// to 365. Blank text is handled differently from dgvPercepciones and dgvDeducciones: it is
        /// refused in any column, but only while the current cell is in edit mode.
        /// </summary>
        private void dgvHorasExtra_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double NumeroActual = 0.00;
            dgvHorasExtra.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoH":
                        {
                            // Same sign and parse test as the other grids. Example in en-US:
                            // "$1,200" passes as 1200 and "-1" fails.
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                // Amounts above 9999999999.99999 are refused. This failure shows
                                // only the alert and leaves the row's error text empty.
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    case "ExentoH":
                        {
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    // DiasH and HorasH share one case, so both use the same 0.5 to 365 range and
                    // the same messages.
                    case "DiasH":
                    case "HorasH":
                        {
                            // These counts are parsed with the Currency style too, so "2" and
                            // "1.5" are numbers here. Example: 0.25 is refused because it is below
                            // 0.5, and "1,000" parses to 1000 and is then refused by the upper
                            // check.
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0.5)
                            {
                                e.Cancel = true;
                                dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                                Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                // cantidadActual is the same number that TryParse already placed
                                // in NumeroActual, parsed again from the same text.
                                var cantidadActual = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                // 365 is inclusive: 365 passes and 365.5 fails. This failure
                                // leaves ErrorText empty.
                                if (cantidadActual > 365)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                }
            }
            else if (e.FormattedValue.ToString() == "" && dgvHorasExtra.IsCurrentCellInEditMode)
            {
                // The blank test requires IsCurrentCellInEditMode, so blank text in a cell that
                // was only selected and left is accepted. A cell cleared while editing is refused
                // in any column, including DiasH and HorasH.
                TsbGuardar.Enabled = false;
                TsbCancelar.Enabled = false;
                e.Cancel = true;
                Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
            }
        }

        /// <summary>
        /// For dgvIncapacidades, the delete condition rests on DiasI: the row is removed after a
        /// Yes when the BorrarI cell is selected and DiasI has text.
        /// </summary>
        private void dgvIncapacidades_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvIncapacidades.CurrentRow.Cells["BorrarI"].Selected)
                {
                    // A row whose DiasI is null, such as one that was never filled in, gets the
                    // information message instead of being removed.
                    if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value != null)
                    {
                        if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            { dgvIncapacidades.Rows.RemoveAt(dgvIncapacidades.CurrentRow.Index); }
                        }
                        else
                        { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                    }
                    else
                    { Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información); }
                }
            }
            catch (System.SystemException exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { }
        }

        /// <summary>
        /// GravadoI and ExentoI get the same edit start as the amount columns of the other grids:
        /// shared buttons off, currency text to double. DiasI starts editing with neither step.
        /// </summary>
        private void dgvIncapacidades_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (e.RowIndex >= 0)
                {
                    var NumeroActual = 0.00;

                    switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoI":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                // The separators come from NumberFormatInfo.CurrentInfo. Example
                                // in en-US: "$1,000.00" becomes 1000. Text written under a culture
                                // that uses a comma for decimals would be read differently.
                                if (double.TryParse(Convert.ToString(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                        case "ExentoI":
                            {
                                TsbGuardar.Enabled = false;
                                TsbCancelar.Enabled = false;

                                NumeroActual = 0.00;
                                if (double.TryParse(Convert.ToString(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual)
                                    || NumeroActual < 0)
                                { dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo); }
                            } break;
                    }
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Turns Save and Cancel on whichever column was edited, including DiasI, even though
        /// CellBeginEdit never turned them off for that column.
        /// </summary>
        private void dgvIncapacidades_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                        {
                            // Example in en-US: 75.1 is written back as "$75.10". A null GravadoI
                            // is left null.
                            if (dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value != null)
                            { dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        }
                        break;
                    case "ExentoI":
                        {
                            if (dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value != null)
                            { dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2"); }
                        }
                        break;
                }
            }
            catch (System.Exception exc) { Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Checks GravadoI and ExentoI the same way as the amount columns of the other grids. DiasI
        /// alone gets the 0.5 to 365 range, and blank text is refused in any column while editing,
        /// as in dgvHorasExtra_CellValidating.
        /// </summary>
        private void dgvIncapacidades_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double NumeroActual = 0.00;
            // The row error is cleared on every validation, including for columns with no check.
            // Passing through any valid cell therefore also removes an icon left by an earlier
            // failure in the same row.
            dgvIncapacidades.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                        {
                            // Example in en-US: "$95.50" passes as 95.5, while "-95.50" and "n/a"
                            // set the row error and cancel.
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    case "ExentoI":
                        {
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0)
                            {
                                e.Cancel = true;
                                dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                                Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                double importetotal = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (importetotal > 9999999999.99999)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a 9,999,999,999.99999", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                    case "DiasI":
                        {
                            // Example: "7" passes, "0" fails as below 0.5, and "366" parses but
                            // then fails the upper check.
                            if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out NumeroActual) || NumeroActual < 0.5)
                            {
                                e.Cancel = true;
                                dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                                Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                            }
                            else
                            {
                                var cantidadActual = double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo);
                                if (cantidadActual > 365)
                                {
                                    e.Cancel = true;
                                    Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                                }
                            }
                        }
                        break;
                }
            }
            else if (e.FormattedValue.ToString() == "" && dgvIncapacidades.IsCurrentCellInEditMode)
            {
                // Turning the buttons off here keeps them off while the cell must be filled.
                // CellEndEdit turns them on once a valid value ends the edit.
                TsbGuardar.Enabled = false;
                TsbCancelar.Enabled = false;
                e.Cancel = true;
                Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
            }
        }
    }
}
