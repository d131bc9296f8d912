/*
 * Builds, saves and optionally stamps an electronic payroll record from this form's grids, and
 * manages the list of saved payrolls. AsignarValoresTimbrado first calls AgregarHorasExtra and
 * AgregarIncapacidades to fold the overtime and disability grids into one perception line ("019")
 * and one deduction line ("006"). It then reads all four grids into a NominaElectronicaInfo, saves
 * it, and may hand the saved id to the stamping dialog. CargarDatos and RefrescarDatos fill
 * NominasCargadas for a date range, and BuscarNominas searches that list for the selected row.
 * Habilitar_Deshabilitar switches the form between browsing and editing, and the two combo loaders
 * leave out the "019" and "006" concepts because the folding methods produce those lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.Globalization;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {

        #region Metodos

        /// <summary>
        /// Sums the taxed and exempt amounts of every overtime row and writes them into the first
        /// perception row whose internal key is "019", appending such a row if none exists.
        /// Example: overtime rows of 100.00/20.00 and 50.00/30.00 give a "019" line of 150.00 taxed
        /// and 50.00 exempt.
        /// </summary>
        private void AgregarHorasExtra()
        {
            // With an empty overtime grid nothing is touched, so a "019" row folded earlier keeps
            // its old totals.
            if (dgvHorasExtra.RowCount > 0)
            {
                double Gravado = 0;
                double Exento = 0;
                int index = 0;

                for (int i = 0; i < dgvHorasExtra.RowCount; i++)
                {
                    // Cells hold text written with ToString("C2"), so they are parsed back with
                    // NumberStyles.Currency in the current culture, which accepts the currency
                    // symbol and group separators. A cell whose Value is null throws here.
                    Gravado += double.Parse(dgvHorasExtra.Rows[i].Cells["GravadoH"].Value.ToString(), System.Globalization.NumberStyles.Currency);
                    Exento += double.Parse(dgvHorasExtra.Rows[i].Cells["ExentoH"].Value.ToString(), System.Globalization.NumberStyles.Currency);
                }

                for (int i = 0; i < dgvPercepciones.RowCount; i++)
                {
                    // Only the first "019" row is updated. Its amounts are replaced with the
                    // overtime totals, so running this twice on the same grid gives the same
                    // result.
                    if (dgvPercepciones.Rows[i].Cells["ClaveInternaP"].Value.ToString() == "019")
                    {
                        dgvPercepciones.Rows[i].Cells["GravadoP"].Value = Gravado.ToString("C2");
                        dgvPercepciones.Rows[i].Cells["ExentoP"].Value = Exento.ToString("C2");
                        // index only serves as a found flag, and it decides whether a new row is
                        // appended below.
                        index = 1;
                        break;
                    }
                }
                if (index == 0)
                {
                    // The array order must match the column order of dgvPercepciones, because
                    // Rows.Add fills the cells by position. The employee key comes from
                    // txtNombreEmpleado.Tag, so an employee must already be chosen.
                    object[] Renglon = {"16",//ClavePercepcion
						"019",//ClaveInterna
						txtNombreEmpleado.Tag.ToString(),//Clave del Empleado
					"Horas Extra",//Concepto
						Gravado.ToString("C2"),//Gravado
						Exento.ToString("C2"),//Exento
						"X"};//Boton Para Borrar el Detalle
                    dgvPercepciones.Rows.Add(Renglon);
                }
            }
        }

        /// <summary>
        /// Disability rows are folded into a single "006" deduction line before saving, as
        /// AgregarHorasExtra does for the overtime.
        /// </summary>
        private void AgregarIncapacidades()
        {
            // As with overtime, an empty disability grid leaves any existing "006" deduction row
            // unchanged.
            if (dgvIncapacidades.RowCount > 0)
            {
                double Gravado = 0;
                double Exento = 0;
                int index = 0;

                for (int i = 0; i < dgvIncapacidades.RowCount; i++)
                {
                    Gravado += double.Parse(dgvIncapacidades.Rows[i].Cells["GravadoI"].Value.ToString(), System.Globalization.NumberStyles.Currency);
                    Exento += double.Parse(dgvIncapacidades.Rows[i].Cells["ExentoI"].Value.ToString(), System.Globalization.NumberStyles.Currency);
                }

                for (int i = 0; i < dgvDeducciones.RowCount; i++)
                {
                    // Only the first "006" row is updated, and its amounts are replaced with
                    // the disability totals. Example: an existing row with 100.00 taxed and
                    // 250.00 from disabilities becomes 250.00.
                    if (dgvDeducciones.Rows[i].Cells["ClaveInternaD"].Value.ToString() == "006")
                    {
                        dgvDeducciones.Rows[i].Cells["GravadoD"].Value = Gravado.ToString("C2");
                        dgvDeducciones.Rows[i].Cells["ExentoD"].Value = Exento.ToString("C2");
                        index = 1;
                        break;
                    }
                }
                if (index == 0)
                {
                    // The deduction key "6" is paired with internal key "006". The order must
                    // match the columns of dgvDeducciones.
                    object[] Renglon = {"6",//ClaveDeduccion
						"006",//ClaveInterna
						txtNombreEmpleado.Tag.ToString(),//Clave del Empleado
					"Descuento por Incapacidad",//Concepto
						Gravado.ToString("C2"),//Gravado
						Exento.ToString("C2"),//Exento
						"X"};//Boton Para Borrar el Detalle
                    dgvDeducciones.Rows.Add(Renglon);
                }
            }
        }

        /// <summary>
        /// Returns true once the save yields a positive id, whatever happens during stamping
        /// afterwards. Stamping is attempted only when intFacturaElectronica is above zero,
        /// GenerarCFD succeeds and the remote service reports stamps left. All grid parsing runs
        /// before the try, so a malformed or empty cell throws to the caller without a message box.
        /// </summary>
        public bool AsignarValoresTimbrado()
        {
            // Folding has to run before the grids are read. Otherwise the saved perceptions and
            // deductions would lack or carry stale "019" and "006" totals, while the detailed
            // overtime and disability lists are still saved.
            AgregarHorasExtra();
            AgregarIncapacidades();

            NominaElectronicaInfo Detalle = new NominaElectronicaInfo();
            // An empty key box is sent as 0.
            Detalle.ClaveNomina = txtClave.Text != string.Empty ? int.Parse(txtClave.Text.ToString()) : 0;
            // An empty or non-numeric days box throws a FormatException here.
            Detalle.Total_Dias = double.Parse(txtDias.Text.ToString());
            Detalle.FechaPago = dtpFecha.Value;
            Detalle.FechaInicio = dtpInicio.Value;
            Detalle.FechaFin = dtpFin.Value;
            Detalle.ClaveEmpleado = int.Parse(txtNombreEmpleado.Tag.ToString());
            Detalle.ClaveUsuario = (int)Properties.Settings.Default.ClaveUsuario;
            Detalle.EstadoActual = 0;
            Detalle.Serie = Properties.Settings.Default.Serie;
            Detalle.Descripcion = TxtDescripcion.Text;

            // The calculation held in CalculoNomina is attached as a single entry.
            Detalle.NominaCalculo.Add(CalculoNomina);

            for (int i = 0; i < dgvPercepciones.RowCount; i++)
            {
                NominaPercepcionInfo ItemDetalle = new NominaPercepcionInfo();
                ItemDetalle.ClavePercepcion = int.Parse(dgvPercepciones.Rows[i].Cells["ClaveP"].Value.ToString());
                ItemDetalle.Concepto = dgvPercepciones.Rows[i].Cells["NombreP"].Value.ToString();
                ItemDetalle.ClaveInterna = dgvPercepciones.Rows[i].Cells["ClaveInternaP"].Value.ToString();
                ItemDetalle.Exento = double.Parse(dgvPercepciones.Rows[i].Cells["ExentoP"].Value.ToString(), NumberStyles.Currency);
                ItemDetalle.Gravado = double.Parse(dgvPercepciones.Rows[i].Cells["GravadoP"].Value.ToString(), NumberStyles.Currency);
                Detalle.Percepciones.Add(ItemDetalle);
            }

            for (int i = 0; i < dgvDeducciones.RowCount; i++)
            {
                NominaDeduccionInfo ItemDetalle = new NominaDeduccionInfo();
                ItemDetalle.ClaveDeduccion = int.Parse(dgvDeducciones.Rows[i].Cells["ClaveD"].Value.ToString());
                ItemDetalle.Concepto = dgvDeducciones.Rows[i].Cells["NombreD"].Value.ToString();
                ItemDetalle.ClaveInterna = dgvDeducciones.Rows[i].Cells["ClaveInternaD"].Value.ToString();
                ItemDetalle.Exento = double.Parse(dgvDeducciones.Rows[i].Cells["ExentoD"].Value.ToString(), NumberStyles.Currency);
                ItemDetalle.Gravado = double.Parse(dgvDeducciones.Rows[i].Cells["GravadoD"].Value.ToString(), NumberStyles.Currency);
                Detalle.Deducciones.Add(ItemDetalle);
            }

            for (int i = 0; i < dgvHorasExtra.RowCount; i++)
            {
                NominaHorasInfo ItemDetalle = new NominaHorasInfo();
                ItemDetalle.Tipo = dgvHorasExtra.Rows[i].Cells["TipoH"].Value.ToString();
                ItemDetalle.Dias = double.Parse(dgvHorasExtra.Rows[i].Cells["DiasH"].Value.ToString());
                ItemDetalle.Horas = double.Parse(dgvHorasExtra.Rows[i].Cells["HorasH"].Value.ToString());
                ItemDetalle.Exento = double.Parse(dgvHorasExtra.Rows[i].Cells["ExentoH"].Value.ToString(), NumberStyles.Currency);
                ItemDetalle.Gravado = double.Parse(dgvHorasExtra.Rows[i].Cells["GravadoH"].Value.ToString(), NumberStyles.Currency);
                Detalle.HorasExtra.Add(ItemDetalle);
            }

            for (int i = 0; i < dgvIncapacidades.RowCount; i++)
            {
                NominaIncapacidadInfo ItemDetalle = new NominaIncapacidadInfo();
                ItemDetalle.Tipo = dgvIncapacidades.Rows[i].Cells["TipoI"].Value.ToString();
                ItemDetalle.Dias = double.Parse(dgvIncapacidades.Rows[i].Cells["DiasI"].Value.ToString());
                ItemDetalle.Exento = double.Parse(dgvIncapacidades.Rows[i].Cells["ExentoI"].Value.ToString(), NumberStyles.Currency);
                ItemDetalle.Gravado = double.Parse(dgvIncapacidades.Rows[i].Cells["GravadoI"].Value.ToString(), NumberStyles.Currency);
                Detalle.Incapacidades.Add(ItemDetalle);
            }
            try
            {
                // The cursor is reset before saving, and it is set to the wait cursor again only
                // if stamping is attempted.
                Cursor = Cursors.Default; 
                NominaElectronicaControl Guardar = new NominaElectronicaControl();
                // A positive id means the record was stored. That id is what GenerarCFD and the
                // status dialog work on.
                int intID = Guardar.Guardar(Detalle);

                if (intID > 0)
                {
                    if (Properties.Settings.Default.intFacturaElectronica > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The CFDI must be generated for the saved id before the stamping service
                        // is contacted. On failure the user is warned, but the method still
                        // returns true.
                        if (GenerarCFD(intID))
                        {
                            try
                            {
                                PribeZa.Timbrado.TimbradoEIT oTimbrar = new PribeZa.Timbrado.TimbradoEIT();
                                oTimbrar.Url = Properties.Settings.Default.URLWS;

                                int intTimbres = 0;
                                // The service returns the remaining stamp count as text. Any
                                // failure in the call or in int.Parse falls into the bare catch
                                // below and is reported as a lost connection.
                                intTimbres = int.Parse(oTimbrar.Timbres(Properties.Settings.Default.ClienteID));

                                if (intTimbres > 0)
                                {
                                    frmEstatusTimbrado Estatus = new frmEstatusTimbrado();
                                    // TipoPAC selects the third constructor argument: 0, 4 or 6.
                                    // Any other value leaves the parameterless dialog created just
                                    // above, and that dialog is still shown.
                                    switch (Properties.Settings.Default.TipoPAC)
                                    {
                                        case 0:
                                            Estatus = new frmEstatusTimbrado(this.MdiParent, intID, 0, false, this);
                                            break;
                                        case 1:
                                            Estatus = new frmEstatusTimbrado(this.MdiParent, intID, 4, false, this);
                                            break;
                                        case 2:
                                            Estatus = new frmEstatusTimbrado(this.MdiParent, intID, 6, false, this);
                                            break;
                                    }
                                    Estatus.ShowDialog();
                                }
                                else
                                {
                                    Funcion.MensajeCronox("No existen timbres para realizar el timbrado.", MensajeTipoCronox.Información);
                                }
                            }
                            catch
                            {
                                Funcion.MensajeCronox("La conexión con el servidor se ha perdido. Por favor, intente de nuevo.", MensajeTipoCronox.Información);
                            }
                        }
                        else
                        {
                            Funcion.MensajeCronox("El CFDi no se ha generado correctamente. Por favor intente nuevamente.", MensajeTipoCronox.Alerta);
                        }
                    }
                    // This point is reached after any stamping outcome, so a saved but unstamped
                    // payroll still reports true.
                    Guardar.Dispose();
                    return true;
                }
                return false;
            }
            catch (SystemException ex)
            {
                // Only SystemException is caught. The finally block disposes Detalle on every path
                // through the try.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
            finally
            {
                Detalle.Dispose();
            }
        }
        /// <summary>
        /// Uses List.Find, which returns null when no loaded payroll has the key in the selected
        /// row's "Clave" cell. The selected row is read inside the predicate, so nothing throws on
        /// an empty list. With a non-empty list and no selected row, the predicate throws.
        /// </summary>
        private NominaElectronicaInfo BuscarNominas()
        {
            return NominasCargadas.Find(delegate(NominaElectronicaInfo Pantilla)
            {
                return Pantilla.ClaveNomina == int.Parse(DgvListaNominas.SelectedRows[0].Cells["Clave"].Value.ToString());
            });
        }
        /// <summary>
        /// Loads the payrolls between dtpFechaInicio and dtpFechaFin into NominasCargadas and binds
        /// the list grid to them. Errors are shown to the user and not rethrown. The form always
        /// ends in browsing mode, even after an error.
        /// </summary>
        private void CargarDatos()
        {
            try
            {
                NominaElectronicaControl Nominas = new NominaElectronicaControl();
                NominaElectronicaInfo Criterio = new NominaElectronicaInfo();
                Criterio.FechaInicio = dtpFechaInicio.Value;
                Criterio.FechaFin = dtpFechaFin.Value;
                // NominasCargadas is the list that BuscarNominas searches, so it must stay in step
                // with what the grid shows.
                NominasCargadas = Nominas.Cargar(Criterio);
                if (NominasCargadas.Count > 0)
                {

                    DgvListaNominas.DataSource = NominasCargadas;
                    DgvListaNominas.Refresh();                   

                }
                else
                {
                    TsbEditar.Enabled = false;
                    DgvListaNominas.DataSource = NominasCargadas;
                }
            }
            catch (SystemException E)
            {
                Funcion.MensajeCronox(E.StackTrace, E.Message, MensajeTipoCronox.Inesperado);
            }

            Habilitar_Deshabilitar(true);
        }
        /// <summary>
        /// true means browsing: toolbar actions are enabled, and the save, save-and-stamp and
        /// cancel buttons are hidden. All amount, type and day inputs become read-only, and the
        /// delete-button columns are hidden. false reverses every one of these settings.
        /// </summary>
        private void Habilitar_Deshabilitar(Boolean opcion)
        {
            TsbEditar.Enabled = opcion;
            TsbNuevo.Enabled = opcion;
            TsbEliminar.Enabled = opcion;
            TsbBuscar.Enabled = opcion;
            TsbTimbrar.Enabled = opcion;
            TsbImprimir.Enabled = opcion;

            TsbGuardar.Visible = !opcion;
            TsbGuardarTimbrar.Visible = !opcion;
            TsbCancelar.Visible = !opcion;
            dtpFecha.Enabled = !opcion;
            dtpFecha.Enabled = !opcion;
            dtpInicio.Enabled = !opcion;
            dtpFin.Enabled = !opcion;
            btnRecalcular.Enabled = !opcion;

            btnBuscarEmpleado.Enabled = !opcion;
            btnDetalles.Enabled = !opcion;

            txtDias.ReadOnly = opcion;
            TxtDescripcion.ReadOnly = opcion;

            //Percepciones
            dgvPercepciones.Columns["GravadoP"].ReadOnly = opcion;
            dgvPercepciones.Columns["ExentoP"].ReadOnly = opcion;
            dgvPercepciones.Columns["BorrarP"].Visible = !opcion;
            //Deducciones
            dgvDeducciones.Columns["GravadoD"].ReadOnly = opcion;
            dgvDeducciones.Columns["ExentoD"].ReadOnly = opcion;
            dgvDeducciones.Columns["BorrarD"].Visible = !opcion;
            //Horas extra
            dgvHorasExtra.Columns["GravadoH"].ReadOnly = opcion;
            dgvHorasExtra.Columns["ExentoH"].ReadOnly = opcion;
            dgvHorasExtra.Columns["TipoH"].ReadOnly = opcion;
            dgvHorasExtra.Columns["DiasH"].ReadOnly = opcion;
            dgvHorasExtra.Columns["HorasH"].ReadOnly = opcion;
            dgvHorasExtra.Columns["BorrarH"].Visible = !opcion;
            //Incapacidades
            dgvIncapacidades.Columns["GravadoI"].ReadOnly = opcion;
            dgvIncapacidades.Columns["ExentoI"].ReadOnly = opcion;
            dgvIncapacidades.Columns["TipoI"].ReadOnly = opcion;
            dgvIncapacidades.Columns["DiasI"].ReadOnly = opcion;
            dgvIncapacidades.Columns["BorrarI"].Visible = !opcion;


            txtGravadoP.ReadOnly = opcion;
            txtExentoP.ReadOnly = opcion;
            txtGravadoD.ReadOnly = opcion;
            txtExentoD.ReadOnly = opcion;
            txtGravadoH.ReadOnly = opcion;
            txtExentoH.ReadOnly = opcion;
            txtGravadoI.ReadOnly = opcion;
            txtExentoI.ReadOnly = opcion;
            txtDiasH.ReadOnly = opcion;
            txtHoras.ReadOnly = opcion;

            btnAgregarP.Enabled = !opcion;
            btnAgregarD.Enabled = !opcion;
            btnAgregarH.Enabled = !opcion;
            btnAgregarI.Enabled = !opcion;

            cmbTipoH.Enabled = !opcion;
            cmbTipoIncapacidad.Enabled = !opcion;
            cmbDeduccion.Enabled = !opcion;
            cmbPercepcion.Enabled = !opcion;

            // Both boxes are kept white in either mode, overriding the grey background a read-only
            // TextBox otherwise shows.
            txtDias.BackColor = System.Drawing.Color.White;
            TxtDescripcion.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Performs the same load as CargarDatos and also disposes the control object after a load
        /// that did not throw.
        /// </summary>
        private void RefrescarDatos()
        {
            try
            {
                NominaElectronicaControl Nominas = new NominaElectronicaControl();
                NominaElectronicaInfo Criterio = new NominaElectronicaInfo();
                Criterio.FechaInicio = dtpFechaInicio.Value;
                Criterio.FechaFin = dtpFechaFin.Value;
                NominasCargadas = Nominas.Cargar(Criterio);
                if (NominasCargadas.Count > 0)
                {
                    
                    DgvListaNominas.DataSource = NominasCargadas;
                    DgvListaNominas.Refresh();                   

                }
                else
                {
                    TsbEditar.Enabled = false;
                    DgvListaNominas.DataSource = NominasCargadas;
                }
                Nominas.Dispose();
            }
            catch (SystemException E)
            {
                Funcion.MensajeCronox(E.StackTrace, E.Message, MensajeTipoCronox.Inesperado);
            }
            Habilitar_Deshabilitar(true);
        }
        /// <summary>
        /// Fills the perception combo, skipping the "019" overtime concept and any entry whose key
        /// is not positive. The cursor is restored in finally, but a load failure still propagates
        /// to the caller because there is no catch.
        /// </summary>
        public void CargarPercepciones()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The combo is cleared first, so repeated calls do not duplicate entries.
                cmbPercepcion.Items.Clear();
                PercepcionControl Percepciones = new PercepcionControl();
                PercepcionInfo temp = new PercepcionInfo();
                List<PercepcionInfo> lstPercepciones = Percepciones.Cargar(temp);
                foreach (PercepcionInfo Elemento in lstPercepciones)
                {
                    if (Elemento.ClaveInterna != "019" && Elemento.ClavePercepcion > 0)
                    {
                        cmbPercepcion.Items.Add(new ElementoPercepcion(Elemento.ClavePercepcion, Elemento.Concepto, Elemento.ClaveInterna));
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills the deduction combo, skipping only the "006" disability concept. There is no key
        /// filter here, unlike the perception loader. Exceptions propagate after the cursor is
        /// restored.
        /// </summary>
        public void CargarDeducciones()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cmbDeduccion.Items.Clear();
                DeduccionControl Percepciones = new DeduccionControl();
                DeduccionInfo temp = new DeduccionInfo();
                List<DeduccionInfo> lstPercepciones = Percepciones.Cargar(temp);
                foreach (DeduccionInfo Elemento in lstPercepciones)
                {
                    if (Elemento.ClaveInterna != "006")
                    {
                        cmbDeduccion.Items.Add(new ElementoDeduccion(Elemento.ClaveDeduccion, Elemento.Concepto, Elemento.ClaveInterna));
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
       
        #endregion

    }
}
