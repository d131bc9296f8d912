/*
 * Drives the payroll form's grids: the employee grid and three amount grids (perceptions,
 * deductions, overtime). On the employee grid, a click on an employee row writes back the
 * previously selected employee with AsignarDatosEmpleado and loads the new one with
 * CargarDatosEmpleado. EmpleadoSeleccionado and TotalDias carry that choice between events.
 * Employees are added through a search dialog, then CargarBusqueda and CargarEmpleadoGrid, which
 * rejects duplicates and keeps ListaEmpleados in step with the grid. On the amount grids, each
 * edit turns the currency text into a number, validates it, and formats it back as currency;
 * TsbGuardar and TsbCancelar stay disabled while an amount is being edited.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace PribeZa
{
  public partial class GenerarNomina : FormularioNomina
  {
    /// <summary>
    /// Any edit on the employee grid counts as a pending change, so Save and Cancel become
    /// available as soon as editing starts.
    /// </summary>
    private void dgvEmpleados_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.TsbGuardar.Enabled = true;
        this.TsbCancelar.Enabled = true;
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        // Every handler in this file shows unexpected failures through Funcion.MensajeCronox, with
        // the stack trace and message as Inesperado, instead of letting them escape the event.
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Handles the employee grid's action columns and row selection. AgregarEmpleado opens the
    /// search, BorrarEmpleado deletes after confirmation, and VerDetalle shows the calculation
    /// detail; any row with an id also becomes the selected employee.
    /// </summary>
    private void dgvEmpleados_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        // Search only starts from a row with no EmpleadoID, so found employees fill an empty row
        // and never overwrite an assigned one.
        if (this.dgvEmpleados.CurrentRow.Cells["AgregarEmpleado"].Selected && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value == null)
          this.btnBuscar_Click(sender, (EventArgs) e);
        // Only a row with a non-empty id can be deleted, and only after the user answers Yes. A
        // null or empty id falls through to the informational messages below.
        if (this.dgvEmpleados.CurrentRow.Cells["BorrarEmpleado"].Selected && (this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString() != string.Empty))
        {
          if (this.Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
            this.btnBorrarEmpleado_Click(sender, (EventArgs) e);
        }
        else if (this.dgvEmpleados.CurrentRow.Cells["BorrarEmpleado"].Selected && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString() == string.Empty)
          this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
        else if (this.dgvEmpleados.CurrentRow.Cells["BorrarEmpleado"].Selected && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value == null)
          this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
        // CurrentRow is read again here, so after a deletion above these steps apply to whichever
        // row the grid now marks as current.
        if (this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString() != string.Empty)
        {
          // EmpleadoSeleccionado above zero means an employee was already loaded. Its data is
          // written back with its own day count before the fields are replaced, so switching rows
          // does not lose it.
          if (this.EmpleadoSeleccionado > 0)
            this.AsignarDatosEmpleado(this.EmpleadoSeleccionado, this.TotalDias);
          this.EmpleadoSeleccionado = int.Parse(this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString());
          // A filled Dias cell wins; otherwise txtDias is used. For example, an empty Dias with
          // txtDias "15" gives TotalDias 15. Text that double.Parse can't read throws and is
          // reported by the catch.
          this.TotalDias = this.dgvEmpleados.CurrentRow.Cells["Dias"].Value == null || !(this.dgvEmpleados.CurrentRow.Cells["Dias"].Value.ToString() != string.Empty) ? double.Parse(this.txtDias.Text) : double.Parse(this.dgvEmpleados.CurrentRow.Cells["Dias"].Value.ToString());
          this.CargarDatosEmpleado(this.EmpleadoSeleccionado);
        }

        // VerDetalle needs only a non-null id. The loop does not break, so every ListaEmpleados
        // entry with that ClaveEmpleado opens its own modal Calculos dialog in turn.
        if (this.dgvEmpleados.CurrentRow.Cells["VerDetalle"].Selected && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null)
        {
          foreach (EmpleadosPlantillaInfo listaEmpleado in this.ListaEmpleados)
          {
            if (listaEmpleado.ClaveEmpleado == int.Parse(this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString()))
            {
              Calculos calculos = new Calculos(listaEmpleado.Calculos);
              calculos.ShowDialog();
            }
          }
        }
      }
      catch (SystemException ex)
      {
        // Only SystemException-derived errors are caught here; the other handlers catch Exception.
        SystemException systemException = ex;
        this.Funcion.MensajeCronox(systemException.StackTrace, systemException.Message, MensajeTipoCronox.Inesperado);
      }
    }

    /// <summary>
    /// After an edit, re-reads the current row's id and days and reloads that employee. Unlike
    /// CellClick, it does not write back the previous employee first. The row must have an
    /// EmpleadoID, otherwise the parse fails and the catch shows the error.
    /// </summary>
    private void dgvEmpleados_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.TsbGuardar.Enabled = true;
        this.TsbCancelar.Enabled = true;
        this.EmpleadoSeleccionado = int.Parse(this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString());
        if (this.dgvEmpleados.CurrentRow.Cells["Dias"].Value != null && this.dgvEmpleados.CurrentRow.Cells["Dias"].Value.ToString() != string.Empty)
          this.TotalDias = double.Parse(this.dgvEmpleados.CurrentRow.Cells["Dias"].Value.ToString());
        else
          this.TotalDias = double.Parse(this.txtDias.Text);
        this.CargarDatosEmpleado(this.EmpleadoSeleccionado);
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Opens the employee search modally, with this form as owner. When it closes, the form's Tag,
    /// if not null, is cast to a selected-row collection and handed to CargarBusqueda.
    /// </summary>
    private void btnBuscar_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        Busquedas busquedas = new Busquedas((Form) this, "empleados", true, "Empleados");
        busquedas.ShowDialog();
        if (this.Tag != null)
          this.CargarBusqueda((DataGridViewSelectedRowCollection) this.Tag);
        // The dialog is disposed only after the rows from Tag have been loaded.
        busquedas.Dispose();
        Cursor.Current = Cursors.Arrow;
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Removes the current employee from both ListaEmpleados and the grid. The grid row is removed
    /// by the index captured before the list scan, even when no list entry matches.
    /// </summary>
    private void btnBorrarEmpleado_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        if (this.dgvEmpleados.Rows.Count > 0)
        {
          int index = this.dgvEmpleados.CurrentRow.Index;
          if (index >= 0 && this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value != null)
          {
            int num = int.Parse(this.dgvEmpleados.CurrentRow.Cells["EmpleadoID"].Value.ToString());
            foreach (EmpleadosPlantillaInfo listaEmpleado in this.ListaEmpleados)
            {
              if (listaEmpleado.ClaveEmpleado == num)
              {
                this.ListaEmpleados.Remove(listaEmpleado);
                // The break right after Remove is required: changing a List during foreach makes
                // the next iteration throw InvalidOperationException.
                break;
              }
            }
            this.dgvEmpleados.Rows.RemoveAt(index);
          }
          else
            this.Funcion.MensajeCronox("Debe seleccionar el registro que deseas eliminar", MensajeTipoCronox.Información);
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// The first selected search row is written into the grid's current row and each further one
    /// into the trailing row. When the target row is the last one, a fresh row is appended first so
    /// a trailing row is always left.
    /// </summary>
    private void CargarBusqueda(DataGridViewSelectedRowCollection Coleccion)
    {
      // The index is captured before Rows.Add, so the employee lands in the target row and not
      // in the appended one.
      int index1 = this.dgvEmpleados.CurrentRow.Index;
      // Trace: with 3 rows and the current row at index 2 (the last), a row is added, giving 4,
      // and the first employee goes into row 2. On success, index1 becomes 3, the new last row,
      // and the next pass adds row 4 before writing into row 3.
      for (int index = 0; index < Coleccion.Count; ++index)
      {
        if (index1 == this.dgvEmpleados.Rows.Count - 1)
          this.dgvEmpleados.Rows.Add();
        int claveEmpleado = int.Parse(Coleccion[index].Cells["Clave"].Value.ToString());
        int Renglon = index1;
        // On failure (duplicate, not found, or error), index1 is left unchanged, so the next
        // selected employee is tried in the same target row.
        if (this.CargarEmpleadoGrid(claveEmpleado, Renglon))
          index1 = this.dgvEmpleados.Rows.Count - 1;
      }
    }

    /// <summary>
    /// Fetches the employee by key with Estado "Activo" through EmpleadoControl.Cargar and uses
    /// only the first result. It writes that employee into row Renglon unless the same key already
    /// appears in the grid. Returns true only when the row and ListaEmpleados were both filled.
    /// </summary>
    public bool CargarEmpleadoGrid(int claveEmpleado, int Renglon)
    {
      try
      {
        int index = 0;
        bool flag = false;
        EmpleadoInfo empleadoInfo = new EmpleadoInfo();
        empleadoInfo.ClaveEmpleado = claveEmpleado;
        empleadoInfo.Estado = "Activo";
        List<EmpleadoInfo> empleadoInfoList = new EmpleadoControl().Cargar(empleadoInfo);
        if (empleadoInfoList.Count > 0)
        {
          // The scan stops before the last row. A row whose id matches sets flag false and ends
          // the scan; null, empty or different ids set it true. Example: ids "5", "" and key 7
          // give true, so the row is written; key 5 matches row 0 and is rejected.
          for (int rowIndex = 0; rowIndex < this.dgvEmpleados.Rows.Count - 1; ++rowIndex)
          {
            if (this.dgvEmpleados.Rows[rowIndex].Cells["EmpleadoID"].Value != null)
            {
              if (this.dgvEmpleados.Rows[rowIndex].Cells["EmpleadoID"].Value.ToString() != string.Empty)
              {
                if (this.dgvEmpleados.Rows[rowIndex].Cells["EmpleadoID"].Value.ToString() == empleadoInfoList[index].ClaveEmpleado.ToString())
                {
                  flag = false;
                  break;
                }
                flag = true;
              }
              else
                flag = true;
            }
            else
              flag = true;
          }
          if (flag)
          {
            // The id, number and name come from the fetched employee. AgregarEmpleado is cleared
            // and BorrarEmpleado shows "X", so the row now offers delete instead of add.
            this.dgvEmpleados.Rows[Renglon].Cells["EmpleadoID"].Value = empleadoInfoList[index].ClaveEmpleado.ToString();
            this.dgvEmpleados.Rows[Renglon].Cells["NoEmpleado"].Value = empleadoInfoList[index].NumeroEmpleado.ToString();
            this.dgvEmpleados.Rows[Renglon].Cells["AgregarEmpleado"].Value = "";
            this.dgvEmpleados.Rows[Renglon].Cells["NombreEmpleado"].Value = empleadoInfoList[index].Nombre.ToString();
            // The cell keeps the txtDias text as is, while the ListaEmpleados entry stores it
            // parsed as a double.
            this.dgvEmpleados.Rows[Renglon].Cells["Dias"].Value = this.txtDias.Text;
            this.dgvEmpleados.Rows[Renglon].Cells["BorrarEmpleado"].Value = "X";
            this.ListaEmpleados.Add(new EmpleadosPlantillaInfo()
            {
              ClaveEmpleado = empleadoInfoList[index].ClaveEmpleado,
              Dias = double.Parse(this.txtDias.Text)
            });
            return true;
          }
          this.Funcion.MensajeCronox("El empleado que intenta ingresar ya existe. Por favor, verifique.", MensajeTipoCronox.Información);
          // On a duplicate, the row just before the trailing row is removed only when it is the
          // empty row prepared for this insert.
          if (Renglon == this.dgvEmpleados.Rows.Count - 2 && this.dgvEmpleados.Rows[Renglon].Cells["EmpleadoID"].Value == null)
            this.dgvEmpleados.Rows.RemoveAt(this.dgvEmpleados.Rows.Count - 2);
          return false;
        }
        // An empty result, meaning no active employee with that key, is reported and returns false
        // without touching the grid.
        this.Funcion.MensajeCronox("No existe el servicio.", MensajeTipoCronox.Información);
        return false;
      }
      catch (SystemException ex)
      {
        SystemException systemException = ex;
        this.Funcion.MensajeCronox(systemException.StackTrace, systemException.Message, MensajeTipoCronox.Inesperado);
        // Errors are shown and reported as false, so CargarBusqueda keeps the same target row for
        // the next employee.
        return false;
      }
    }

    /// <summary>
    /// A click on BorrarP deletes the perceptions row only when ClaveP holds a non-empty value and
    /// the user confirms. Rows without a key only get an informational message.
    /// </summary>
    private void dgvPercepciones_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (this.dgvPercepciones.CurrentRow.Cells["BorrarP"].Selected)
        {
          if (this.dgvPercepciones.CurrentRow.Cells["ClaveP"].Value != null)
          {
            if (this.dgvPercepciones.CurrentRow.Cells["ClaveP"].Value.ToString() != string.Empty)
            {
              if (this.Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                this.dgvPercepciones.Rows.RemoveAt(this.dgvPercepciones.CurrentRow.Index);
            }
            else
              this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
          }
          else
            this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
        }
      }
      catch (SystemException ex)
      {
        SystemException systemException = ex;
        this.Funcion.MensajeCronox(systemException.StackTrace, systemException.Message, MensajeTipoCronox.Inesperado);
      }
    }

    /// <summary>
    /// Before an amount cell is edited, its stored currency text is turned back into a plain
    /// double. For example, "$1,234.50" becomes 1234.5 under a culture using that format, so the
    /// editor shows a bare number.
    /// </summary>
    private void dgvPercepciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // A RowIndex below zero is a header cell, which has no value to convert.
        if (e.RowIndex >= 0)
        {
          double result = 0.0;
          string str;
          if ((str = this.dgvPercepciones.Columns[e.ColumnIndex].Name) != null)
          {
            if (str == "GravadoP")
            {
              // Save and Cancel stay disabled while an amount is being edited; CellEndEdit turns
              // them back on.
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              // Convert.ToString turns a null cell into "", which fails TryParse, so empty cells
              // are left as they are. The following Parse uses the same Currency style and current
              // culture, so it succeeds whenever TryParse did.
              if (double.TryParse(Convert.ToString(this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString().Trim(), NumberStyles.Currency);
            }
            else if (str == "ExentoP")
            {
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              if (double.TryParse(Convert.ToString(this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString().Trim(), NumberStyles.Currency);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// After any edit, Save and Cancel are re-enabled. GravadoP and ExentoP are stored back as text
    /// in C2 format, the current culture's currency with two decimals, e.g. 1234.5 becomes
    /// "$1,234.50" where "$" is the symbol.
    /// </summary>
    private void dgvPercepciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.TsbGuardar.Enabled = true;
        this.TsbCancelar.Enabled = true;
        string str;
        if ((str = this.dgvPercepciones.Columns[e.ColumnIndex].Name) != null)
        {
          if (str == "GravadoP")
          {
            // A null value, such as a cell left empty, is skipped because Value.ToString() would
            // throw on it.
            if (this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
              this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value = double.Parse(this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
          }
          else if (str == "ExentoP" && this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
            this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value = double.Parse(this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Runs before CellEndEdit, so only values that pass here get reformatted. The row's ErrorText
    /// is cleared first so a mark from an earlier failure does not remain once a valid value is
    /// entered.
    /// </summary>
    private void dgvPercepciones_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      double result = 0.0;
      this.dgvPercepciones.Rows[e.RowIndex].ErrorText = string.Empty;
      if (e.FormattedValue.ToString() != string.Empty)
      {
        string str;
        if ((str = this.dgvPercepciones.Columns[e.ColumnIndex].Name) != null && (str == "GravadoP" || str == "ExentoP"))
        {
          // A non-empty amount must parse as currency in the current culture and be zero or more.
          // Text like "abc" or "-5" cancels the edit, marks the row and shows an alert, keeping
          // the user in the cell.
          if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result) || result < 0.0)
          {
            e.Cancel = true;
            this.dgvPercepciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
            this.Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
            return;
          }
          // Upper bound check: "10000000000" parses but exceeds 9999999999.99999, so the edit is
          // cancelled with an alert; this path sets no row ErrorText.
          if (double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency) > 9999999999.99999)
          {
            e.Cancel = true;
            this.Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
          }
        }
      }
      else if (e.FormattedValue.ToString() == "" && this.dgvPercepciones.Columns[e.ColumnIndex].Name == "GravadoP" && this.dgvPercepciones.Rows[e.RowIndex].Cells["GravadoP"].Value != null)
      {
        this.TsbGuardar.Enabled = false;
        this.TsbCancelar.Enabled = false;
        e.Cancel = true;
        this.Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
      }
      else if (e.FormattedValue.ToString() == "" && this.dgvPercepciones.Columns[e.ColumnIndex].Name == "ExentoP" && this.dgvPercepciones.Rows[e.RowIndex].Cells["ExentoP"].Value != null)
      {
        this.TsbGuardar.Enabled = false;
        this.TsbCancelar.Enabled = false;
        e.Cancel = true;
        this.Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
      }
    }

    /// <summary>
    /// Same conversion as the perceptions grid, applied to GravadoD and ExentoD on the deductions
    /// grid: currency text becomes a double for editing, and Save and Cancel are disabled
    /// meanwhile.
    /// </summary>
    private void dgvDeducciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        if (e.RowIndex >= 0)
        {
          double result = 0.0;
          string str;
          if ((str = this.dgvDeducciones.Columns[e.ColumnIndex].Name) != null)
          {
            if (str == "GravadoD")
            {
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              // An empty or null cell fails TryParse and is left as is; a parsable one is
              // re-parsed with the same Currency style and stored as a double.
              if (double.TryParse(Convert.ToString(this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString().Trim(), NumberStyles.Currency);
            }
            else if (str == "ExentoD")
            {
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              if (double.TryParse(Convert.ToString(this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString().Trim(), NumberStyles.Currency);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Re-enables Save and Cancel after any deductions edit. A non-null GravadoD or ExentoD is
    /// stored back as C2 currency text, e.g. 250 becomes "$250.00" where "$" is the symbol.
    /// </summary>
    private void dgvDeducciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.TsbGuardar.Enabled = true;
        this.TsbCancelar.Enabled = true;
        string str;
        if ((str = this.dgvDeducciones.Columns[e.ColumnIndex].Name) != null)
        {
          if (str == "GravadoD")
          {
            if (this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
              this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value = double.Parse(this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
          }
          else if (str == "ExentoD" && this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
            this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value = double.Parse(this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Validation for deduction amounts, matching the perceptions grid: non-negative currency
    /// values up to 9999999999.99999, and no clearing of a cell that already held a value.
    /// </summary>
    private void dgvDeducciones_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      double result = 0.0;
      this.dgvDeducciones.Rows[e.RowIndex].ErrorText = string.Empty;
      if (e.FormattedValue.ToString() != string.Empty)
      {
        string str;
        if ((str = this.dgvDeducciones.Columns[e.ColumnIndex].Name) != null && (str == "GravadoD" || str == "ExentoD"))
        {
          // Unparsable or negative input cancels the edit and marks the row's ErrorText, keeping
          // focus in the cell until it is corrected.
          if (!double.TryParse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result) || result < 0.0)
          {
            e.Cancel = true;
            this.dgvDeducciones.Rows[e.RowIndex].ErrorText = "Por favor, ingrese un importe correcto";
            this.Funcion.MensajeCronox("Por favor, ingrese un precio correcto.", MensajeTipoCronox.Alerta);
            return;
          }
          if (double.Parse(e.FormattedValue.ToString().Trim(), NumberStyles.Currency) > 9999999999.99999)
          {
            e.Cancel = true;
            this.Funcion.MensajeCronox("Por favor, ingrese el importe con un valor menor o igual a $9,999,999,999.99999", MensajeTipoCronox.Alerta);
          }
        }
      }
      else if (e.FormattedValue.ToString() == "" && this.dgvDeducciones.Columns[e.ColumnIndex].Name == "GravadoD" && this.dgvDeducciones.Rows[e.RowIndex].Cells["GravadoD"].Value != null)
      {
        this.TsbGuardar.Enabled = false;
        this.TsbCancelar.Enabled = false;
        e.Cancel = true;
        this.Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
      }
      else if (e.FormattedValue.ToString() == "" && this.dgvDeducciones.Columns[e.ColumnIndex].Name == "ExentoD" && this.dgvDeducciones.Rows[e.RowIndex].Cells["ExentoD"].Value != null)
      {
        this.TsbGuardar.Enabled = false;
        this.TsbCancelar.Enabled = false;
        e.Cancel = true;
        this.Funcion.MensajeCronox("Por favor, ingrese el importe.", MensajeTipoCronox.Alerta);
      }
    }

    /// <summary>
    /// A click on BorrarD deletes the deductions row after confirmation, but only when ClaveD is
    /// non-empty; otherwise an informational message is shown.
    /// </summary>
    private void dgvDeducciones_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (this.dgvDeducciones.CurrentRow.Cells["BorrarD"].Selected)
        {
          if (this.dgvDeducciones.CurrentRow.Cells["ClaveD"].Value != null)
          {
            if (this.dgvDeducciones.CurrentRow.Cells["ClaveD"].Value.ToString() != string.Empty)
            {
              if (this.Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                this.dgvDeducciones.Rows.RemoveAt(this.dgvDeducciones.CurrentRow.Index);
            }
            else
              this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
          }
          else
            this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
        }
      }
      catch (SystemException ex)
      {
        SystemException systemException = ex;
        this.Funcion.MensajeCronox(systemException.StackTrace, systemException.Message, MensajeTipoCronox.Inesperado);
      }
    }

    /// <summary>
    /// The overtime grid uses DiasH, not a key column, to decide whether a row can be deleted. A
    /// row with an empty or null DiasH only gets the informational message.
    /// </summary>
    private void dgvHorasExtra_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (this.dgvHorasExtra.CurrentRow.Cells["BorrarH"].Selected)
        {
          if (this.dgvHorasExtra.CurrentRow.Cells["DiasH"].Value != null)
          {
            if (this.dgvHorasExtra.CurrentRow.Cells["DiasH"].Value.ToString() != string.Empty)
            {
              if (this.Funcion.MensajeCronox("¿Eliminar el registro seleccionado?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                this.dgvHorasExtra.Rows.RemoveAt(this.dgvHorasExtra.CurrentRow.Index);
            }
            else
              this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
          }
          else
            this.Funcion.MensajeCronox("El registro seleccionado no puede ser eliminado.", MensajeTipoCronox.Información);
        }
      }
      catch (SystemException ex)
      {
        SystemException systemException = ex;
        this.Funcion.MensajeCronox(systemException.StackTrace, systemException.Message, MensajeTipoCronox.Inesperado);
      }
    }

    /// <summary>
    /// Before GravadoH or ExentoH is edited on the overtime grid, its currency text is converted to
    /// a double. Save and Cancel are disabled until the edit ends.
    /// </summary>
    private void dgvHorasExtra_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        if (e.RowIndex >= 0)
        {
          double result = 0.0;
          string str;
          if ((str = this.dgvHorasExtra.Columns[e.ColumnIndex].Name) != null)
          {
            if (str == "GravadoH")
            {
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              // Null cells become "" through Convert.ToString and fail TryParse, so only cells
              // holding a parsable amount are rewritten.
              if (double.TryParse(Convert.ToString(this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString().Trim(), NumberStyles.Currency);
            }
            else if (str == "ExentoH")
            {
              this.TsbGuardar.Enabled = false;
              this.TsbCancelar.Enabled = false;
              result = 0.0;
              if (double.TryParse(Convert.ToString(this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value).Trim(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out result))
                this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString().Trim(), NumberStyles.Currency);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// After any overtime edit, Save and Cancel are re-enabled. A non-null GravadoH or ExentoH is
    /// stored back as text in the current culture's two-decimal currency format.
    /// </summary>
    private void dgvHorasExtra_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        this.TsbGuardar.Enabled = true;
        this.TsbCancelar.Enabled = true;
        string str;
        if ((str = this.dgvHorasExtra.Columns[e.ColumnIndex].Name) != null)
        {
          if (str == "GravadoH")
          {
            if (this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value != null)
              this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value = double.Parse(this.dgvHorasExtra.Rows[e.RowIndex].Cells["GravadoH"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
          }
          else if (str == "ExentoH" && this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value != null)
            this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value = double.Parse(this.dgvHorasExtra.Rows[e.RowIndex].Cells["ExentoH"].Value.ToString().Trim(), NumberStyles.Currency).ToString("C2");
        }
      }
      catch (Exception ex)
      {
        Exception exception = ex;
        this.Funcion.MensajeCronox(exception.StackTrace, exception.Message, MensajeTipoCronox.Inesperado);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
  }
}
