using System;
using System.Linq;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Lista de plantillas con deducciones, horas extra e incapacidades
    /// </summary>
    public partial class PlantillasNomina : Form
    {

        #region -- DGV Horas Extra--

        /// <summary>
        /// Evento Click Celda de Horas Extra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHorasExtra_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row is only removed when the selected cell is in the delete column. Clicks on
                // other cells do nothing.
                if (dgvHorasExtra.CurrentRow.Cells["BorrarH"].Selected) // Verificar que la celda actual es la del eliminar
                {
                    //Si el renglón actual es que se desea borrar
                    if (dgvHorasExtra.CurrentRow.Cells["DiasH"].Value != null)
                    {
                        // A row whose DiasH is null or empty is refused with a message instead of
                        // the confirmation prompt. The row is removed only after the user answers
                        // Yes.
                        if (dgvHorasExtra.CurrentRow.Cells["DiasH"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                            {
                                dgvHorasExtra.Rows.RemoveAt(dgvHorasExtra.CurrentRow.Index);
                            }
                        }
                        else
                            Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                    }
                    else
                        Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                }
            }
            catch (SystemException Err)
            {
                // If CurrentRow is null, the NullReferenceException derives from SystemException,
                // so it lands here and is shown together with its stack trace.
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Inicia el proceso de edición de una celda en el Dgv de Horas Extra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHorasExtra_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //Cambiamos el puntero a Relog
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A negative row index is the column header, and no cell value is read for it.
                if (e.RowIndex >= 0)
                {
                    double DCantidad = 0;
                    //Buscamos el nombre de la celda a editar
                    switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoH":
                            //Desactibar botones de guardar y cancelar
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            DCantidad = 0;
                            // Amounts are stored between edits as currency text. Before the editor
                            // opens, that text is turned back into a plain double so the user
                            // edits a bare number. For example, "$1,234.50" becomes 1234.5. The
                            // cell is only rewritten when the current text parses with the
                            // currency style of the current culture.
                            if ((dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value != null && double.TryParse(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad)) || DCantidad < 0)
                            {
                                dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                        case "ExentoH":
                            //Desactibar botones de guardar y cancelar
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            DCantidad = 0;
                            if ((dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value != null && double.TryParse(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad)) || DCantidad < 0)
                            {
                                dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception Err)
            {
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // The default cursor is restored even when parsing throws, so the wait cursor set
                // above does not stay on.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Completa la edición de una celda en el Dgv de Horas Extra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHorasExtra_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Habilitar botones Guardar y Cancelar
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                // Buscar el nombre de la celda a editar
                switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoH":
                        // Formatear la celda que cambio
                        if (dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value != null)
                        {
                            // Here Value must already be plain numeric text, because Parse is not
                            // given the currency style. The text is stored back as "C2" in the
                            // current culture, so 1234.5 shows as "$1,234.50" where the culture
                            // uses "$". BeginEdit undoes this on the next edit.
                            dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                    case "ExentoH":
                        // Formatear la celda que cambio
                        if (dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value != null)
                        {
                            dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;

                }


            }
            catch (Exception Err)
            {
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Se ejecuta cuando cambia la celda que editamos y la validamos y no sale
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHorasExtra_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double DCantidad = 0;
            // Any error mark left by an earlier rejected value on this row is cleared before the
            // new value is checked.
            dgvHorasExtra.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                //Verificar el nombre de la celda a la que pertenece el cambio
                switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoH":
                    case "ExentoH":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad) || DCantidad < 0)
                        {
                            // Cancelling validation keeps the user in the cell until the text is a
                            // non-negative number. EndEdit, and with it the currency formatting,
                            // does not run for rejected text.
                            e.Cancel = true;
                            dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        double Cantidad = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        // Amounts are accepted from 0 to 9999999999.99999 inclusive. Text such as
                        // "$1,000.00" passes because the currency style allows the symbol and
                        // group separators. Unlike a parse failure, this rejection leaves the
                        // row's ErrorText empty.
                        if (Cantidad > 9999999999.99999)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                    case "DiasH":
                    case "HorasH":
                        // Days and hours are accepted from 0.5 to 365 inclusive. So "0.4" and
                        // "365.5" are refused, and "0.5" and "365" are kept. They are parsed with
                        // the currency style, so group separators and the currency symbol are
                        // tolerated here too.
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad) || DCantidad < 0.5)
                        {
                            e.Cancel = true;
                            dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                            Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        double DCantidad2 = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        if (DCantidad2 > 365)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                }
            }
            else
                if (e.FormattedValue.ToString() == "" && !dgvHorasExtra.Rows[e.RowIndex].IsNewRow && new[] { "GravadoH", "ExentoH", "DiasH", "HorasH" }.Contains(dgvHorasExtra.Columns[e.ColumnIndex].Name)) // Si el valor es vacio 
                {
                    this.TsbGuardar.Enabled = false;
                    this.TsbCancelar.Enabled = false;
                    // An empty value cannot be committed in a validated column of an existing row. Cancelling keeps focus in the cell, and
                    // Save and Cancel stay disabled until a value is entered.
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
                }
        }

        #endregion

        #region -- DGV Incapacidades--

        /// <summary>
        /// Evento Click Celda de Incapacidades
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvIncapacidades_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a selected cell in the BorrarI column starts a deletion.
                if (dgvIncapacidades.CurrentRow.Cells["BorrarI"].Selected) // Verificar que la celda actual es la del eliminar
                {
                    //Si el renglón actual es que se desea borrar
                    if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value != null)
                    {
                        // A row with a null or empty DiasI cannot be deleted. Any other row asks
                        // for confirmation first.
                        if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                            {
                                dgvIncapacidades.Rows.RemoveAt(dgvIncapacidades.CurrentRow.Index);
                            }
                        }
                        else
                            Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                    }
                    else
                        Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                }
            }
            catch (SystemException Err)
            {
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Inicia el proceso de edición de una celda en el Dgv de Incapacidades
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvIncapacidades_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //Cambiamos el puntero a Relog
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (e.RowIndex >= 0)
                {
                    double DCantidad = 0;
                    //Buscamos el nombre de la celda a editar
                    switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoI":
                            //Desactibar botones de guardar y cancelar
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            DCantidad = 0;
                            // Same round trip as in the overtime grid: currency text becomes a
                            // plain double only when it parses with the current culture's currency
                            // style.
                            if ((dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value != null && double.TryParse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad)) || DCantidad < 0)
                            {
                                dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                        case "ExentoI":
                            //Desactibar botones de guardar y cancelar
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            DCantidad = 0;
                            if ((dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value != null && double.TryParse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad)) || DCantidad < 0)
                            {
                                dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception Err)
            {
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Completa la edición de una celda en el Dgv de Incapacidades
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvIncapacidades_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Habilitar botones Guardar y Cancelar
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                // Buscar el nombre de la celda a editar
                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                        // Formatear la celda que cambio
                        if (dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value != null)
                        {
                            // Value must be plain numeric text here, since Parse is not given the
                            // currency style. It is stored back as "C2" text in the current
                            // culture.
                            dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                    case "ExentoI":
                        // Formatear la celda que cambio
                        if (dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value != null)
                        {
                            dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;

                }


            }
            catch (Exception Err)
            {
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Se ejecuta cuando cambia la celda que editamos y la validamos y no sale
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvIncapacidades_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double DCantidad = 0;
            dgvIncapacidades.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                //Verificar el nombre de la celda a la que pertenece el cambio
                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                    case "ExentoI":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad) || DCantidad < 0)
                        {
                            e.Cancel = true;
                            dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        double Cantidad = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        // Amounts for sick leave use the same limits as overtime: 0 to
                        // 9999999999.99999 inclusive.
                        if (Cantidad > 9999999999.99999)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                    case "DiasI":
                        // Sick leave has only a day count and no hours column. The range is 0.5 to
                        // 365 inclusive.
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out DCantidad) || DCantidad < 0.5)
                        {
                            e.Cancel = true;
                            dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                            Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        double DCantidad2 = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        if (DCantidad2 > 365)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                }
            }
            else
                if (e.FormattedValue.ToString() == "" && !dgvIncapacidades.Rows[e.RowIndex].IsNewRow && new[] { "GravadoI", "ExentoI", "DiasI" }.Contains(dgvIncapacidades.Columns[e.ColumnIndex].Name)) // Si el valor es vacio 
                {
                    this.TsbGuardar.Enabled = false;
                    this.TsbCancelar.Enabled = false;
                    // An empty value in a validated column of an existing row keeps the user in the cell, with Save and Cancel disabled.
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
                }
        }

        #endregion

        #region -- DGV Deducciones--

        /// <summary>
        /// Evento Click Celda de Deducciones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeducciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a selected cell in the BorrarD column starts a deletion.
                if (dgvDeducciones.CurrentRow.Cells["BorrarD"].Selected) // Verificar que la celda actual es la del eliminar
                {
                    //Si el renglón actual es que se desea borrar
                    if (dgvDeducciones.CurrentRow.Cells["ClaveD"].Value != null)
                    {
                        // Deductions are checked on ClaveD instead of a day count. A row without a
                        // value there is refused with a message.
                        if (dgvDeducciones.CurrentRow.Cells["ClaveD"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                            {
                                dgvDeducciones.Rows.RemoveAt(dgvDeducciones.CurrentRow.Index);
                            }
                        }
                        else
                            Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                    }
                    else
                        Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                }
            }
            catch (SystemException Err)
            {
                // A null CurrentRow or a bad row index surfaces here as a SystemException and is
                // shown with its stack trace.
                Funcion.MensajeCronox(Err.StackTrace, Err.Message, MensajeTipoCronox.Inesperado);
            }
        }

        #endregion

        /// <summary>
        /// Limpiar los recursos que esté utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components needing disposal. So
            // it is only disposed when present and when called from Dispose() rather than a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form must always be disposed too, whether or not components existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Variable para utilizar el objeto de funciones
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
    }
}
