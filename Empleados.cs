/*
 * Drives an employee maintenance window. Toolbar handlers switch between browsing the grid on tab
 * 0 and editing one record on tab 1. Text-box handlers filter keystrokes, validate required fields
 * and reformat money amounts. The handlers share form state: TipoOperacion is 1 while a record is
 * edited and 0 otherwise, RegistroNuevo is 1 for a new record and 0 for an existing one,
 * altarapida makes a successful save reopen a blank record, and DatosValidos holds the verdict of
 * the last field validated. Saving runs TxtTexto_Validating on the name and the number, then
 * checks for duplicates, stores the values and refreshes the grid, and a Code 128 barcode can be
 * drawn from the employee number.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BarcodeLib;

namespace PribeZa
{
    public partial class Empleados : Form
    {
        /// <summary>
        /// Leaves edit mode without saving. It clears both state flags, hides the validation
        /// tooltip and calls Habilitar_Deshabilitar with true, the opposite of what Edit and New
        /// pass. It then reloads the grid so typed changes are dropped and returns to the list tab.
        /// </summary>
        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                TipoOperacion = 0;
                RegistroNuevo = 0;
                // Deactivating the tooltip removes any hint left by a failed validation during the
                // edit.
                ToolTipEmpleados.Active = false;

                Habilitar_Deshabilitar(true);
                RefrescarDatos();
                TabControlEmpleados.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Every handler in this form reports unexpected exceptions the same way, passing
                // the stack trace and message to MensajeCronox instead of letting them escape the
                // event.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // Restored in finally so the wait cursor is reset after an exception or an early
                // return as well.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts editing the selected employee. Exactly one selected row is required; zero or
        /// several selected rows produce the alert and change nothing.
        /// </summary>
        private void TsbEditar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (DgvListaEmpleados.SelectedRows.Count == 1)
                {
                    RegistroNuevo = 0;
                    // The key is copied into txtClave and the detail tab opened only when the user
                    // is still on the list tab; when the detail tab is already showing, its fields
                    // are left as they are.
                    if (TabControlEmpleados.SelectedIndex == 0)
                    {
                        txtClave.Text = DgvListaEmpleados.CurrentRow.Cells["Clave"].Value.ToString();
                        TabControlEmpleados.SelectedIndex = 1;
                        TabMetadatos.SelectedIndex = 0;
                    }
                    Habilitar_Deshabilitar(false);
                    // TipoOperacion 1 turns on the empty-field checks in TxtTexto_Validating and
                    // the reformatting in the Leave handlers; altarapida 0 keeps a later save from
                    // reopening a blank record.
                    TipoOperacion = 1;
                    altarapida = 0;
                    TxtNombre.Focus();
                }
                else
                {
                    Funcion.MensajeCronox("Debes seleccionar el nombre del empleado", MensajeTipoCronox.Alerta);
                    return;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected employee after two confirmations. The &amp;&amp; short-circuits, so
        /// the second warning appears only after the first is answered Yes, and any other answer
        /// leaves the record untouched.
        /// </summary>
        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    if (DgvListaEmpleados.SelectedRows.Count == 1)
                    {
                        if (
                            Funcion.MensajeCronox("¿Desea eliminar el empleado de la base de datos?",
                                MensajeTipoCronox.Pregunta) == DialogResult.Yes &&
                            Funcion.MensajeCronox("Ésta acción no puede ser deshecha, ¿Desea continuar?",
                                MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                        {
                            var empleadoControl = new EmpleadoControl();
                            // The grid's Clave cell is parsed as a short, so a value that is not a
                            // whole number or lies outside -32768..32767 throws here before Borrar
                            // is called.
                            var empleadoInfo = new EmpleadoInfo
                            {
                                ClaveEmpleado =
                                    short.Parse(DgvListaEmpleados.SelectedRows[0].Cells["Clave"].Value.ToString())
                            };

                            // The success message, grid reload and return to the list tab follow
                            // only if Borrar returns without throwing.
                            empleadoControl.Borrar(empleadoInfo);

                            Funcion.MensajeCronox("Se ha eliminado con éxito el empleado.",
                                MensajeTipoCronox.Información);
                            RefrescarDatos();
                            TabControlEmpleados.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        Funcion.MensajeCronox("Debes seleccionar el nombre del empleado", MensajeTipoCronox.Alerta);
                        return;
                    }
                }
                catch (SystemException)
                {
                    // Format and overflow errors from the parse, and any SystemException from
                    // Borrar, land here as one generic alert; only exceptions outside the
                    // SystemException family reach the outer handler.
                    Funcion.MensajeCronox("No es posible eliminar el empleado", MensajeTipoCronox.Alerta);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the record being edited. Each TxtTexto_Validating call overwrites DatosValidos, so
        /// the flag is tested right after the name check and again after the number check; testing
        /// only at the end would let the second check erase a failure from the first. Passing null
        /// as the event arguments works because the validator never reads them.
        /// </summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                TxtTexto_Validating(TxtNombre, null);

                if (!DatosValidos) return;

                TxtTexto_Validating(TxtNumeroEmpleado, null);

                if (!DatosValidos) return;

                // A true result means the name or number is already taken, and NumeroRepetido
                // tells which one, as the messages below show.
                if (!EmpleadoExistente())
                {
                    // A false result with DatosValidos still true gets the generic failure
                    // message; a false result that cleared DatosValidos gets no second message
                    // here.
                    if (AsignarValores())
                    {
                        var indice = 0;

                        Funcion.MensajeCronox("Se ha guardado con éxito el empleado.", MensajeTipoCronox.Información);

                        // For an existing record the grid position is read before RefrescarDatos
                        // reloads the rows, so the same row can be reselected afterwards; for a
                        // new record indice stays 0 and is not used.
                        if (RegistroNuevo == 0)
                        {
                            indice = DgvListaEmpleados.SelectedRows[0].Index;
                        }

                        RefrescarDatos();

                        if (RegistroNuevo == 1)
                        {
                            TipoOperacion = 0;
                            TabControlEmpleados.SelectedIndex = 0;
                        }
                        else
                        {
                            TipoOperacion = 0;
                            // Relies on the reload leaving at least indice + 1 rows; with fewer,
                            // the Rows indexer throws and the outer catch reports it.
                            DgvListaEmpleados.Rows[indice].Cells[1].Selected = true;
                            TabControlEmpleados.SelectedIndex = 0;
                            // Selecting tab 0 and then tab 1 forces a real change of tab, so the
                            // detail tab is entered again even if it was already showing and
                            // reacts to the reselected row.
                            TabControlEmpleados.SelectedIndex = 1;
                        }

                        // In quick-add mode a successful save opens another blank record through
                        // the quick-add handler; otherwise the method ends here.
                        if (altarapida != 1) return;
                        tsbAltaRapida_Click(null, null);
                    }
                    else if (DatosValidos)
                    {
                        Funcion.MensajeCronox(" No ha sido posible guardar el empleado.", MensajeTipoCronox.Alerta);
                    }
                }
                else if (DatosValidos)
                {
                    // Reached only when a duplicate was found and validation still holds; the
                    // number message takes precedence over the name message.
                    if (NumeroRepetido)
                    {
                        Funcion.MensajeCronox("Número de empleado existente, por favor ingrese otro.",
                            MensajeTipoCronox.Información);
                    }
                    else
                    {
                        Funcion.MensajeCronox("Nombre de empleado existente, por favor ingrese otro.",
                            MensajeTipoCronox.Información);
                    }
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a blank detail form for a new employee. Both state flags go to 1, the detail tab
        /// and its first inner tab are shown, and Habilitar_Deshabilitar(false) puts the controls
        /// into editing state.
        /// </summary>
        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                TipoOperacion = 1;
                RegistroNuevo = 1;

                altarapida = 0;

                TabControlEmpleados.SelectedIndex = 1;
                TabMetadatos.SelectedIndex = 0;

                Habilitar_Deshabilitar(false);
                TxtNombre.Focus();

                // NuevoNumero supplies the proposed employee number, which the user may still
                // change before saving.
                TxtNumeroEmpleado.Text = NuevoNumero.ToString();
                // A new record starts with 1900-01-01 as FechaActualizar and 1 as
                // ClaveHorarioAnterior; these are set here, not read from any control.
                FechaActualizar = new DateTime(1900, 1, 1);
                ClaveHorarioAnterior = 1;

                cboPaises.Text = @"México";

                // The count check avoids an ArgumentOutOfRangeException when the perception list
                // is empty; otherwise the first item becomes the default.
                if (cmbPercepcion.Items.Count > 0)
                {
                    cmbPercepcion.SelectedIndex = 0;
                }

                chkPagarPrima.Checked = false;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the Filtros dialog modally for the employee report, so this window waits until the
        /// dialog closes. Only SystemException-derived errors are caught here.
        /// </summary>
        private void TsbReporte_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var filtro = new Filtros("Empleados", false);

                filtro.ShowDialog(this);
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // A visible TsbGuardar is taken as the sign that a record is being edited. Only
                // then is the user warned about losing changes, and any answer other than Yes
                // keeps the form open.
                if (TsbGuardar.Visible)
                {
                    if (Funcion.MensajeCronox("Los cambios se perderán, ¿está seguro de salir?",
                        MensajeTipoCronox.Pregunta) != DialogResult.Yes) return;
                    Dispose();
                    Close();
                }
                else
                {
                    Dispose();
                    Close();
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared key filter chosen by the sender's Name. Setting e.Handled to true discards the
        /// keystroke, so a true result from ValidarCaracter means the character is rejected. Enter
        /// is turned into a Tab press afterwards, which moves focus on whatever the filter decided.
        /// </summary>
        private void TxtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Before any filtering, currency formatting in TxtSueldo is turned back into a
                // plain number, so text such as 1,500.00 becomes 1500; text that cannot be read as
                // currency throws and is reported by the catch.
                if (!TxtSueldo.Text.Equals(string.Empty))
                {
                    TxtSueldo.Text = double.Parse(TxtSueldo.Text, System.Globalization.NumberStyles.Currency).ToString();
                }

                var txt = (TextBox) sender;

                // TxtNombre accepts letters only, TxtMovil digits plus '*', and any other sender
                // digits only.
                switch (txt.Name)
                {
                    case "TxtSueldo":

                        var txtSueldo = txt.Text;

                        // A second decimal point is refused outright; ValidarCaracter then allows
                        // digits plus the point.
                        if (txtSueldo.Contains("."))
                        {
                            if (e.KeyChar.Equals('.'))
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, ".");
                        break;
                    case "TxtNombre":
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Letras, "");
                        break;
                    case "TxtMovil":
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "*");
                        break;
                    default:
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "");
                        break;
                }

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Decimal key filter for the salary box, delegating to ValidarDecimales with the text as
        /// it stands before this key is added. A sender with another name gets no filtering but
        /// still has Enter turned into Tab.
        /// </summary>
        private void TxtSueldo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var txt = (TextBox) sender;

                if (txt.Name.Equals("TxtSueldo"))
                {
                    e.Handled = Funcion.ValidarDecimales(TxtSueldo.Text, e);
                }

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// On entry the currency display is turned back into a plain number so the user edits
        /// digits, not symbols. The background shows the editable colour only while TsbGuardar is
        /// visible.
        /// </summary>
        private void TxtSueldo_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!TxtSueldo.Text.Equals(string.Empty))
                {
                    TxtSueldo.Text = double.Parse(TxtSueldo.Text, System.Globalization.NumberStyles.Currency).ToString();
                }

                TxtSueldo.BackColor = TsbGuardar.Visible
                    ? Properties.Settings.Default.ColorEditable
                    : Properties.Settings.Default.ColorNoEditable;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void TxtSueldo_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Outside edit mode the text is left untouched; only the background colour below
                // is reset.
                if (TipoOperacion != 0)
                {
                    if (TxtSueldo.Text != string.Empty)
                    {
                        double sueldo = 0;
                        // Text that does not parse leaves sueldo at 0. Writing it back with
                        // ToString gives the switch below a plain number to parse.
                        double.TryParse(TxtSueldo.Text, out sueldo);
                        TxtSueldo.Text = sueldo.ToString();
                        // Tag first holds the double itself. A period index outside 0 to 5, such
                        // as -1 with nothing selected, leaves it that way, while each case below
                        // replaces it with a string.
                        TxtSueldo.Tag = sueldo;
                        // Tag receives the amount divided by the factor for the chosen period, the
                        // inverse of the multiplication in DdlPeriodoSueldo_SelectedIndexChanged.
                        // Example: 560 with index 2 gives 560 / 8 / 7 = 10, and with index 1 it
                        // gives 560 / 8 = 70.
                        switch (DdlPeriodoSueldo.SelectedIndex)
                        {
                            case 0:
                                TxtSueldo.Tag = double.Parse(TxtSueldo.Text).ToString();
                                break;
                            case 1:
                                TxtSueldo.Tag = (double.Parse(TxtSueldo.Text)/8).ToString();
                                break;
                            case 2:
                                TxtSueldo.Tag = (double.Parse(TxtSueldo.Text)/8/7).ToString();
                                break;
                            case 3:
                                TxtSueldo.Tag = (double.Parse(TxtSueldo.Text)/8/14).ToString();
                                break;
                            case 4:
                                TxtSueldo.Tag = (double.Parse(TxtSueldo.Text)/8/15).ToString();
                                break;
                            case 5:
                                TxtSueldo.Tag = (double.Parse(TxtSueldo.Text)/8/30.4).ToString();
                                break;
                        }
                        // Formatted as two-decimal currency in the current culture, which is what
                        // the Enter handler parses back with NumberStyles.Currency.
                        TxtSueldo.Text = sueldo.ToString(@"C2");
                    }
                }

                TxtSueldo.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the empty case has an effect. An empty box sets Tag to "0", so a later period
        /// change shows zero instead of an older amount. Texts written by the period change are
        /// non-empty and leave Tag alone.
        /// </summary>
        private void TxtSueldo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TxtSueldo.Text != string.Empty)
                {
                    double sueldo = 0;
                    double.TryParse(TxtSueldo.Text, out sueldo);
                }
                else
                {
                    TxtSueldo.Tag = "0";
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates one detail control by its Name. The first switch only chooses the hint text; a
        /// name not listed leaves the hint empty but is still checked for emptiness.
        /// </summary>
        private void TxtTexto_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The tooltip is reset through ReiniciarToolTip before any check, so each call
                // starts from a fresh tooltip.
                Funcion.ReiniciarToolTip(ref ToolTipEmpleados);
                var mensaje = "";

                var control = (Control) sender;

                switch (control.Name)
                {
                    case "TxtNombre":
                        mensaje = "Por favor ingrese el nombre del empleado";
                        break;
                    case "TxtDireccion":
                        mensaje = "Por favor ingrese la dirección del empleado";
                        break;
                    case "TxtCiudad":
                        mensaje = "Por favor ingrese la ciudad del empleado";
                        break;
                    case "TxtTelefono":
                        mensaje = "Por favor ingrese el teléfono del empleado";
                        break;
                    case "TxtDepartamento":
                        mensaje = "Por favor ingrese el departamento al que pertenece el empleado";
                        break;
                    case "TxtPuesto":
                        mensaje = "Por favor ingrese el puesto actual del empleado";
                        break;
                    case "TxtHorario":
                        mensaje = "Por favor seleccione un horario";
                        break;
                    case "TxtRetardosFalta":
                        mensaje = "Por favor ingrese el número de retardos";
                        break;
                    case "TxtCodigoPostal":
                        mensaje = "Por favor ingrese el código postal";
                        break;
                    case "TxtNumeroEmpleado":
                        mensaje = "Por favor ingrese el número del empleado";
                        break;
                    case "TxtSueldo":
                        mensaje = "Por favor ingrese el sueldo del empleado";
                        break;
                    case "TxtPorcentajeSueldo":
                        mensaje = "Por favor ingrese el porcentaje del sueldo del empleado";
                        break;
                    case "TxtPorcentajeBonificacion":
                        mensaje = "Por favor ingrese el porcentaje de bonificación para el empleado";
                        break;
                    case "txtRFC":
                        mensaje = "Por favor ingrese el R.F.C. del empleado";
                        break;
                    case "txtCurp":
                        mensaje = "Por favor ingrese el C.U.R.P. del empleado";
                        break;
                    case "cmbRegimenFiscal":
                        mensaje = "Por favor ingrese el régimen fiscal del empleado";
                        break;
                    case "txtFormaPagoCFDi":
                        mensaje = "Por favor ingrese la forma de pago para el empleado";
                        break;
                    case "txtClabe":
                        mensaje = "Por favor ingrese la clabe a 18 dígitos";
                        break;
                    case "txtSueldoBase":
                        mensaje = "Por favor ingrese el sueldo base del empleado.";
                        break;
                    case "txtSueldoDiario":
                        mensaje = "Por favor ingrese la sueldo diario del empleado.";
                        break;
                    case "txtConciderarTiempoExtra":
                        mensaje = "Por favor ingrese los minutos para empezar a contar el tiempo extra.";
                        break;
                }
                // Empty fields count as errors only while TipoOperacion is 1. The page holding the
                // control is found by climbing control, TableLayoutPanel, GroupBox, TabPage. A
                // control placed in any other container makes a cast throw, which the catch
                // reports.
                if (control.Text == string.Empty && TipoOperacion == 1)
                {
                    var tabla = (TableLayoutPanel) control.Parent;
                    var grupo = (GroupBox) tabla.Parent;
                    TabMetadatos.SelectedTab = (TabPage) grupo.Parent;

                    // TxtHorario gets the tooltip but not the focus.
                    if (!control.Name.Equals("TxtHorario"))
                    {
                        control.Focus();
                    }
                    ToolTipEmpleados.Active = true;
                    ToolTipEmpleados.Show("", control, control.Width, control.Height/2);
                    ToolTipEmpleados.Show(mensaje, control, control.Width, control.Height/2);
                    // DatosValidos is one shared flag, so this result replaces whatever the
                    // previous call left.
                    DatosValidos = false;
                }
                else
                {
                    // Runs for non-empty text, and also for empty text outside edit mode. txtClabe
                    // fails with 17 or fewer characters and returns at once, so an empty txtClabe
                    // fails even when not editing. Any other name is marked valid by this switch's
                    // default.
                    switch (control.Name)
                    {
                        case "txtClabe":
                            switch (control.Text.Length <= 17)
                            {
                                case true:
                                    mensaje = "Por favor ingrese la clabe a 18 dígitos";
                                    ToolTipEmpleados.Active = true;
                                    ToolTipEmpleados.Show("", control, control.Width, control.Height/2);
                                    ToolTipEmpleados.Show(mensaje, control, control.Width, control.Height/2);
                                    DatosValidos = false;
                                    control.Focus();
                                    return;
                            }
                            break;
                        default:
                            ToolTipEmpleados.Active = false;
                            DatosValidos = true;
                            break;
                    }
                    // txtRFC passes only with 12 or 13 characters: ABCD123456XY (12) passes,
                    // ABC123 (6) fails. Every other name, including a txtClabe of 18 or more
                    // characters that fell through the first switch, is set valid here.
                    switch (control.Name)
                    {
                        case "txtRFC":
                            if (control.Text.Length < 12 || control.Text.Length > 13)
                            {
                                mensaje = "La longitud del RFC no es válida. Por favor, verifique.";
                                ToolTipEmpleados.Active = true;
                                ToolTipEmpleados.Show("", control, control.Width, control.Height/2);
                                ToolTipEmpleados.Show(mensaje, control, control.Width, control.Height/2);
                                DatosValidos = false;
                                control.Focus();
                            }
                            break;
                        default:
                            ToolTipEmpleados.Active = false;
                            DatosValidos = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Redisplays the salary for the newly chosen period by multiplying the stored Tag figure
        /// by that period's factor. Example: Tag 10 with index 2 shows 10 × 8 × 7 = 560, and with
        /// index 5 shows 10 × 8 × 30.4 = 2432, each as two-decimal currency. Writing Text fires
        /// TxtSueldo_TextChanged, which keeps Tag for non-empty text, so the stored figure survives
        /// repeated switching.
        /// </summary>
        private void DdlPeriodoSueldo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A null Tag means no figure has been stored, and the display is left as it is.
                if (TxtSueldo.Tag != null)
                {
                    switch (DdlPeriodoSueldo.SelectedIndex)
                    {
                        case 0:
                            // Index 0 shows Tag unchanged; Tag holds a plain number, so no
                            // currency style is needed to parse it.
                            TxtSueldo.Text = double.Parse(TxtSueldo.Tag.ToString()).ToString(@"C2");
                            break;
                        case 1:

                            TxtSueldo.Text =
                                (double.Parse(TxtSueldo.Tag.ToString(), System.Globalization.NumberStyles.Currency)*8)
                                    .ToString(@"C2");
                            break;
                        case 2:
                            TxtSueldo.Text =
                                (double.Parse(TxtSueldo.Tag.ToString(), System.Globalization.NumberStyles.Currency)*8*7)
                                    .ToString(@"C2");
                            break;
                        case 3:
                            TxtSueldo.Text =
                                (double.Parse(TxtSueldo.Tag.ToString(), System.Globalization.NumberStyles.Currency)*8*
                                 14).ToString(@"C2");
                            break;
                        case 4:
                            TxtSueldo.Text =
                                (double.Parse(TxtSueldo.Tag.ToString(), System.Globalization.NumberStyles.Currency)*8*
                                 15).ToString(@"C2");
                            break;
                        case 5:
                            TxtSueldo.Text =
                                (double.Parse(TxtSueldo.Tag.ToString(), System.Globalization.NumberStyles.Currency)*8*
                                 30.4).ToString(@"C2");
                            break;
                    }
                }
            }
            catch (SystemException sEx)
            {
                Funcion.MensajeCronox(sEx.StackTrace, sEx.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Accepts digits only; unlike the other filters it does not turn Enter into Tab.
        /// </summary>
        private void TxtPorcentajeSueldo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "");
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Same set-up as TsbNuevo_Click, but altarapida is set to 1 so each successful save opens
        /// the next blank record. The country box and the bonus check box are not reset here,
        /// unlike in TsbNuevo_Click.
        /// </summary>
        private void tsbAltaRapida_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                TipoOperacion = 1;
                RegistroNuevo = 1;

                TabControlEmpleados.SelectedIndex = 1;
                TabMetadatos.SelectedIndex = 0;
                Habilitar_Deshabilitar(false);
                TxtNombre.Focus();

                TxtNumeroEmpleado.Text = NuevoNumero.ToString();

                altarapida = 1;
                FechaActualizar = new DateTime(1900, 1, 1);
                ClaveHorarioAnterior = 1;

                // The first perception is preselected only when the NominaElectronica setting is
                // 1.
                if (Properties.Settings.Default.NominaElectronica == 1)
                {
                    cmbPercepcion.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Decimal key filter for the attendance amount; Enter moves on with a Tab.
        /// </summary>
        private void TxtMontoAsistencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = Funcion.ValidarDecimales(TxtMontoAsistencia.Text, e);

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// As with the salary box, only an empty box has an effect, setting Tag to "0".
        /// </summary>
        private void TxtMontoAsistencia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (TxtMontoAsistencia.Text != string.Empty)
                {
                    double montoAdicionalAsistencia = 0;
                    double.TryParse(TxtMontoAsistencia.Text, out montoAdicionalAsistencia);
                }
                else
                {
                    TxtMontoAsistencia.Tag = "0";
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Decimal key filter for the early-arrival amount; Enter moves on with a Tab.
        /// </summary>
        private void TxtMontoTemprano_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = Funcion.ValidarDecimales(TxtMontoTemprano.Text, e);

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Only an empty box has an effect, setting Tag to "0".
        /// </summary>
        private void TxtMontoTemprano_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (TxtMontoTemprano.Text != string.Empty)
                {
                    double montoAdicionalTemprano = 0;
                    double.TryParse(TxtMontoTemprano.Text, out montoAdicionalTemprano);
                }
                else
                {
                    TxtMontoTemprano.Tag = "0";
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies the decimal filter only when the sender is txtSueldoBase; another sender gets no
        /// filtering but still has Enter turned into Tab.
        /// </summary>
        private void txtSueldoBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var txt = (TextBox) sender;

                if (txt.Name.Equals("txtSueldoBase"))
                {
                    e.Handled = Funcion.ValidarDecimales(txtSueldoBase.Text, e);
                }

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Strips the currency format for editing and sets the edit colour, as TxtSueldo_Enter
        /// does.
        /// </summary>
        private void txtSueldoBase_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!txtSueldoBase.Text.Equals(string.Empty))
                {
                    txtSueldoBase.Text = double.Parse(txtSueldoBase.Text, System.Globalization.NumberStyles.Currency).ToString();
                }

                txtSueldoBase.BackColor = TsbGuardar.Visible
                    ? Properties.Settings.Default.ColorEditable
                    : Properties.Settings.Default.ColorNoEditable;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In edit mode the base salary always ends as currency text: unparseable text becomes 0,
        /// and an empty box is filled with zero formatted as currency. Unlike TxtSueldo_Leave, no
        /// Tag figure is computed.
        /// </summary>
        private void txtSueldoBase_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (TipoOperacion != 0)
                {
                    if (txtSueldoBase.Text != string.Empty)
                    {
                        double sueldo = 0;
                        double.TryParse(txtSueldoBase.Text, out sueldo);
                        txtSueldoBase.Text = sueldo.ToString(@"C2");
                    }
                    else
                    {
                        txtSueldoBase.Text = double.Parse("0").ToString(@"C2");
                    }
                }

                txtSueldoBase.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the empty case changes anything, setting Tag to "0".
        /// </summary>
        private void txtSueldoBase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSueldoBase.Text != string.Empty)
                {
                    double sueldo = 0;
                    double.TryParse(txtSueldoBase.Text, out sueldo);
                }
                else
                {
                    txtSueldoBase.Tag = "0";
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Decimal filter for the daily salary, applied only when the sender is txtSueldoDiario;
        /// Enter is turned into Tab either way.
        /// </summary>
        private void txtSueldoDiario_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var txt = (TextBox) sender;

                if (txt.Name.Equals("txtSueldoDiario"))
                {
                    e.Handled = Funcion.ValidarDecimales(txtSueldoDiario.Text, e);
                }

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Strips the currency format for editing and sets the edit colour only while TsbGuardar is
        /// visible.
        /// </summary>
        private void txtSueldoDiario_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!txtSueldoDiario.Text.Equals(string.Empty))
                {
                    txtSueldoDiario.Text = double.Parse(txtSueldoDiario.Text, System.Globalization.NumberStyles.Currency).ToString();
                }

                txtSueldoDiario.BackColor = TsbGuardar.Visible
                    ? Properties.Settings.Default.ColorEditable
                    : Properties.Settings.Default.ColorNoEditable;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In edit mode an empty or unparseable daily salary becomes zero formatted as currency.
        /// </summary>
        private void txtSueldoDiario_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (TipoOperacion != 0)
                {
                    if (txtSueldoDiario.Text != string.Empty)
                    {
                        double sueldo = 0;
                        double.TryParse(txtSueldoDiario.Text, out sueldo);
                        txtSueldoDiario.Text = sueldo.ToString(@"C2");
                    }
                    else
                    {
                        txtSueldoDiario.Text = double.Parse("0").ToString(@"C2");
                    }
                }

                txtSueldoDiario.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only an empty box has an effect, setting Tag to "0".
        /// </summary>
        private void txtSueldoDiario_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSueldoDiario.Text != string.Empty)
                {
                    double sueldo = 0;
                    double.TryParse(txtSueldoDiario.Text, out sueldo);
                }
                else
                {
                    txtSueldoDiario.Tag = "0";
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Upper-cases the typed character before validating it, so typed letters arrive as
        /// capitals; characters without an upper-case form pass unchanged. The RFC character class
        /// plus '&amp;' is then allowed.
        /// </summary>
        private void txtRFC_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var mayuscula = e.KeyChar.ToString();
                mayuscula = mayuscula.ToUpper();
                e.KeyChar = mayuscula[0];
                e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.RFC, "&");

                if (e.KeyChar == '\r')
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Draws a Code 128 barcode of the employee number into the picture box, sized to the box
        /// and without a text label.
        /// </summary>
        private void btnGenerarCodigo_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (TxtNumeroEmpleado.Text != string.Empty)
                {
                    var codigoBarras = new Barcode
                    {
                        IncludeLabel = false,
                        Width = pbxCodigoBarras.Width,
                        Height = pbxCodigoBarras.Height
                    };
                    // The number is left-padded with zeros to at least four characters, so 7 is
                    // encoded as 0007 and 12345 stays 12345.
                    pbxCodigoBarras.Image = codigoBarras.Encode(TYPE.CODE128, TxtNumeroEmpleado.Text.PadLeft(4, '0'),
                        Color.Black, Color.White);
                    // The save-image button is enabled only after a barcode has been drawn.
                    btnGuardarImagen.Enabled = true;
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, ingrese un número de empleado.", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
