/*
 * Drives the toolbar and entry buttons of a form that edits records and fills four detail grids
 * for a chosen employee. The toolbar handlers share mode fields: TsbNuevo sets TipoOperacion and
 * RegistroNuevo to 1, while saving or cancelling puts them back to 0, and TxtTexto_Validating only
 * demands non-empty text while TipoOperacion is 1. That validator writes the shared DatosValidos
 * flag, and both save handlers call it once per required box, reading the flag after each call.
 * The four add handlers check the entry boxes, then append a row of formatted text to their grid.
 * All handlers report exceptions through Funcion.MensajeCronox with the Inesperado type.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Diagnostics;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        #region Click
        /// <summary>
        /// Opens a Busquedas dialog modally with this form as its owner, and reads the result from
        /// this form's Tag. When Tag holds a DataGridViewRow, its "Clave" cell is parsed as an int
        /// and passed to CargarBusqueda. Validation tooltips are turned off first, so none stays on
        /// screen over the dialog.
        /// </summary>
        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ToolTipNominas.Active = false;

                Busquedas buscar = new Busquedas(this, "nominas", false, "Nóminas");
                buscar.ShowDialog();
                if (this.Tag != null)
                {
                    DataGridViewRow drv = (DataGridViewRow)this.Tag;
                    // A Clave value that is not an integer throws FormatException here, which goes
                    // to the catch below, and the Dispose call after this line is then skipped.
                    CargarBusqueda(int.Parse(drv.Cells["Clave"].Value.ToString()));
                }

                buscar.Dispose();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace,ex.Message,MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // Runs on the normal path, on exceptions and on early returns alike, so the wait
                // cursor never stays set.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A visible Guardar button is taken as the sign that an edit is under way, so the user
        /// must confirm before the form is disposed and closed. Any answer other than Yes leaves
        /// the form open. With the button hidden, the form closes at once.
        /// </summary>
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (TsbGuardar.Visible)
                {
                    if (Funcion.MensajeCronox("Los cambios se perderán, ¿está seguro de salir?",MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        Dispose();
                        Close();
                    }
                }
                else
                {
                    Dispose();
                    Close();
                }
            }
            catch (Exception ex)
            {
               Funcion.MensajeCronox(ex.StackTrace,ex.Message,MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates txtDias and TxtDescripcion in that order, and stops at the first one that
        /// fails. Then AsignarValores stores the data, and a false result only brings up an alert.
        /// On success the grid is reloaded, the form goes back to TipoOperacion 0, and the earlier
        /// grid position is selected again.
        /// </summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The null CancelEventArgs is harmless because TxtTexto_Validating never reads its
                // second argument. Each call overwrites DatosValidos, so the flag has to be tested
                // after every call and not once at the end.
                TxtTexto_Validating(txtDias, null);
                if (!DatosValidos) return;

                TxtTexto_Validating(TxtDescripcion, null);
                if (!DatosValidos) return;

                if (DatosValidos)
                {
                    if (AsignarValores())
                    {
                        // clave holds a row index, not a key. It is captured before RefrescarDatos
                        // rebuilds the grid, so the same position can be selected again
                        // afterwards, and it stays 0 when the grid was empty.
                        int clave = 0;                        
                        Funcion.MensajeCronox("Se ha guardado con éxito el registro.", MensajeTipoCronox.Información);
                        if(DgvListaNominas.RowCount>0)
                            clave = DgvListaNominas.SelectedRows[0].Index;
                        RefrescarDatos();
                        TipoOperacion = 0;
                        if (DgvListaNominas.Rows.Count > 0)
                            DgvListaNominas.Rows[clave].Cells[2].Selected = true;
                        // TabControl raises its selection-change events only when the index
                        // actually changes. Stepping through tab 1 and back to 0 makes the tab-0
                        // handling run even when tab 0 was already showing, and the form ends up
                        // on tab 0.
                        TabControlNominas.SelectedIndex = 0;
                        TabControlNominas.SelectedIndex = 1;
                        TabControlNominas.SelectedIndex = 0;
                    }
                    else
                        Funcion.MensajeCronox(" No ha sido posible guardar la nómina.",MensajeTipoCronox.Alerta);
                }
                else
                {
                    Funcion.MensajeCronox("La clave ya existe, por favor ingrese una diferente.",MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace,ex.Message,MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same validate, store, refresh and reselect sequence as TsbGuardar_Click.
        /// Before storing, it needs ValidarTotal to pass, and it stores through
        /// AsignarValoresTimbrado instead of AsignarValores.
        /// </summary>
        private void TsbGuardarTimbrar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                TxtTexto_Validating(txtDias, null);
                if (!DatosValidos) return;

                TxtTexto_Validating(TxtDescripcion, null);
                if (!DatosValidos) return;

                if (DatosValidos)
                {
                    if (ValidarTotal())
                    {
                        if (AsignarValoresTimbrado())
                        {
                            int clave = 0;
                            Funcion.MensajeCronox("Se ha guardado con éxito el registro.", MensajeTipoCronox.Información);
                            if (DgvListaNominas.RowCount > 0)
                                clave = DgvListaNominas.SelectedRows[0].Index;
                            RefrescarDatos();
                            TipoOperacion = 0;
                            DgvListaNominas.Rows[clave].Cells[2].Selected = true;
                            TabControlNominas.SelectedIndex = 0;
                            TabControlNominas.SelectedIndex = 1;
                            TabControlNominas.SelectedIndex = 0;
                        }
                        else
                            Funcion.MensajeCronox(" No ha sido posible guardar la nómina.", MensajeTipoCronox.Alerta);
                    }
                    else
                    {
                        // Shown when ValidarTotal returns false. The message states the rule to
                        // the user: the total to pay may not be below the minimum wage times the
                        // number of days.
                        Funcion.MensajeCronox("El total a pagar no debe ser menor al salario mínimo X el número de días.", MensajeTipoCronox.Información);
                    }
                }
                else
                {
                    Funcion.MensajeCronox("La clave ya existe, por favor ingrese una diferente.", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Leaves any edit under way without saving it. Both mode fields go to 0,
        /// Habilitar_Deshabilitar(true) undoes the false call made by TsbNuevo_Click,
        /// RefrescarDatos reloads the stored data over the edited values, and the first tab is
        /// shown again.
        /// </summary>
        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                TipoOperacion = 0;
                RegistroNuevo = 0;
                Habilitar_Deshabilitar(true);
                RefrescarDatos();
                TabControlNominas.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace,ex.Message,MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Funciones y procedimientos

        /// <summary>
        /// Works both as a Validating event handler and as a check that the save handlers call
        /// directly. It reads only the sender TextBox, never e. Every path that completes sets
        /// DatosValidos, but an exception leaves the previous value in place. An empty box fails
        /// only while TipoOperacion is 1, so in other modes empty text passes, apart from
        /// TxtClaveInterna.
        /// </summary>
        private void TxtTexto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipNominas);
                String Mensaje = "";
                TextBox esteControl = (TextBox)sender;

                // Only these two control names get a message text. Any other control keeps the
                // empty string, so if it fails the empty check, an empty tooltip is shown.
                switch (esteControl.Name)
                {
                    case ("TxtNombre"):
                        Mensaje = "Por favor ingrese el nombre de la Nomina.";
                        break;
                    case ("TxtDescripcion"):
                        Mensaje = "Por favor ingrese una descripción para la Nomina.";
                        break;
                    
                }
                // The empty check is tested before the TxtClaveInterna rule. An empty
                // TxtClaveInterna in mode 1 therefore fails here with an empty message, and never
                // reaches the three-character branch.
                if (esteControl.Text == string.Empty && TipoOperacion == 1)
                {
                    ToolTipNominas.Active = true;
                    ToolTipNominas.Show("", esteControl, esteControl.Width, esteControl.Height / 2);
                    ToolTipNominas.Show(Mensaje, esteControl, esteControl.Width, esteControl.Height / 2);
                    DatosValidos = false;
                }
                else if (esteControl.Name == "TxtClaveInterna")
                {
                    // Applies in every mode. For example, "AB" (length 2) fails and shows its
                    // tooltip for 3000 ms, while "ABC" passes.
                    if (esteControl.Text.Length < 3)
                    {
                        Mensaje = "La longtud mínima es de 3 caracteres.";
                        ToolTipNominas.Active = true;
                        ToolTipNominas.Show("", esteControl, esteControl.Width, esteControl.Height / 2);
                        ToolTipNominas.Show(Mensaje, esteControl, esteControl.Width, esteControl.Height / 2, 3000);
                        DatosValidos = false;
                    }
                    else
                    {
                        ToolTipNominas.Active = false;
                        DatosValidos = true;
                    }
                }
                else
                {
                    ToolTipNominas.Active = false;
                    DatosValidos = true;
                }
            }
            catch (Exception ex)
            {
                 Funcion.MensajeCronox(ex.StackTrace,ex.Message,MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Adds one perception row for the chosen employee. It requires a name in
        /// txtNombreEmpleado, a perception selected, and at least one of the two amount boxes
        /// filled. A perception whose name is already in the grid is refused, except that existing
        /// rows with ClaveInternaP "016" are not counted, so such a name can be added again.
        /// </summary>
        private void btnAgregarP_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (txtNombreEmpleado.Text != string.Empty)
                {
                    if (cmbPercepcion.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, seleccione la percepción.", MensajeTipoCronox.Alerta);
                        cmbPercepcion.Focus();
                        return;
                    }

                    if (txtGravadoP.Text == string.Empty && txtExentoP.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el importe de la percepción.", MensajeTipoCronox.Alerta);
                        txtGravadoP.Focus();
                        return;
                    }

                    int nuEncontrados = 0;
                    for (int i = 0; i < dgvPercepciones.Rows.Count; i++)
                    {
                        // Compares display names, not IDs. A cell whose Value is null throws
                        // NullReferenceException, which is a SystemException and is caught below.
                        if (dgvPercepciones.Rows[i].Cells["NombreP"].Value.ToString() == cmbPercepcion.Text && dgvPercepciones.Rows[i].Cells["ClaveInternaP"].Value.ToString() != "016")
                        {
                            nuEncontrados += 1;
                            break;
                        }
                    }
                    if (nuEncontrados > 0)
                    {
                        Funcion.MensajeCronox("La percepción ya existe. Por favor verifique.", MensajeTipoCronox.Alerta);
                        cmbPercepcion.Focus();
                        return;
                    }

                    // The stored row holds the perception ID, its internal key, the employee taken
                    // from txtNombreEmpleado.Tag, the name, the two amounts and "X". Amounts are
                    // parsed as double and formatted with "C2" in the current culture's currency
                    // format, for example 1500 becomes 1,500.00 with the currency symbol. An empty
                    // box stores the plain text "0.00" with no symbol, and text that is not a
                    // number throws FormatException.
                    dgvPercepciones.Rows.Add(((ElementoPercepcion)cmbPercepcion.SelectedItem).PercepcionID, ((ElementoPercepcion)cmbPercepcion.SelectedItem).ClaveInterna,
                                             txtNombreEmpleado.Tag.ToString(), ((ElementoPercepcion)cmbPercepcion.SelectedItem).Nombre, txtGravadoP.Text != string.Empty ? double.Parse(txtGravadoP.Text).ToString("C2") : "0.00", txtExentoP.Text != string.Empty ? double.Parse(txtExentoP.Text).ToString("C2") : "0.00", "X");
                    // The amount boxes are reset to "0", not to empty. As a result, the both-empty
                    // check above does not stop the next entry, and an amount of zero is accepted.
                    txtGravadoP.Text = "0";
                    txtExentoP.Text = "0";
                    cmbPercepcion.SelectedIndex = -1;
                    cmbPercepcion.Focus();
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, seleccione un empleado.", MensajeTipoCronox.Alerta);
                    btnBuscarEmpleado.Focus();
                    return;
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like btnAgregarP_Click but for the deduction grid. Here the repeat exception
        /// applies to existing rows whose ClaveInternaD is "004". The same row layout, currency
        /// formatting and reset to "0" are used.
        /// </summary>
        private void btnAgregarD_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (txtNombreEmpleado.Text != string.Empty)
                {
                    if (cmbDeduccion.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, seleccione la deducción.", MensajeTipoCronox.Alerta);
                        cmbDeduccion.Focus();
                        return;
                    }

                    if (txtGravadoD.Text == string.Empty && txtExentoD.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el importe de la deducción.", MensajeTipoCronox.Alerta);
                        txtGravadoD.Focus();
                        return;
                    }

                    int nuEncontrados = 0;
                    for (int i = 0; i < dgvDeducciones.Rows.Count; i++)
                    {
                        if (dgvDeducciones.Rows[i].Cells["NombreD"].Value.ToString() == cmbDeduccion.Text && dgvDeducciones.Rows[i].Cells["ClaveInternaD"].Value.ToString() != "004")
                        {
                            nuEncontrados += 1;
                            break;
                        }
                    }
                    if (nuEncontrados > 0)
                    {
                        Funcion.MensajeCronox("La deducción ya existe. Por favor verifique.", MensajeTipoCronox.Alerta);
                        cmbDeduccion.Focus();
                        return;
                    }

                    dgvDeducciones.Rows.Add(((ElementoDeduccion)cmbDeduccion.SelectedItem).DeduccionID, ((ElementoDeduccion)cmbDeduccion.SelectedItem).ClaveInterna,
                                             txtNombreEmpleado.Tag.ToString(), ((ElementoDeduccion)cmbDeduccion.SelectedItem).Nombre, txtGravadoD.Text != string.Empty ? double.Parse(txtGravadoD.Text).ToString("C2") : "0.00", txtExentoD.Text != string.Empty ? double.Parse(txtExentoD.Text).ToString("C2") : "0.00", "X");
                    txtGravadoD.Text = "0";
                    txtExentoD.Text = "0";
                    cmbDeduccion.SelectedIndex = -1;
                    cmbDeduccion.Focus();
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, seleccione un empleado.", MensajeTipoCronox.Alerta);
                    btnBuscarEmpleado.Focus();
                    return;
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a row to the overtime grid. Days, hours, type and at least one amount are all
        /// required. There is no duplicate check, so identical rows can be added. The first column
        /// is left empty, and days and hours are stored as the text typed, without parsing, so only
        /// the amounts are checked as numbers.
        /// </summary>
        private void btnAgregarH_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (txtNombreEmpleado.Text != string.Empty)
                {
                    if (txtDiasH.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el número de días.", MensajeTipoCronox.Alerta);
                        txtDiasH.Focus();
                        return;
                    }
                    if (txtHoras.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el total de horas.", MensajeTipoCronox.Alerta);
                        txtHoras.Focus();
                        return;
                    }
                    if (cmbTipoH.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese tipo de horas extra.", MensajeTipoCronox.Alerta);
                        cmbTipoH.Focus();
                        return;
                    }
                    if (txtGravadoH.Text == string.Empty && txtExentoH.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el importe de las horas.", MensajeTipoCronox.Alerta);
                        txtGravadoH.Focus();
                        return;
                    }

                    dgvHorasExtra.Rows.Add(string.Empty, txtNombreEmpleado.Tag.ToString(), txtDiasH.Text, cmbTipoH.Text, txtHoras.Text ,
                                            txtGravadoH.Text != string.Empty ? double.Parse(txtGravadoH.Text).ToString("C2") : "0.00", txtExentoH.Text != string.Empty ? double.Parse(txtExentoH.Text).ToString("C2") : "0.00", "X");
                    txtGravadoH.Text = "0";
                    txtExentoH.Text = "0";
                    // Days and hours are cleared to empty, so the required checks apply to them
                    // again on the next entry. The amounts are reset to "0".
                    txtDiasH.Text = string.Empty;
                    txtHoras.Text = string.Empty;
                    cmbTipoH.SelectedIndex = -1;
                    txtDiasH.Focus();
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, seleccione un empleado.", MensajeTipoCronox.Alerta);
                    btnBuscarEmpleado.Focus();
                    return;
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a row to the incapacity grid. It follows the overtime handler's steps, with no
        /// hours column and no duplicate check. Days and type are required, and at least one amount
        /// must be filled.
        /// </summary>
        private void btnAgregarI_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (txtNombreEmpleado.Text != string.Empty)
                {
                    if (txtDiasI.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el número de días.", MensajeTipoCronox.Alerta);
                        txtDiasI.Focus();
                        return;
                    }
                    if (cmbTipoIncapacidad.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese tipo de horas extra.", MensajeTipoCronox.Alerta);
                        cmbTipoIncapacidad.Focus();
                        return;
                    }

                    if (txtGravadoI.Text == string.Empty && txtExentoI.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el importe de las horas.", MensajeTipoCronox.Alerta);
                        txtGravadoI.Focus();
                        return;
                    }

                    dgvIncapacidades.Rows.Add(string.Empty, txtNombreEmpleado.Tag.ToString(), txtDiasI.Text, cmbTipoIncapacidad.Text,
                                            txtGravadoI.Text != string.Empty ? double.Parse(txtGravadoI.Text).ToString("C2") : "0.00", txtExentoI.Text != string.Empty ? double.Parse(txtExentoI.Text).ToString("C2") : "0.00", "X");
                    txtGravadoI.Text = "0";
                    txtExentoI.Text = "0";
                    txtDiasI.Text = string.Empty;
                    cmbTipoIncapacidad.SelectedIndex = -1;
                    txtDiasI.Focus();
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, seleccione un empleado.", MensajeTipoCronox.Alerta);
                    btnBuscarEmpleado.Focus();
                    return;
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Puts the form in new-record mode. TipoOperacion 1 makes TxtTexto_Validating demand
        /// non-empty fields, and Habilitar_Deshabilitar(false) is the counterpart of the true call
        /// made on cancel. The controls are then cleared, the second tab is shown, and txtDias is
        /// set to 15 whichever half-month is chosen below.
        /// </summary>
        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                TipoOperacion = 1;
                RegistroNuevo = 1;

                Habilitar_Deshabilitar(false);
                LimpiarControles();
                TabControlNominas.SelectedIndex = 1;
                txtDias.Focus();
                txtDias.Text = "15";
                var hoy = DateTime.Now;
                // In the first four days of a month the period is taken to be the second half of
                // the previous month. For example, on 3 March it runs from 16 February to 28
                // February (or the 29th), because the last day is the first of that month plus one
                // month minus one day.
                if (hoy.Day <= 4)
                {
                    // AddMonths(-1) also carries the year back. On 2 January the period therefore
                    // runs from 16 to 31 December of the previous year, because Year and Month
                    // both come from the shifted date.
                    var primerDiaDelMes = new DateTime(hoy.AddMonths(-1).Year, hoy.AddMonths(-1).Month, 1);
                    dtpInicio.Value = new DateTime(hoy.AddMonths(-1).Year, hoy.AddMonths(-1).Month, 16);
                    dtpFin.Value = primerDiaDelMes.AddMonths(1).AddDays(-1);
                }
                else if (hoy.Day >= 28)
                {
                    // From day 28 onward, the period is the second half of the current month. On
                    // 30 April it runs from 16 to 30 April, because the first of the month plus
                    // one month minus one day gives the month's real last day.
                    var primerDiaDelMes = new DateTime(hoy.Year, hoy.Month, 1);
                    dtpInicio.Value = new DateTime(hoy.Year, hoy.Month, 16);
                    dtpFin.Value = primerDiaDelMes.AddMonths(1).AddDays(-1);
                }
                else
                {
                    // Days 5 to 27 fall here, so the period is the first half of the current month
                    // even late in that range. On 20 May, for example, the period is 1 to 15 May.
                    dtpInicio.Value = new DateTime(hoy.Year, hoy.Month, 1);
                    dtpFin.Value = new DateTime(hoy.Year, hoy.Month, 15);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
