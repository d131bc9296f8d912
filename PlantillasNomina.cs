/*
 * Form handlers for building a payroll template: they pick employees, attach perception and
 * deduction amounts, and keep the amount grids in a consistent numeric format. Employees come from
 * the Busquedas search dialog, whose selection is read back from the form's Tag and written row by
 * row into dgvEmpleados by CargarBusqueda and CargarEmpleadoGrid. Each grid row is mirrored by an
 * EmpleadosPlantillaInfo in ListaEmpleados, and both are removed together. EmpleadoSeleccionado
 * holds the employee whose details are on screen, and it is always passed to AsignarDatosEmpleado
 * before a switch or a bulk change and to CargarDatosEmpleado after. The perception and deduction
 * grids follow one cycle: CellBeginEdit turns currency text into a plain number, CellValidating
 * rejects bad amounts, and CellEndEdit shows the value as currency again while toggling the save
 * and cancel toolbar buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PribeZa
{
    public partial class PlantillasNomina : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds the deduction chosen in cmbDeducciones, with the gravado and exento amounts from
        /// the text boxes, to every employee in ListaEmpleados that lacks a deduction with the same
        /// DeduccionID. Employees that already hold it keep their existing entry and amounts
        /// untouched. For example, with three employees where only the second already has the
        /// deduction, the first and third each receive a new EmpleadoDeduccionInfo.
        /// </summary>
        private void btnAgregarDeduccion_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // With no employees there is nothing to attach the deduction to, so the else
                // branch warns and returns without touching the inputs.
                if (ListaEmpleados.Count > 0)
                {
                    // At least one of the two amounts must be typed; the empty one is stored as 0
                    // further down.
                    if (this.cmbDeducciones.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, seleccione la percepción.", MensajeTipoCronox.Alerta);
                        this.cmbDeducciones.Focus();
                        return;
                    }
                    else if (this.txtDeduccionGravado.Text == string.Empty && this.txtDeduccionExento.Text == string.Empty)
                    {
                        Funcion.MensajeCronox("Por favor, ingrese el importe de la percepción.", MensajeTipoCronox.Alerta);
                        this.txtDeduccionGravado.Focus();
                        return;
                    }

                    // The shown employee's grid edits are kept before the deduction is added to everyone, and shown again after.
                    AsignarDatosEmpleado(EmpleadoSeleccionado);
                    // No permitir agregar el registro si la deduccion ya existe
                    bool Agregar = false;
                    foreach (EmpleadosPlantillaInfo Empleado in ListaEmpleados)
                    {
                        // The flag is reset for each employee so one employee's match does not
                        // carry over to the next. It ends true only when this employee already
                        // holds the deduction, which is what skips the add.
                        Agregar = false;
                        foreach (EmpleadoDeduccionInfo Deduccion in Empleado.Deducciones)
                        {
                            // Duplicates are found by DeduccionID alone; the amounts of the
                            // existing entry are not compared.
                            if (Deduccion.ClaveDeduccion == ((ElementoDeduccion)this.cmbDeducciones.SelectedItem).DeduccionID)
                            {
                                Agregar = true;
                                break;
                            }
                        }
                        if (!Agregar)
                        {
                            EmpleadoDeduccionInfo NuevaDeduccion = new EmpleadoDeduccionInfo();
                            // The new entry is tied to its owner by copying the employee's
                            // ClaveEmpleado into ClaveEmpleadosPlantilla.
                            NuevaDeduccion.ClaveEmpleadosPlantilla = Empleado.ClaveEmpleado;
                            NuevaDeduccion.ClaveDeduccion = ((ElementoDeduccion)this.cmbDeducciones.SelectedItem).DeduccionID;
                            NuevaDeduccion.Concepto = ((ElementoDeduccion)this.cmbDeducciones.SelectedItem).Nombre;
                            NuevaDeduccion.ClaveInterna = ((ElementoDeduccion)this.cmbDeducciones.SelectedItem).ClaveInterna;
                            // Amounts are parsed with NumberStyles.Currency under the current
                            // culture, so "$1,250.50" is read as 1250.5 in a dollar culture. Text
                            // that does not parse throws at the first employee needing the
                            // deduction, which happens before any Add, so no employee receives it
                            // and the catch below reports the error.
                            NuevaDeduccion.Exento = this.txtDeduccionExento.Text != string.Empty ? double.Parse(this.txtDeduccionExento.Text, System.Globalization.NumberStyles.Currency) : 0;
                            NuevaDeduccion.Gravado = this.txtDeduccionGravado.Text != string.Empty ? double.Parse(txtDeduccionGravado.Text, System.Globalization.NumberStyles.Currency) : 0;
                            Empleado.Deducciones.Add(NuevaDeduccion);
                        }
                    }
                    // The inputs are reset for the next entry, and the shown employee is reloaded
                    // so their grid includes the deduction just added.
                    this.txtDeduccionGravado.Text = "0";
                    this.txtDeduccionExento.Text = "0";
                    this.cmbDeducciones.SelectedIndex = -1;
                    this.cmbDeducciones.Focus();
                    CargarDatosEmpleado(EmpleadoSeleccionado);
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, agregue al menos un empleado.", MensajeTipoCronox.Alerta);
                    return;
                }
            }
            catch (System.SystemException ex)
            {
                // Any SystemException, including parse and cast failures above, is shown with its
                // stack trace as an unexpected message.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //VALIDA LAS CELDAS DE LOS EMPLEADOS
        private void dgvEmpleados_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // Validates dgvEmpleados cells by column index rather than name. A non-empty value in
            // column 2 must be a non-negative integer no greater than 999, and one in column 5 a
            // non-negative currency amount no greater than 9999999999.99999. Empty values are
            // checked only in columns 1 and 4.
            double Precio = 0;
            int Cantidad = 0;

            // The row's error mark is cleared first so that a value which now passes no longer
            // shows the previous failure.
            dgvEmpleados.Rows[e.RowIndex].ErrorText = string.Empty;

            if (e.FormattedValue.ToString() != string.Empty)
            {

                switch (e.ColumnIndex)
                {
                    case 2://Codigo
                        // "-3" and "12a" both fail here, and they get the row error text as well
                        // as the message; "1000" passes here but fails the 999 limit below.
                        if (!int.TryParse(e.FormattedValue.ToString().Trim(), out Cantidad) || Cantidad < 0)
                        {
                            e.Cancel = true;
                            dgvEmpleados.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un código numérico.";
                            Funcion.MensajeCronox("Por favor, ingrese un código numérico.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        // The TryParse above already succeeded on the same text, so this parse
                        // cannot throw.
                        int CSM = Int32.Parse(e.FormattedValue.ToString().Trim());
                        if (CSM > 999)
                        {
                            // This rejection cancels the edit but sets no row ErrorText, so only
                            // the message box signals it.
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el código con un valor menor o igual a 999", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;

                    case 5://valor
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                        {
                            e.Cancel = true;
                            dgvEmpleados.Rows[e.RowIndex].ErrorText = "Por favor, Ingrese un precio correcto";
                            Funcion.MensajeCronox("Por favor, ingrese el precio del servicio mediante un número.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        // Same text, style and culture as the TryParse above, so this parse cannot
                        // throw.
                        double PF = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        if (PF > 9999999999.99999)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el precio del servicio con un valor menor o igual a 9999999.99", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                }
            }
            else
            {

                // An empty column 1 with no stored value is refused except on the grid's last row,
                // so a blank trailing row can be left behind.
                if (dgvEmpleados.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null && e.ColumnIndex == 1)
                {
                    if (e.RowIndex != dgvEmpleados.Rows.Count - 1)
                    {
                        e.Cancel = true;
                        Funcion.MensajeCronox("Por favor, ingrese la clave del servicio a buscar.", MensajeTipoCronox.Alerta);
                        return;
                    }
                }
                else
                {
                    // Clearing column 4 is refused only on rows whose ClaveEmpleado cell holds a
                    // value. Save and cancel are disabled too, and they stay off until a later
                    // CellBeginEdit or CellEndEdit turns them back on.
                    if (e.FormattedValue.ToString() == "" && e.ColumnIndex == 4 && dgvEmpleados.Rows[e.RowIndex].Cells["ClaveEmpleado"].Value != null)
                    {
                        this.TsbGuardar.Enabled = false;
                        this.TsbCancelar.Enabled = false;
                        e.Cancel = true;
                        Funcion.MensajeCronox("Por favor, ingrese el Precio del servicio.", MensajeTipoCronox.Alerta);
                        return;
                    }
                }
            }
        }


        //SE DISPARA CUANDO SE INICIA LA EDICION DE UNA CELDA DEL DGVEMPLEADOS
        private void dgvEmpleados_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Starting any edit enables save and cancel. A positive Precio is also rewritten
                // from currency text to a plain number for editing; for example "$12.50000"
                // becomes "12.5". Zero or negative values are left as they are, and text that does
                // not parse as currency throws and is reported by the catch.
                Cursor.Current = Cursors.WaitCursor;

                this.TsbGuardar.Enabled = true;
                this.TsbCancelar.Enabled = true;

                if (dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value != null)
                {
                    if (dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString() != string.Empty)
                    {
                        if (double.Parse(dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString(), System.Globalization.NumberStyles.Currency) > 0)
                        {
                            dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value = double.Parse(dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString();
                        }

                    }
                }

            }
            catch (Exception uex2)
            {
                this.Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //EVENTO AL HACER CLIC EN UNA CELDA DE EMPLEADOS
        private void dgvEmpleados_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {

                // Three independent checks run against the current row in this order. Clicking
                // AgregarEmpleado on a row without an EmpleadoID opens the search. Clicking
                // BorrarEmpleado on a row with an EmpleadoID asks for confirmation and then
                // deletes. Any row that ends up with an EmpleadoID becomes the selected employee,
                // so a row just filled by the search is selected in the same click.
                if (dgvEmpleados.CurrentRow.Cells["AgregarEmpleado"].Selected && dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value == null)// ABRE LA VENTANA DE AYUDA
                {
                    this.btnBuscar_Click(sender, e);
                }

                if (dgvEmpleados.CurrentRow.Cells["BorrarEmpleado"].Selected)
                {
                    if (dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null)
                    {
                        if (dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString() != string.Empty)
                        {
                            // Deletion goes through btnBorrarEmpleado_Click, which removes both
                            // the grid row and the matching ListaEmpleados entry.
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.btnBorrarEmpleado_Click(sender, e);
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

                if (dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null && dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString() != string.Empty)
                {
                    // A value above 0 means an employee is already on screen; that employee's data
                    // is saved back before the selection changes.
                    if (EmpleadoSeleccionado > 0)
                    {
                        AsignarDatosEmpleado(EmpleadoSeleccionado);
                    }
                    // The EmpleadoID text is known to be non-empty here, but text that is not an
                    // integer still throws and is reported by the catch.
                    EmpleadoSeleccionado = int.Parse(dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString());

                    CargarDatosEmpleado(EmpleadoSeleccionado);
                }

            }
            catch (System.SystemException uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
        }


        /// <summary>
        /// Once an edit ends, Precio is reformatted as currency with five decimals; for example
        /// 12.5 becomes "$12.50000" in a dollar culture. An empty Precio is set to 0 in the same
        /// format. This TryParse uses the default number style, so text that already carries a
        /// currency symbol fails it and is left unchanged.
        /// </summary>
        private void dgvEmpleados_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                double Valor = 0;
                this.TsbGuardar.Enabled = true;
                this.TsbCancelar.Enabled = true;

                if (dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value != null)//Si el precio tiene datos
                {
                    if (dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString() != string.Empty)//Si el precio es diferente de vacio
                    {
                        if (double.TryParse(dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString(), out Valor))//si el precio es numerico
                        {
                            dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value = double.Parse(dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString()).ToString("C5");//lo convierte a moneda
                        }
                    }
                    else
                    {
                        dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value = Valor.ToString("C5");//Si el precio esta vacio, por defecto lo pone en 0 decimales y convierte la variable Vlor en String
                    }
                }

                // When Descuento has a value, Precio_Descuento = Precio × (1 − Descuento / 100).
                // For example, Precio "$200.00000" and Descuento "15" give 200 × 0.85 = 170, shown
                // as "$170.00000". Descuento is parsed without the currency style, so text such as
                // "15%" throws and is reported by the catch.
                if (dgvEmpleados.Rows[e.RowIndex].Cells["Descuento"].Value != null)
                {
                    if (dgvEmpleados.Rows[e.RowIndex].Cells["Descuento"].Value.ToString() != string.Empty)
                    {
                        var v1 = double.Parse(dgvEmpleados.Rows[e.RowIndex].Cells["Precio"].Value.ToString(), System.Globalization.NumberStyles.Currency);
                        var v2 = (1 - (double.Parse(dgvEmpleados.Rows[e.RowIndex].Cells["Descuento"].Value.ToString()) / 100));
                        dgvEmpleados.Rows[e.RowIndex].Cells["Precio_Descuento"].Value = (v1 * v2).ToString("C5");
                    }
                }

            }
            catch (Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //SE EJECUTA AL PRESIONAR EL BOTON DE BUSQUEDA DE EMPLEADOS
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The dialog gets this form as its owner, and its selection comes back through
                // this.Tag, which is read after ShowDialog returns.
                Busquedas formb = new Busquedas(this, "empleados", true, "Empleados");//Llama a la busqueda de empleados
                formb.ShowDialog();

                if (this.Tag != null)
                {
                    // Tag is cast to a grid selection, so anything else stored there throws
                    // InvalidCastException, which the catch reports.
                    System.Windows.Forms.DataGridViewSelectedRowCollection coleccion = (System.Windows.Forms.DataGridViewSelectedRowCollection)this.Tag;
                    this.CargarBusqueda(coleccion);
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                formb.Dispose();
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception uex1)
            {
                Funcion.MensajeCronox(uex1.StackTrace, uex1.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //ELIMINA EL ROW.
        private void btnBorrarEmpleado_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Removes the current row's employee from both ListaEmpleados and dgvEmpleados,
                // keeping the list and the grid in step.
                if (dgvEmpleados.Rows.Count > 0)
                {
                    int Renglon = dgvEmpleados.CurrentRow.Index;

                    if (Renglon >= 0 && dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null)
                    {
                        // A non-null but empty EmpleadoID makes Int32.Parse throw;
                        // dgvEmpleados_CellClick checks for this before calling, but other callers
                        // do not.
                        int Clave = Int32.Parse(dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString());
                        foreach (EmpleadosPlantillaInfo Empleado in this.ListaEmpleados)
                        {
                            if (Empleado.ClaveEmpleado == Clave)
                            {
                                // Leaving the foreach right after Remove is required, because
                                // changing a List during enumeration makes the next iteration
                                // throw InvalidOperationException. Only the first employee with
                                // this key is removed.
                                this.ListaEmpleados.Remove(Empleado);
                                break;
                            }
                        }

                        // The index was captured before the list change, so it still points at the
                        // clicked row.
                        dgvEmpleados.Rows.RemoveAt(Renglon);
                    }
                    else
                    {
                        Funcion.MensajeCronox("Debe seleccionar el registro que deseas eliminar", MensajeTipoCronox.Información);
                    }
                }
            }
            catch (System.Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //CARGA LOS DATOS ENCONTRADOS DE LAS BUSQUEDAS
        private void CargarBusqueda(System.Windows.Forms.DataGridViewSelectedRowCollection Coleccion)
        {
            // Has no try of its own, so a parse or load failure here reaches the catch in
            // btnBuscar_Click.
            for (int i = 0; i < Coleccion.Count; i++)
            {
                // The first selected employee is loaded into the current row and each further one
                // into the grid's last row. A new row is added only when the target row is the
                // grid's last row, so that a trailing row stays available.
                int renglon = i == 0 ? dgvEmpleados.CurrentRow.Index : dgvEmpleados.Rows.Count - 1;
                if (renglon == dgvEmpleados.Rows.Count - 1)
                {
                    dgvEmpleados.Rows.Add();
                }

                // The Clave cell is parsed as Int16, so a key above 32767 throws
                // OverflowException.
                this.CargarEmpleadoGrid(Int16.Parse(Coleccion[i].Cells["Clave"].Value.ToString()), renglon);
            }
        }


        //Carga el empleado desde el EmpleadoControl al df dgvEmpleados
        public bool CargarEmpleadoGrid(short claveEmpleado, int Renglon)
        {
            try
            {
                // Loads the employee with the given key and writes it into row Renglon, unless
                // some row already holds that employee. The key and Estado "Activo" are passed to
                // EmpleadoControl.Cargar as the query, and only the first result, r = 0, is used.
                // Returns true when the row was filled and false for a duplicate, an empty result
                // or an error.
                int r = 0;
                bool Agregar = false;
                EmpleadoInfo NuevoEmpleado = new EmpleadoInfo();
                NuevoEmpleado.ClaveEmpleado = claveEmpleado;
                NuevoEmpleado.Estado = "Activo";
                EmpleadoControl empleadoControl = new EmpleadoControl();
                List<EmpleadoInfo> empleado = empleadoControl.Cargar(NuevoEmpleado);


                if (empleado.Count > 0)//si se encontraron registros
                {
                    // Scans every row except the last. Agregar ends true only if at least one row
                    // is scanned and none of them holds this ClaveEmpleado. For example, if rows
                    // hold employees 5 and 7, loading 7 breaks out with false and loading 9 ends
                    // with true.
                    for (int i = 0; i <= dgvEmpleados.Rows.Count - 2; i++)//Recorremos el DGV Principal
                    {// Dentro del df principal intentamos que el usuario valide los registros para que no se dupliquen

                        if (dgvEmpleados.Rows[i].Cells["EmpleadoID"].Value != null)
                        {
                            if (dgvEmpleados.Rows[i].Cells["EmpleadoID"].Value.ToString() != string.Empty)
                            {
                                if (dgvEmpleados.Rows[i].Cells["EmpleadoID"].Value.ToString() == empleado[r].ClaveEmpleado.ToString())
                                {
                                    Agregar = false;
                                    break;
                                }

                                else
                                {
                                    Agregar = true;
                                }
                            }
                            else
                            {
                                Agregar = true;
                            }
                        }
                        else
                        {
                            Agregar = true;
                        }

                    }

                    //SI LA VALIDACIÓN RESULTÓ, SE COMIENZAN A GUARDAR LOS DATOS.
                    if (Agregar)
                    {
                        // Filling EmpleadoID also changes how the row reacts to clicks:
                        // dgvEmpleados_CellClick no longer opens the search from AgregarEmpleado,
                        // and the "X" in BorrarEmpleado now leads to deletion.
                        dgvEmpleados.Rows[Renglon].Cells["EmpleadoID"].Value = empleado[r].ClaveEmpleado.ToString();
                        dgvEmpleados.Rows[Renglon].Cells["NoEmpleado"].Value = empleado[r].NumeroEmpleado.ToString();
                        dgvEmpleados.Rows[Renglon].Cells["AgregarEmpleado"].Value = "";
                        dgvEmpleados.Rows[Renglon].Cells["NombreEmpleado"].Value = empleado[r].Nombre.ToString();
                        dgvEmpleados.Rows[Renglon].Cells["BorrarEmpleado"].Value = "X";

                        // The template entry starts with only the employee key and no perceptions
                        // or deductions; btnAgregarDeduccion_Click later adds to it.
                        EmpleadosPlantillaInfo nuevoEmpleado = new EmpleadosPlantillaInfo();
                        nuevoEmpleado.ClaveEmpleado = empleado[r].ClaveEmpleado;
                        this.ListaEmpleados.Add(nuevoEmpleado);

                        return true;
                    }
                    else
                    {
                        Funcion.MensajeCronox("El empleado que intenta ingresar ya existe. Por favor, verifique.", MensajeTipoCronox.Información);
                        // On a duplicate, the second-to-last row is removed only when it is the
                        // empty target row that CargarBusqueda appended for this employee.
                        if (Renglon == dgvEmpleados.Rows.Count - 2 && dgvEmpleados.Rows[Renglon].Cells["EmpleadoID"].Value == null)
                            dgvEmpleados.Rows.RemoveAt(dgvEmpleados.Rows.Count - 2);
                        return false;
                    }
                }
                else
                {
                    // An empty query result leaves the target row unfilled and returns false.
                    Funcion.MensajeCronox("No existe el servicio.", MensajeTipoCronox.Información);
                    return false;
                }
            }
            catch (System.SystemException uex2)
            {
                // Errors are reported and turned into a false result rather than passed to the
                // caller.
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }


        //SE EJECUTA AL CARGAR LA LISTA DE PLANTILLAS
        public void CargarBusqueda(int clave)
        {
            try
            {
                // Looks up the template in PlantillasCargadas by ClavePlantilla. If it is found,
                // its row is selected in DgvListaPlantillas and opened through that grid's
                // double-click handler. The handler gets null for both arguments, so any use of
                // sender or event data inside it would meet null.
                PlantillaInfo plantillaBuscada = this.PlantillasCargadas.Find(PlantillaB => PlantillaB.ClavePlantilla == clave);

                if (plantillaBuscada == null)
                {
                    //MAL SI NO SE ENCUENTRA EL REGISTRO
                    Funcion.MensajeCronox("No se puede cargar el Plantilla\n por que no se encuantra en la lista", MensajeTipoCronox.Alerta);
                    return;
                }
                for (int r = 0; r < DgvListaPlantillas.Rows.Count; r++)
                {
                    // Each row's Clave cell is parsed as an integer; an empty cell throws and is
                    // reported by the catch.
                    if (Int32.Parse(DgvListaPlantillas.Rows[r].Cells["Clave"].Value.ToString()) == plantillaBuscada.ClavePlantilla)
                    {
                        DgvListaPlantillas.Rows[r].Cells["Nombre"].Selected = true;
                        this.DgvListaPlantillas_MouseDoubleClick(null, null);
                        break;
                    }
                }

                // SelectedIndexChanged is raised only when the index actually changes, so passing
                // through tab 0 guarantees that moving to tab 1 takes effect even when tab 1 was
                // already selected.
                this.TabControlPlantillas.SelectedIndex = 0;
                this.TabControlPlantillas.SelectedIndex = 1;


            }
            catch (System.SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs after a success or a caught exception, but not after the not-found return,
            // which leaves the method from inside the try.
            this.Habilitar_Deshabilitar(true);
        }


        private void dgvPercepciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking BorrarP on a row with a non-empty ClaveP asks for confirmation and
                // removes only that grid row; nothing else is updated here.
                if (dgvPercepciones.CurrentRow.Cells["BorrarP"].Selected)
                {
                    if (dgvPercepciones.CurrentRow.Cells["ClaveP"].Value != null)
                    {
                        if (dgvPercepciones.CurrentRow.Cells["ClaveP"].Value.ToString() != string.Empty)
                        {
                            if (Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                            {
                                dgvPercepciones.Rows.RemoveAt(dgvPercepciones.CurrentRow.Index);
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
            catch (System.SystemException uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
        }


        //SE DISPARA CUANDO SE INICIA LA EDICION DE UNA CELDA DEL DGVPERCEPCIONES
        private void dgvPercepciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // For GravadoP and ExentoP, save and cancel are disabled until CellEndEdit turns
                // them back on. The currency text is turned back into a plain double for editing;
                // for example "$1,500.00" becomes 1500. Convert.ToString gives "" for a null cell,
                // so an empty cell fails TryParse without throwing.
                Cursor.Current = Cursors.WaitCursor;
                // A negative row index is skipped so that no Rows lookup is made with it.
                if (e.RowIndex >= 0)
                {
                    double Precio = 0;
                    switch (this.dgvPercepciones.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoP":

                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;

                            Precio = 0;
                            if (double.TryParse(Convert.ToString(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value).Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                            {
                                // The cell now holds a double rather than text, and CellEndEdit
                                // later reads it back through ToString.
                                dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;

                        case "ExentoP":

                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;

                            Precio = 0;
                            if (double.TryParse(Convert.ToString(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value).Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                            {
                                dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                    }
                }
            }
            catch (Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        private void dgvPercepciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Ending any edit enables save and cancel again, undoing the disable done when an
                // amount edit began or a validation failed.
                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (this.dgvPercepciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoP":
                        if (dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
                        {
                            // Once editing ends, the amount is shown with two decimals. For
                            // example, 1500 becomes "$1,500.00". The parse takes the Currency style,
                            // so an amount typed with its sign is read too.
                            dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                    case "ExentoP":
                        if (dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
                        {
                            // Same conversion as GravadoP: a non-null exento amount is shown with
                            // two currency decimals, and text that does not parse throws and is
                            // reported by the catch.
                            dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                }
            }
            catch (Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //VALIDA LAS CELDAS DE LAS PERCEPCIONES
        private void dgvPercepciones_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // A non-empty GravadoP or ExentoP must parse as a currency amount from 0 to
            // 9999999999.99999; other columns are not checked. For example, "abc" and "-5" are
            // refused with a row error, and "12,000,000,000" parses but exceeds the limit.
            double Precio = 0;
            dgvPercepciones.Rows[e.RowIndex].ErrorText = string.Empty;

            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (this.dgvPercepciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoP":
                    case "ExentoP":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                        {
                            e.Cancel = true;
                            dgvPercepciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        // Re-parses text that already passed TryParse with the same settings, so
                        // it cannot throw.
                        double PF = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        if (PF > 9999999999.99999)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                }



            }
            else
            {
                // An empty GravadoP or ExentoP is refused only when the cell already holds a
                // value, so a cell that was never filled can stay blank but a filled one cannot be
                // cleared. Save and cancel are disabled when this happens.
                if (e.FormattedValue.ToString() == "" && dgvPercepciones.Columns[e.ColumnIndex].Name == "GravadoP" && dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
                {

                    this.TsbGuardar.Enabled = false;
                    this.TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                    return;
                }
                else
                {
                    if (e.FormattedValue.ToString() == "" && dgvPercepciones.Columns[e.ColumnIndex].Name == "ExentoP" && dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
                    {

                        this.TsbGuardar.Enabled = false;
                        this.TsbCancelar.Enabled = false;
                        e.Cancel = true;
                        Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                        return;
                    }
                }
            }
        }


        private void dgvDeducciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same cycle as dgvPercepciones_CellBeginEdit, applied to GravadoD and ExentoD: save
            // and cancel are disabled, and the currency text is turned back into a plain double
            // for editing.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (e.RowIndex >= 0)
                {
                    double Precio = 0;
                    switch (this.dgvDeducciones.Columns[e.ColumnIndex].Name)
                    {
                        case "GravadoD":

                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;

                            Precio = 0;
                            if (double.TryParse(Convert.ToString(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value).Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                            {
                                // The cell now holds a double, which dgvDeducciones_CellEndEdit
                                // reads back through ToString.
                                dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;

                        case "ExentoD":

                            TsbGuardar.Enabled = false;
                            TsbCancelar.Enabled = false;

                            Precio = 0;
                            if (double.TryParse(Convert.ToString(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value).Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                            {
                                dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                            }
                            break;
                    }
                }
            }
            catch (Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgvDeducciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Save and cancel are enabled again, and GravadoD or ExentoD is shown with two
                // currency decimals; for example 80 becomes "$80.00".
                Cursor.Current = Cursors.WaitCursor;

                TsbGuardar.Enabled = true;
                TsbCancelar.Enabled = true;

                switch (this.dgvDeducciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoD":
                        if (dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
                        {
                            dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                    case "ExentoD":
                        if (dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
                        {
                            dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString(), System.Globalization.NumberStyles.Currency).ToString("C2");
                        }
                        break;
                }
            }
            catch (Exception uex2)
            {
                Funcion.MensajeCronox(uex2.StackTrace, uex2.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        //VALIDA LAS CELDAS DE LAS DEDUCCIONES
        private void dgvDeducciones_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // Same rules as the perception grid: a non-empty GravadoD or ExentoD must be a
            // currency amount from 0 to 9999999999.99999. A filled amount cannot be cleared, and
            // clearing it also disables save and cancel.
            double Precio = 0;
            dgvDeducciones.Rows[e.RowIndex].ErrorText = string.Empty;

            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (this.dgvDeducciones.Columns[e.ColumnIndex].Name)
                {
                    case "GravadoD":
                    case "ExentoD":
                        if (!double.TryParse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo, out Precio) || Precio < 0)
                        {
                            e.Cancel = true;
                            dgvDeducciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
                            Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
                            return;
                        }
                        // Cannot throw, because the TryParse above accepted the same text with the
                        // same settings.
                        double PF = double.Parse(e.FormattedValue.ToString().Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.NumberFormatInfo.CurrentInfo);
                        if (PF > 9999999999.99999)
                        {
                            e.Cancel = true;
                            Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
                            return;
                        }
                        break;
                }



            }
            else
            {
                // A cell that was never filled has a null Value, so leaving it empty passes; only
                // clearing a stored amount is refused.
                if (e.FormattedValue.ToString() == "" && dgvDeducciones.Columns[e.ColumnIndex].Name == "GravadoD" && dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
                {

                    this.TsbGuardar.Enabled = false;
                    this.TsbCancelar.Enabled = false;
                    e.Cancel = true;
                    Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                    return;
                }
                else
                {
                    if (e.FormattedValue.ToString() == "" && dgvDeducciones.Columns[e.ColumnIndex].Name == "ExentoD" && dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
                    {

                        this.TsbGuardar.Enabled = false;
                        this.TsbCancelar.Enabled = false;
                        e.Cancel = true;
                        Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
                        return;
                    }
                }
            }
        }
    }
}
