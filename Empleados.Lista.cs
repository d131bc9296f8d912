/*
 * Handles the employee list side of the Empleados form. EmpleadoExistente checks the typed number
 * and then the typed name against stored employees, and flags NumeroRepetido for the caller.
 * RefrescarDatos reloads the employees into EmpleadosCargados and binds them to the grid and the
 * name autocomplete. From that list it derives the next free number, NuevoNumero, and shows or
 * hides the toolbar buttons against the branch limit. Both rely on form state set elsewhere
 * (RegistroNuevo, NumeroActual, NombreActual, TipoOperacion), so that state must be current before
 * they run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PribeZa.Properties;

namespace PribeZa
{

    public partial class Empleados : Form
    {
        /// <summary>
        /// Returns true when the typed number or name clashes with another employee. A non-numeric
        /// number makes Int32.Parse throw FormatException, which is a SystemException, so the catch
        /// shows a message and the method returns false.
        /// </summary>
        private bool EmpleadoExistente()
        {

            try
            {
                // Cleared up front so a flag left by an earlier check never survives a call that
                // finds no clash.
                NumeroRepetido = false;
                int ClaveEmpleadoActual = Int32.Parse(TxtNumeroEmpleado.Text);

                EmpleadoControl EmpleadoControl = new EmpleadoControl();

                EmpleadoInfo EmpleadoInfo = new EmpleadoInfo();

                EmpleadoInfo.NumeroEmpleado = ClaveEmpleadoActual;
                EmpleadoInfo.ConsultaNormal = 1;

                // verificar que si es el mismo empleado no envie sugerencia de que repite
                if (RegistroNuevo == 0)
                {

                    // When editing (RegistroNuevo 0) and neither the name nor the number has
                    // changed, there is nothing to check. For example, editing employee 7 "Ana"
                    // and leaving both as they are returns false straight away.
                    if ((NombreActual.Equals(TxtNombre.Text)) && NumeroActual == Int32.Parse(TxtNumeroEmpleado.Text))
                    {
                        return false;
                    }
                }

                Int32 Limite = 10;

                // Obtiene el Numero Limite de empleados a agregar
                Limite = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                
                // The first query filters by number only, with ConsultaNormal set to 1, and is
                // capped at Limite rows.
                List<EmpleadoInfo> Empleados = EmpleadoControl.Cargar(EmpleadoInfo, Limite);

                if (Empleados.Count > 0)
                {

                    // Any match whose number is not the one being edited counts as a repeated
                    // number. The method sets NumeroRepetido and returns true whether one or
                    // several rows came back.
                    if ((NumeroActual != Empleados[0].NumeroEmpleado))
                    {
                        if (Empleados.Count == 1)
                        {
                            // Si el empleado cargado coincide con el que se esta trabajando es soliamente que este editando mas datos, lo retorna como falso
                            if (NumeroActual == Empleados[0].NumeroEmpleado)
                            {
                                EmpleadoInfo.Dispose();
                                EmpleadoControl.Dispose();
                                return false;

                            }
                            else
                            {
                                NumeroRepetido = true;
                                EmpleadoInfo.Dispose();
                                EmpleadoControl.Dispose();
                                return true;
                            }
                        }
                        else
                        {
                            NumeroRepetido = true;
                            EmpleadoInfo.Dispose();
                            EmpleadoControl.Dispose();
                            return true;
                        }
                    }
                }

                // A fresh EmpleadoInfo is used so the number filter from the first query does not
                // also restrict the name search.
                EmpleadoInfo = new EmpleadoInfo();

                EmpleadoInfo.Nombre = TxtNombre.Text;
                Empleados = EmpleadoControl.Cargar(EmpleadoInfo, Limite);

                if (Empleados.Count > 0)
                {
                    foreach (EmpleadoInfo EmpleadoInfoTemp in Empleados)
                    {
                        // Names are compared after trimming, so "Ana " equals "Ana". The query may
                        // return rows that only partly match, so this exact comparison decides.
                        if (EmpleadoInfoTemp.Nombre.Trim() == TxtNombre.Text.Trim())
                        {
                            // When editing, a row with the same name counts only if it belongs to
                            // a different number. When adding, any row with the same name is a
                            // clash.
                            if (RegistroNuevo == 0)
                            {
                                if (NumeroActual != EmpleadoInfoTemp.NumeroEmpleado)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    EmpleadoInfo.Dispose();
                    EmpleadoControl.Dispose();
                    return false;
                }
                else
                {
                    EmpleadoInfo.Dispose();
                    EmpleadoControl.Dispose();
                    return false;
                }

            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                return false;
            }

        }

        /// <summary>
        /// Moves focus to TxtNombre before loading, so focus is set even if the load fails.
        /// </summary>
        private void RefrescarDatos()
        {

            TxtNombre.Focus();

            try
            {

                EmpleadoControl EmpleadoControl = new EmpleadoControl();

                EmpleadoInfo EmpleadoInfo = new EmpleadoInfo();

                // Si el Usuario que esta logeado es Supervisor, Filtra los Empleados asignados a el
                if (Settings.Default.Supervisor)
                {
                    // A supervisor sees only the employees whose ClaveSupervisor is their own
                    // ClaveEmpleado.
                    EmpleadoInfo.ClaveSupervisor = Settings.Default.ClaveEmpleado;
                }

                Int32 Limite = 10;

                // Obtiene el Numero Limite de empleados a agregar
                Limite = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                
                EmpleadosCargados = EmpleadoControl.Cargar(EmpleadoInfo, Limite);

                AutoCompleteStringCollection NombreEmpleado = new AutoCompleteStringCollection();

                foreach (EmpleadoInfo EmpleadoTemp in EmpleadosCargados)
                {
                    NombreEmpleado.Add(EmpleadoTemp.Nombre);
                }

                // The autocomplete list is rebuilt from scratch on every call.
                TxtNombre.AutoCompleteCustomSource = NombreEmpleado;
                EmpleadoInfo.Dispose();
                EmpleadoControl.Dispose();

                this.NuevoNumero = 0;
                DgvListaEmpleados.DataSource = EmpleadosCargados;
                DgvListaEmpleados.Refresh();

                if (EmpleadosCargados.Count > 0)
                {

                    // NuevoNumero becomes the highest loaded number plus one. For example, numbers
                    // 3, 8 and 5 give 9.
                    foreach (EmpleadoInfo NumeroEmpleado in EmpleadosCargados)
                    {
                        if (this.NuevoNumero < NumeroEmpleado.NumeroEmpleado)
                        {
                            this.NuevoNumero = NumeroEmpleado.NumeroEmpleado;
                        }
                    }
                    
                    this.NuevoNumero++;

                    DgvListaEmpleados.DataSource = EmpleadosCargados;
                    DgvListaEmpleados.Refresh();

                    // valido si el limite es cero que siempre pueda agregar
                    if (Limite != 0)
                    {
                        // Si trae -1 se toma el limite de 10
                        if (Limite == -1)
                        {
                            Limite = 10;
                        }

                        if (EmpleadosCargados.Count >= Limite)
                        {
                            TsbNuevo.Visible = false;
                            tsbAltaRapida.Visible = false;
                        }
                        else
                        {
                            TsbNuevo.Visible = true;
                            tsbAltaRapida.Visible = true;
                        }
                    }
                    else
                    {
                        // Only TsbNuevo is made visible here; tsbAltaRapida keeps whatever
                        // visibility it had before.
                        TsbNuevo.Visible = true;
                    }

                }
                else
                {
                    // With no employees the numbering starts at 1. Adding is allowed only when
                    // TipoOperacion is 1, and edit, delete, report and search are disabled because
                    // there is nothing to act on.
                    this.NuevoNumero = 1;
                    if(TipoOperacion == 1) {
                        TsbNuevo.Enabled = true;
                        tsbAltaRapida.Enabled = true;
                    } else {
                        TsbNuevo.Enabled = false;
                        tsbAltaRapida.Enabled = false;
                    }
                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }

                EmpleadoControl.Dispose();
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs after the try/catch, so the controls are re-enabled even when loading failed.
            Habilitar_Deshabilitar(true);
        }

        private void CargarPercepciones() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                // The combo is cleared first, so calling this again does not duplicate entries.
                cmbPercepcion.Items.Clear();
                List<PercepcionInfo> ListaPercepciones = new PercepcionControl().Cargar(new PercepcionInfo());
                foreach(PercepcionInfo Percepcion in ListaPercepciones) {
                    cmbPercepcion.Items.Add(new ElementoPercepcion(Percepcion.ClavePercepcion, Percepcion.Concepto, Percepcion.ClaveInterna));
                }
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Releases the designer-created components only on an explicit dispose, then lets the base
        /// Form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
