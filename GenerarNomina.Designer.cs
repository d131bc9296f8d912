namespace PribeZa
{
    partial class GenerarNomina
    {
        private void dgvHorasExtra_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double cantidad = 0;

            dgvHorasExtra.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvHorasExtra.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoH":
                    case "ExentoH":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad) || cantidad < 0)
                        {
                            e.Cancel = true;
                            dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                        }
                        else
                        {
                            double valor = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            if (valor>9999999999.99999)
                            {
                                e.Cancel = true;
                                Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            }
                        }
 
                        break;
                    case "DiasH":
                    case "HorasH":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad) || cantidad < 0.5)
                        {
                            e.Cancel = true;
                            dgvHorasExtra.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                            Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                        }
                        else
                        {
                            double valor = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            if (valor > 365)
                            {
                                e.Cancel = true;
                                Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                            }
                        }
                        break;
                }
            }
            else
            {
                if (e.FormattedValue.ToString() == "" && !dgvHorasExtra.Rows[e.RowIndex].IsNewRow && dgvHorasExtra.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
                }
            }
        }

        private void dgvIncapacidades_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvIncapacidades.CurrentRow.Cells["BorrarI"].Selected)
                {
                    if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value != null)
                    {
                        if (dgvIncapacidades.CurrentRow.Cells["DiasI"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta)
                                    == System.Windows.Forms.DialogResult.Yes)
                            {
                                dgvIncapacidades.Rows.RemoveAt(dgvIncapacidades.CurrentRow.Index);
                            }

                        }
                        else
                        {
                            Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                        }
                    }
                    else
                    {
                        Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
                    }

                }
            }
            catch (System.SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }

        }

        private void dgvIncapacidades_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (e.RowIndex >= 0)
                {
                    double cantidad = 0;

                    switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoI":
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            cantidad = 0;
                            if (dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value != null && ((double.TryParse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad)) || (cantidad < 0)))
                            {
                                dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                        case "ExentoI":
                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;
                            cantidad = 0;
                            if (dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value != null && ((double.TryParse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad)) || (cantidad < 0)))
                            {
                                dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;

                    }

                }
            }
            catch (System.Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void dgvIncapacidades_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;
                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                        if (dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value != null)
                        {
                            dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["GravadoI"].Value.ToString(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo).ToString("C2");
                        }
                        break;
                    case "ExentoI":
                        if (dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value != null)
                        {
                            dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value = double.Parse(dgvIncapacidades.Rows[e.RowIndex].Cells["ExentoI"].Value.ToString(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo).ToString("C2");
                        }
                        break;
                }

            }
            catch (System.Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        private void dgvIncapacidades_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double cantidad = 0;

            dgvIncapacidades.Rows[e.RowIndex].ErrorText = string.Empty;
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (dgvIncapacidades.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoI":
                    case "ExentoI":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad) || cantidad < 0)
                        {
                            e.Cancel = true;
                            dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                        }
                        else
                        {
                            double valor = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            if (valor>9999999999.99999)
                            {
                                e.Cancel = true;
                                Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            }
                        }
                        break;
                    case "DiasI":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out cantidad) || cantidad < 0.5)
                        {
                            e.Cancel = true;
                            dgvIncapacidades.Rows[e.RowIndex].ErrorText = "Por favor, ingrese una cantidad numérica.";
                            Funcion.MensajeCronox("Por favor, ingrese una cantidad válida.", MensajeTipoCronox.Alerta);
                        }
                        else
                        {
                            double valor = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            if (valor > 365)
                            {
                                e.Cancel = true;
                                Funcion.MensajeCronox("Por favor, ingrese la cantidad menor o igual a 365.", MensajeTipoCronox.Alerta);
                            }
                        }
                        break;
                }
            }
            else
            {
                if (e.FormattedValue.ToString() == "" && !dgvIncapacidades.Rows[e.RowIndex].IsNewRow && dgvIncapacidades.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    TsbGuardar.Enabled = false;
                    TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese un valor.", MensajeTipoCronox.Alerta);
                }
            }
        }

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
