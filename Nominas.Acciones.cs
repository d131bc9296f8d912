/*
 * Carries out the actions of the payroll-receipt form: cancelling a receipt, stamping the checked
 * receipts, writing one receipt to PDF, filtering keystrokes, checking rows, picking an employee
 * and loading one receipt by key. Receipts are read through NominaElectronicaControl.Cargar and
 * changed through Cancelar and ActualizarComentario. Most modal dialogs report back by leaving a
 * value in this form's Tag or in the MDI parent's Tag, which the caller reads after ShowDialog
 * returns. Successful cancellation, stamping and loading end by rebinding or refreshing the
 * receipt grid and moving TabControlNominas to a fixed tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Diagnostics;

using PribeZa.Properties;
using Ionic.Zip;


namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        #region Metodos privados
        /// <summary>
        /// Cancels the receipt in the grid's selected row after a confirmation. It reloads the
        /// record by its key and then picks one of three routes. If EstadoActual is already 2, the
        /// user confirms by hand and the state becomes 1. If the grid shows no UUID, the state
        /// becomes 1 with no provider call. Otherwise the Settings.Default.TipoPAC provider route
        /// runs, which either sends a signed cancellation request and stores state 2, or falls back
        /// to manual confirmation and state 1.
        /// </summary>
        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor set here and repeated below is put back to the default in the
                // finally block, on every exit path.
                Cursor.Current = Cursors.WaitCursor;
                // With no selected row, SelectedRows[0] throws and the catch shows the error. A
                // selected row whose Clave is null or empty gets the "select a sale" message at
                // the end of this if.
                if (DgvListaNominas.SelectedRows[0].Cells["Clave"].Value != null && DgvListaNominas.SelectedRows[0].Cells["Clave"].Value.ToString() != string.Empty)
                    {
                        // This grid value only decides whether a provider route is tried. The
                        // provider requests themselves use info.UUID from the reloaded record.
                        string UUID = DgvListaNominas.SelectedRows[0].Cells["UUID"].Value.ToString();
                        Cursor.Current = Cursors.WaitCursor;
                        int Clave = int.Parse(DgvListaNominas.SelectedRows[0].Cells["Clave"].Value.ToString());
                        Cursor.Current = Cursors.WaitCursor;
                        // Any answer other than Yes leaves the method with nothing changed.
                        if (Funcion.MensajeCronox("¿Esta seguro de cancelar el recibo de nómina?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            NominaElectronicaControl Nomina = new NominaElectronicaControl();
                            NominaElectronicaInfo info = new NominaElectronicaInfo();
                            info.ClaveNomina = Clave;
                            // Cargar is filtered only by ClaveNomina, and only the first result is
                            // used. An empty list ends the method silently.
                            List<NominaElectronicaInfo> infos = Nomina.Cargar(info);
                            if (infos.Count > 0)
                            {
                                info = infos[0];
                                Cursor.Current = Cursors.WaitCursor;
                                // State 2 is the value that the provider routes below store after
                                // a cancellation request. A receipt already in that state is not
                                // sent again; it is only marked 1 once the user confirms the check
                                // on the SAT portal.
                                if (info.EstadoActual == 2)
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    if(Funcion.MensajeCronox("Es responsabilidad del usuario REVISAR en el portal del SAT que su factura esté cancelada, oprima el botón SI cuando lo haya corroborado en el portal del SAT. ¿Marcar la factura como cancelada?", MensajeTipoCronox.Pregunta,320,200) == DialogResult.Yes)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        // The new state is set on info before Cancelar because
                                        // Cancelar receives the whole record. A result above zero
                                        // counts as success; zero or less shows the failure
                                        // message.
                                        info.EstadoActual = 1;
                                        if (Nomina.Cancelar(info) > 0)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            Funcion.MensajeCronox("Se ha cancelado con éxito la nómina.", MensajeTipoCronox.Información);
                                            // The grid is refreshed before moving to the first
                                            // tab, so the list shown there already has the new
                                            // state.
                                            RefrescarDatos();
                                            TabControlNominas.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty grid UUID skips every provider and goes straight to
                                    // the state-1 update in the else branch.
                                    if (UUID != string.Empty)
                                    {
                                        // Only TipoPAC values 0, 1 and 2 have a route. Any other
                                        // value reaches default and the receipt is left unchanged,
                                        // with no message.
                                        switch (Settings.Default.TipoPAC)
                                        {
                                            case 0:
                                                #region
                                                // The description dialog is given this form and the
                                                // UUID. Its reply is read afterwards from this.Tag:
                                                // null or empty does nothing, "1" sends a provider
                                                // request, and any other text falls back to manual
                                                // confirmation.
                                                frmDescripcionCancelacion Descripcion = new frmDescripcionCancelacion(this, info.UUID);
                                                Descripcion.ShowDialog();
                                                if (this.Tag != null)
                                                {
                                                    if (this.Tag.ToString() != string.Empty)
                                                    {
                                                        Cursor.Current = Cursors.WaitCursor;
                                                        if (this.Tag.ToString() == "1")
                                                        {
                                                            Cursor.Current = Cursors.WaitCursor;

                                                                    // The cancellation request takes an array of folios;
                                                                    // here it always holds exactly one, the UUID of the
                                                                    // reloaded record.
                                                                    cancelacioncfdi.Folios[] listado = new cancelacioncfdi.Folios[1];
                                                                    cancelacioncfdi.Folios folios = new cancelacioncfdi.Folios();
                                                                    folios.UUID = info.UUID;
                                                                    listado[0] = folios;
                                                                    // The signed request file
                                                                    // xml_cancelacion_firmado.xml is expected in the
                                                                    // application's startup folder. The same path is
                                                                    // handed to the status form below, so both steps
                                                                    // must use the same Ruta.
                                                                    String Ruta = Application.StartupPath;

                                                                    // A false result means no request file was produced.
                                                                    // The user is told to retry, and the receipt state
                                                                    // stays as it was.
                                                                    if (GenerarXMLCancelacionKonesh(Ruta, listado))
                                                                    {
                                                                        Cursor.Current = Cursors.WaitCursor;

                                                                        // The status form gets mode 2, a one-item label list
                                                                        // and the signed file path. The label is "F "
                                                                        // followed by Serie and Folio with no space between
                                                                        // them, so Serie "A" with Folio 15 gives "F A15".
                                                                        frmEstatusTimbrado EstadoTimbrado = new frmEstatusTimbrado(this.MdiParent, 2, new string[] { "F " + info.Serie + info.Folio }, Ruta + "\\xml_cancelacion_firmado.xml");
                                                                        EstadoTimbrado.ShowDialog();

                                                                        // The status form's outcome is read from the MDI
                                                                        // parent's Tag; only "1" stores the cancellation. If
                                                                        // that Tag is null, ToString throws and the outer
                                                                        // catch reports it.
                                                                        if (this.MdiParent.Tag.ToString() == "1")
                                                                        {
                                                                            Cursor.Current = Cursors.WaitCursor;
                                                                            // Storing 2 here means a later delete of the same
                                                                            // receipt takes the state-2 manual branch instead of
                                                                            // sending another request.
                                                                            info.EstadoActual = 2;
                                                                            if (Nomina.Cancelar(info) > 0)
                                                                            {
                                                                                Cursor.Current = Cursors.WaitCursor;
                                                                                RefrescarDatos();
                                                                                TabControlNominas.SelectedIndex = 0;
                                                                            }
                                                                            else
                                                                            {
                                                                                Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        Funcion.MensajeCronox("No se ha sido posible generar el xml de cancelación. Por favor intente nuevamente.", MensajeTipoCronox.Información);
                                                                    }
                                                        }
                                                        else
                                                        {
                                                            // Any non-empty reply other than "1" means the user
                                                            // chose not to send a request, so the receipt can
                                                            // only be marked cancelled (state 1) after a manual
                                                            // check on the portal.
                                                            if (Funcion.MensajeCronox("Es responsabilidad del usuario REVISAR en el portal del SAT que su factura esté cancelada, oprima el botón SI cuando lo haya corroborado en el portal del SAT. ¿Marcar la factura como cancelada?", MensajeTipoCronox.Pregunta, 320, 200) == DialogResult.Yes)
                                                            {
                                                                Cursor.Current = Cursors.WaitCursor;
                                                                info.EstadoActual = 1;
                                                                if (Nomina.Cancelar(info) > 0)
                                                                {
                                                                    Cursor.Current = Cursors.WaitCursor;
                                                                    Funcion.MensajeCronox("Se ha cancelado con éxito la nómina.", MensajeTipoCronox.Información);
                                                                    RefrescarDatos();
                                                                    TabControlNominas.SelectedIndex = 0;
                                                                }
                                                                else
                                                                {
                                                                    Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                #endregion
                                                break;
                                            // This provider's request is written and signed as the
                                            // first provider's, into xml_cancelacion_firmado.xml.
                                            case 1:
                                                #region
                                                {
                                                    // Same reply protocol through this.Tag as case 0:
                                                    // null or empty does nothing, "1" sends a request,
                                                    // anything else asks for manual confirmation.
                                                    frmDescripcionCancelacion Descripcion1 = new frmDescripcionCancelacion(this, info.UUID);
                                                    Descripcion1.ShowDialog();
                                                    if (this.Tag != null)
                                                    {
                                                        if (this.Tag.ToString() != string.Empty)
                                                        {
                                                            Cursor.Current = Cursors.WaitCursor;
                                                            if (this.Tag.ToString() == "1")
                                                            {
                                                                Cursor.Current = Cursors.WaitCursor;

                                                                // Builds the single-folio array inline with the UUID
                                                                // of the reloaded record and writes the request to
                                                                // the startup folder.
                                                                if (GenerarXMLCancelacionKonesh(Application.StartupPath, new cancelacioncfdi.Folios[] { new cancelacioncfdi.Folios { UUID = info.UUID } }))
                                                                {
                                                                            // Differs from case 0 only in the mode number passed
                                                                            // to the status form (6 instead of 2). The signed
                                                                            // file path is the same.
                                                                            frmEstatusTimbrado EstadoTimbrado = new frmEstatusTimbrado(this.MdiParent, 6, new string[] { "F " + info.Serie + info.Folio }, Application.StartupPath + "\\xml_cancelacion_firmado.xml");
                                                                            EstadoTimbrado.ShowDialog();

                                                                            // As in case 0, only "1" in the MDI parent's Tag
                                                                            // stores state 2.
                                                                            if (this.MdiParent.Tag.ToString() == "1")
                                                                            {
                                                                                Cursor.Current = Cursors.WaitCursor;
                                                                                info.EstadoActual = 2;
                                                                                if (Nomina.Cancelar(info) > 0)
                                                                                {
                                                                                    Cursor.Current = Cursors.WaitCursor;
                                                                                    RefrescarDatos();
                                                                                    TabControlNominas.SelectedIndex = 0;
                                                                                }
                                                                                else
                                                                                {
                                                                                    Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                                }
                                                                            }
                                                                }
                                                                else
                                                                    Funcion.MensajeCronox("No se ha sido posible generar el xml de cancelación. Por favor intente nuevamente.", MensajeTipoCronox.Información);
                                                            }
                                                            else
                                                            {
                                                                // Manual route for this provider. On success it
                                                                // refreshes and switches tabs but, unlike the other
                                                                // manual branches, shows no success message.
                                                                if (Funcion.MensajeCronox("Es responsabilidad del usuario REVISAR en el portal del SAT que su factura esté cancelada, oprima el botón SI cuando lo haya corroborado en el portal del SAT. ¿Marcar la factura como cancelada?", MensajeTipoCronox.Pregunta, 320, 200) == DialogResult.Yes)
                                                                {
                                                                    Cursor.Current = Cursors.WaitCursor;
                                                                    info.EstadoActual = 1;
                                                                    if (Nomina.Cancelar(info) > 0)
                                                                    {
                                                                        Cursor.Current = Cursors.WaitCursor;
                                                                        RefrescarDatos();
                                                                        TabControlNominas.SelectedIndex = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The break sits inside the case's braces, so it
                                                    // still ends the switch for case 1.
                                                    break;
                                                }
                                                #endregion
                                            // This provider uses its own folio type and its own
                                            // request generator, but still reads the result from
                                            // the same signed file name in the startup folder.
                                            case 2:
                                                #region
                                                {
                                                    frmDescripcionCancelacion Descripcion2 = new frmDescripcionCancelacion(this, info.UUID);
                                                    Descripcion2.ShowDialog();
                                                    if (this.Tag != null)
                                                    {
                                                        if (this.Tag.ToString() != string.Empty)
                                                        {
                                                            Cursor.Current = Cursors.WaitCursor;
                                                            if (this.Tag.ToString() == "1")
                                                            {
                                                                Cursor.Current = Cursors.WaitCursor;

                                                                // cancelacioncfdiATEB.Folios is a different type
                                                                // from cancelacioncfdi.Folios, so the two arrays
                                                                // cannot be shared between cases.
                                                                cancelacioncfdiATEB.Folios[] listado = new cancelacioncfdiATEB.Folios[1];
                                                                cancelacioncfdiATEB.Folios folios = new cancelacioncfdiATEB.Folios();
                                                                folios.UUID = info.UUID;
                                                                listado[0] = folios;
                                                                String Ruta = Application.StartupPath;

                                                                // A false result shows the retry message and changes
                                                                // nothing.
                                                                if (GenerarXMLCancelacionATEB(Ruta, listado))
                                                                {
                                                                Cursor.Current = Cursors.WaitCursor;
                                                                // This calls a different status-form constructor: it
                                                                // takes a mode of 8 and the integer 1 where the
                                                                // other cases pass a label array.
                                                                frmEstatusTimbrado EstadoTimbrado = new frmEstatusTimbrado(this.MdiParent, 8, 1, Ruta + "\\xml_cancelacion_firmado.xml");
                                                                EstadoTimbrado.ShowDialog();

                                                                // The same MDI-parent Tag check as the other
                                                                // providers decides whether state 2 is stored.
                                                                if (this.MdiParent.Tag.ToString() == "1")
                                                                {
                                                                            Cursor.Current = Cursors.WaitCursor;
                                                                            info.EstadoActual = 2;
                                                                            if (Nomina.Cancelar(info) > 0)
                                                                            {
                                                                                Cursor.Current = Cursors.WaitCursor;
                                                                                RefrescarDatos();
                                                                                TabControlNominas.SelectedIndex = 0;
                                                                            }
                                                                            else
                                                                            {
                                                                                Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                            }
                                                                        }
                                                                }
                                                                else
                                                                {
                                                                Funcion.MensajeCronox("No se ha sido posible generar el xml de cancelación. Por favor intente nuevamente.", MensajeTipoCronox.Información);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Manual fallback for this provider, identical in
                                                                // effect to case 0: confirm, store state 1, show
                                                                // success, refresh.
                                                                if (Funcion.MensajeCronox("Es responsabilidad del usuario REVISAR en el portal del SAT que su factura esté cancelada, oprima el botón SI cuando lo haya corroborado en el portal del SAT. ¿Marcar la factura como cancelada?", MensajeTipoCronox.Pregunta, 320, 200) == DialogResult.Yes)
                                                                {
                                                                    Cursor.Current = Cursors.WaitCursor;
                                                                    info.EstadoActual = 1;
                                                                    if (Nomina.Cancelar(info) > 0)
                                                                    {
                                                                        Cursor.Current = Cursors.WaitCursor;
                                                                        Funcion.MensajeCronox("Se ha cancelado con éxito la nómina.", MensajeTipoCronox.Información);
                                                                        RefrescarDatos();
                                                                        TabControlNominas.SelectedIndex = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                                #endregion
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // With no UUID there is no provider request to make, so
                                        // the receipt is marked 1 directly, with no extra
                                        // confirmation beyond the first question.
                                        Cursor.Current = Cursors.WaitCursor;
                                        info.EstadoActual = 1;
                                        if (Nomina.Cancelar(info) > 0)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            Funcion.MensajeCronox("Se ha cancelado con éxito la nómina.", MensajeTipoCronox.Información);
                                            RefrescarDatos();
                                            TabControlNominas.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            Funcion.MensajeCronox("No se ha podido cancelar la nómina.", MensajeTipoCronox.Información);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        Funcion.MensajeCronox("Debes seleccionar una venta para poder cancelarla.", MensajeTipoCronox.Información);
            }
            catch (Exception error)
            {
                // Any exception from the lookups, dialogs, parsing or provider steps ends up here
                // and is shown with its stack trace and message.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally { Cursor.Current = Cursors.Default; }
        }
        /// <summary>
        /// Stamps every checked receipt that has no UUID yet, one at a time, and counts the
        /// outcomes in the Exitosos and Errores fields. Each receipt must pass ValidarTotal and
        /// GenerarCFD. The provider service must then report more than zero available stamps before
        /// the stamping status form opens. Each failure stores a reason on the receipt through
        /// ActualizarComentario instead of stopping the loop, and one summary message is shown at
        /// the end.
        /// </summary>
        private void TsbTimbrar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both counters are form fields, so they are zeroed on every run before the loop
                // adds to them.
                Exitosos = 0;
                Errores = 0;
                NominaElectronicaInfo Elemento = new NominaElectronicaInfo();
                NominaElectronicaControl Control = new NominaElectronicaControl();

                int Clave = 0;
                for (int i = 0; i < DgvListaNominas.RowCount; i++)
                {

                    // Rows whose Seleccionar cell is null are skipped. Rows with a non-empty UUID
                    // are treated as already stamped and skipped even when checked.
                    if (DgvListaNominas.Rows[i].Cells["Seleccionar"].Value != null)
                        if ((bool)DgvListaNominas.Rows[i].Cells["Seleccionar"].Value && DgvListaNominas.Rows[i].Cells["UUID"].Value.ToString() == String.Empty)
                        {
                            Clave = int.Parse(DgvListaNominas.Rows[i].Cells["Clave"].Value.ToString());
                            // Receipts that fail the total check are never generated or sent;
                            // their stored reason is the minimum-wage message below.
                            if (ValidarTotal(Clave))
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                // The CFD must be generated before the service is contacted. A
                                // false result records its own reason and does not touch the
                                // service.
                                if (GenerarCFD(Clave))
                                {
                                    #region Timbrado
                                    try
                                    {
                                        // A new service client is created per receipt, and its URL
                                        // is taken from the settings each time.
                                        PribeZa.Timbrado.TimbradoEIT Timbrado = new PribeZa.Timbrado.TimbradoEIT();
                                        Timbrado.Url = Settings.Default.URLWS;

                                        int Cantidad = 0;
                                        // Timbres returns text, which is parsed as a count. A
                                        // parse failure or a service failure lands in the catch
                                        // below and is recorded as a lost connection.
                                        Cantidad = int.Parse(Timbrado.Timbres(Settings.Default.ClienteID));

                                        // A count of zero or less records the "no stamps" reason
                                        // and skips the status form.
                                        if (Cantidad > 0)
                                        {
                                            frmEstatusTimbrado Form = new frmEstatusTimbrado();
                                            // TipoPAC chooses the status form's mode: 0 gives 0, 1
                                            // gives 4 and 2 gives 6. For any other value the
                                            // parameterless form built just above is shown.
                                            switch (Settings.Default.TipoPAC)
                                            {
                                                case 0:
                                                    Form = new frmEstatusTimbrado(this.MdiParent, Clave, 0, true, this);
                                                    break;
                                                case 1:
                                                    Form = new frmEstatusTimbrado(this.MdiParent, Clave, 4, true, this);
                                                    break;
                                                case 2:
                                                    Form = new frmEstatusTimbrado(this.MdiParent, Clave, 6, true, this);
                                                    break;
                                            }

                                            // The status form is given this form, and a non-null
                                            // this.Tag after it closes is counted as a success.
                                            Form.ShowDialog();
                                            if (this.Tag != null)
                                                Exitosos++;
                                            else
                                                Errores++;
                                        }
                                        else
                                        {
                                            Errores++;

                                            Elemento = new NominaElectronicaInfo();
                                            Elemento.ClaveNomina = Clave;
                                            Elemento.MensajeTimbrado = "No existen timbres para realizar el timbrado.";
                                            Control.ActualizarComentario(Elemento);
                                        }
                                    }
                                    catch
                                    {
                                        Errores++;

                                        Elemento = new NominaElectronicaInfo();
                                        Elemento.ClaveNomina = Clave;
                                        Elemento.MensajeTimbrado = "La conexión con el servidor PAC se ha perdió.";
                                        Control.ActualizarComentario(Elemento);
                                    }
                                    #endregion
                                }
                                else
                                {
                                    Errores++;

                                    Elemento = new NominaElectronicaInfo();
                                    Elemento.ClaveNomina = Clave;
                                    Elemento.MensajeTimbrado = "El CFDi no se ha generado correctamente.";
                                    Control.ActualizarComentario(Elemento);
                                }
                            }
                            else
                            {
                                Errores++;

                                Elemento = new NominaElectronicaInfo();
                                Elemento.ClaveNomina = Clave;
                                Elemento.MensajeTimbrado = "El total a pagar no debe ser menor al salario mínimo X el número de días.";
                                Control.ActualizarComentario(Elemento);
                            }
                        }
                }

                // Only the error count decides the summary: one or more errors gives the alert,
                // otherwise a success message, even when nothing was checked.
                if (Errores > 0)
                    Funcion.MensajeCronox("Ocurrieron " + Errores.ToString() + " errores en el proceso.", MensajeTipoCronox.Alerta);
                else
                    Funcion.MensajeCronox("Proceso generado con éxito.", MensajeTipoCronox.Información);

                RefrescarDatos();
                TabControlNominas.SelectedIndex = 0;
                // Unchecking the select-all box raises chkSeleccionar_CheckedChanged (only if it
                // was checked), which clears the Seleccionar cell of every row with a key.
                chkSeleccionar.Checked = false;
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace,error.Message,MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs after every stamping run, including failed ones, together with the cursor
                // reset.
                Funcion.FlushMemory();
            }
        }
        /// <summary>
        /// Writes the selected receipt as a Letter-size PDF and opens it. The file goes under
        /// RutaXMl, in a year folder and then an upper-case month-name folder. The document is
        /// built from these sections in order: header, employee, period, perceptions, overtime,
        /// totals, strings and legend, with small blank paragraphs between them. The issuer's RFC
        /// comes from the general configuration, the receipt from NominaElectronicaControl, and the
        /// employee from EmpleadoControl.
        /// </summary>
        private void TsbImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // As in the delete handler, having no selected row throws and is reported by the
                // catch.
                int Clave = int.Parse(DgvListaNominas.SelectedRows[0].Cells["Clave"].Value.ToString());

                NominaElectronicaControl Control = new NominaElectronicaControl();
                NominaElectronicaInfo Elemento = new NominaElectronicaInfo();
                Elemento.ClaveNomina = Clave;

                List<NominaElectronicaInfo> Elementos = Control.Cargar(Elemento);
                // If no receipt matches the key, nothing is written and no message is shown.
                if (Elementos.Count > 0)
                {
                    Elemento = Elementos[0];


                    ConfiguracionGeneralControl ConConfiguracion = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo InConfiguracion = new ConfiguracionGeneralInfo();
                    // The general configuration supplies the issuer RFC for the page header and
                    // footer and is passed to the header section.
                    InConfiguracion = ConConfiguracion.Cargar();

                    EmpleadoControl ConEmpleado = new EmpleadoControl();
                    EmpleadoInfo InEmpleado = new EmpleadoInfo();

                    InEmpleado.ClaveEmpleado = int.Parse(Elemento.ClaveEmpleado.ToString());
                    List<EmpleadoInfo> InEmpleados = ConEmpleado.Cargar(InEmpleado);

                    // If no employee is found, InEmpleado keeps only its key, and the employee and
                    // period sections are built from that nearly empty object.
                    if (InEmpleados.Count > 0)
                        InEmpleado = InEmpleados[0];


                    // The file name joins the RFC from settings, Serie and Folio with no
                    // separator, and the receiver RFC. For example, settings RFC "AAA", Serie "B",
                    // Folio 7 and receiver "CCC" give AAA_B7_CCC.pdf. The month folder name uses
                    // the current culture's month name in upper case.
                    String Documento = Settings.Default.RutaXMl + "\\" + Elemento.FechaPago.ToString("yyyy") + "\\" + Elemento.FechaPago.ToString("MMMM").ToUpper() + "\\" + Settings.Default.RFC + "_" + Elemento.Serie + Elemento.Folio + "_" + Elemento.RFC + ".pdf";
                    Boolean bandera = true;

                    // An existing file is overwritten only when the user says Yes; otherwise
                    // bandera stays false and the method ends without writing.
                    if (File.Exists(Documento))
                    {
                        bandera = false;
                        if (Funcion.MensajeCronox("Ya existe el archivo. ¿Desea sobreescribirlo?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                            bandera = true;
                    }

                    if (bandera)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        Cursor.Current = Cursors.WaitCursor;
                        // Only the year\month folder is checked. CreateDirectory also builds any
                        // missing parent folders.
                        if (!Directory.Exists(Settings.Default.RutaXMl + "\\" + Elemento.FechaPago.ToString("yyyy") + "\\" + Elemento.FechaPago.ToString("MMMM").ToUpper()))
                        {
                            try
                            {
                                //Creamos el directorio para guardar el PDF
                                Cursor.Current = Cursors.WaitCursor;
                                Directory.CreateDirectory(Settings.Default.RutaXMl + "\\" + Elemento.FechaPago.ToString("yyyy") + "\\" + Elemento.FechaPago.ToString("MMMM").ToUpper());
                            }
                            catch
                            {
                                // When the folder cannot be created, the user picks a new root.
                                // Cancelling ends the method. A chosen folder replaces both
                                // UltimaRuta and RutaXMl in the saved settings, so later PDFs also
                                // go there.
                                Cursor.Current = Cursors.WaitCursor;
                                Funcion.MensajeCronox("El directorio no puede ser creado. Ingrese la ruta donde desea guardar el PDF", MensajeTipoCronox.Información);
                                FolderBrowserDialog FBD = new FolderBrowserDialog();
                                if (Directory.Exists(Settings.Default.UltimaRuta))
                                    FBD.SelectedPath = Settings.Default.UltimaRuta;

                                if (FBD.ShowDialog() != DialogResult.OK)
                                    return;

                                Settings.Default.UltimaRuta = FBD.SelectedPath.ToString();
                                Settings.Default.RutaXMl = FBD.SelectedPath.ToString();
                                Settings.Default.Save();

                                // The path is rebuilt under the new root with the same year, month
                                // and file name pattern.
                                Documento = Settings.Default.RutaXMl + "\\" + Elemento.FechaPago.ToString("yyyy") + "\\" + Elemento.FechaPago.ToString("MMMM").ToUpper() + "\\" + Settings.Default.RFC + "_" + Elemento.Serie + Elemento.Folio + "_" + Elemento.RFC + ".pdf";
                            }
                        }

                        // Letter page with 25-point left, right and top margins and a 50-point
                        // bottom margin, which leaves room at the bottom of each page.
                        iTextSharp.text.Document Doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 25, 25, 25, 50);
                        //Establecemos el lugar donde se creara el archivo
                        iTextSharp.text.pdf.PdfWriter Write;
                        try
                        {
                            // FileMode.Create empties an existing file. Any failure while opening
                            // the stream or setting up the writer shows the "file is open" alert
                            // and leaves the method.
                            Write = iTextSharp.text.pdf.PdfWriter.GetInstance(Doc, new System.IO.FileStream(Documento, System.IO.FileMode.Create));
                            Write.ViewerPreferences = 128;

                            EncabezadoPie Info = new EncabezadoPie();

                            // The page-event handler is registered before Doc.Open and gets the
                            // issuer RFC, the receiver RFC, and Serie and Folio joined by a space.
                            Write.PageEvent = Info;
                            Info.Emisor = InConfiguracion.RFC;
                            Info.Receptor = Elemento.RFC;
                            Info.Folio = Elemento.Serie + " " + Elemento.Folio;
                        }
                        catch { Funcion.MensajeCronox("El archivo se encuentra abierto. No se puede reemplazar.",MensajeTipoCronox.Alerta); return; }

                        // The document must be open before any Add. Sections are added in the
                        // order they appear on the page.
                        Doc.Open();

                        iTextSharp.text.pdf.PdfPTable tableEmpresa = GenerarEncabezado(InConfiguracion, Elemento);
                        Doc.Add(tableEmpresa);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 8)));

                        iTextSharp.text.pdf.PdfPTable tablaEmpleado = GenerarEmpleado(InEmpleado);
                        Doc.Add(tablaEmpleado);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaPeriodo = GenerarPeriodo(InEmpleado, Elemento);
                        Doc.Add(tablaPeriodo);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaConceptos = GenerarPercepciones(Elemento);
                        Doc.Add(tablaConceptos);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaHoras = GenerarHoras(Elemento);
                        Doc.Add(tablaHoras);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaTotales = GenerarTotales(Elemento);
                        Doc.Add(tablaTotales);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaCadenas = GenerarCadenas(Elemento);
                        Doc.Add(tablaCadenas);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        iTextSharp.text.pdf.PdfPTable tablaVariable4 = GenerarLeyenda();
                        Doc.Add(tablaVariable4);

                        Doc.Add(new iTextSharp.text.Paragraph(" ", iTextSharp.text.FontFactory.GetFont("Arial", 6)));

                        // Close finishes writing the PDF. It must come before the file is opened
                        // below.
                        Doc.Close();

                        Process Reporte = new System.Diagnostics.Process();
                        // Starting the PDF by its file name relies on the system opening it with
                        // the program associated with .pdf files.
                        Reporte.StartInfo.FileName = Documento;
                        Reporte.Start();
                    }
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }
        /// <summary>
        /// Shared key filter for several text boxes, chosen by the control's Name. A box that is
        /// renamed or not listed falls to the digits-only default. Assigning true to e.Handled
        /// discards the typed key.
        /// </summary>
        private void TxtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox Caja = (TextBox)sender;

                switch (Caja.Name)
                {
                    // The salary box accepts digits plus a single decimal point. Once the text
                    // contains a point, a second one is rejected here before the general check.
                    case "TxtSueldo":
                        String Texto = Caja.Text;
                        if(Texto.Contains("."))
                            if (e.KeyChar.Equals('.'))
                            {

                                // This break leaves the switch, so a rejected point skips
                                // ValidarCaracter, but the Enter check below still runs.
                                e.Handled = true;
                                break;
                            }
                    
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros,".");
                        break;
                    case "TxtNombre":
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Letras, "");
                        break;
                    case "TxtMovil":
                        // The mobile box also lets "*" through, in addition to digits.
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "*");
                        break;
                    default:
                        e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "");
                        break;
                }

                // Enter moves focus to the next control by sending Tab. This check runs for every
                // box after its own rule has been applied.
                if (e.KeyChar == Convert.ToChar(Keys.Enter))
                    SendKeys.Send("{Tab}");
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void txtDecimales_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox Caja = (TextBox)sender;
                // ValidarDecimales receives the box's current text together with the key event,
                // and its result decides whether the key is discarded.
                e.Handled = Funcion.ValidarDecimales(Caja.Text, e);

                if (e.KeyChar == Convert.ToChar(Keys.Enter))
                    SendKeys.Send("{Tab}");
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter button only refreshes the grid; afterwards the form's Cursor property
                // is set back to the default.
                RefrescarDatos();
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally { Cursor = Cursors.Default; }
        }
        private void chkSeleccionar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs each time the select-all box changes and copies its state into every row.
                for (int i = 0; i < DgvListaNominas.RowCount; i++)
                {
                    // Rows without a key are left untouched, so only real receipts are checked or
                    // unchecked.
                    if (DgvListaNominas.Rows[i].Cells["Clave"].Value != null)
                    {
                        DgvListaNominas.Rows[i].Cells["Seleccionar"].Value = chkSeleccionar.Checked;
                    }
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void btnRecalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-empty name is taken as proof that an employee was picked. The key itself
                // comes from the name box's Tag, set in CargarBusquedaEmpleado.
                if (txtNombreEmpleado.Text != string.Empty)
                    CalcularTotales(int.Parse(txtNombreEmpleado.Tag.ToString()));
                else
                    Funcion.MensajeCronox("Seleccione primero un empleado.", MensajeTipoCronox.Información);                
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void btnDetalles_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNombreEmpleado.Text != string.Empty)
                {
                    // The details dialog receives the form's CalculoNomina as it stands at the
                    // moment of the click.
                    Calculos d = new Calculos(CalculoNomina);
                    d.ShowDialog();
                }
                else
                    Funcion.MensajeCronox("Seleccione primero un empleado.", MensajeTipoCronox.Información);                
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The search dialog gets this form and reports the chosen row through this.Tag.
                Busquedas Busquedas = new Busquedas(this, "empleados",false, "Empleados");
                Busquedas.ShowDialog();

                // this.Tag is used by several dialogs in this file with different types: text here
                // for cancellation, a non-null marker for stamping, and a DataGridViewRow here. A
                // value of any other type makes this cast throw, and the catch reports it.
                if (this.Tag != null)
                {
                    DataGridViewRow row = (DataGridViewRow)this.Tag;
                    CargarBusquedaEmpleado(row);
                }
                // The search dialog is disposed only after the chosen row has been read from
                // this.Tag.
                Busquedas.Dispose();
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace,error.Message,MensajeTipoCronox.Inesperado);
            }
            finally { Cursor.Current = Cursors.Default; }
        }
        private void CargarBusquedaEmpleado(DataGridViewRow empleado)
        {
            try
            {
                // The four detail grids are emptied before the lookup, so they stay empty if the
                // employee is not found.
                dgvPercepciones.Rows.Clear();
                dgvDeducciones.Rows.Clear();
                dgvHorasExtra.Rows.Clear();
                dgvIncapacidades.Rows.Clear();


                EmpleadoInfo InEmpleado = new EmpleadoInfo();
                // The employee key is read from the Clave cell of the row chosen in the search
                // dialog.
                InEmpleado.ClaveEmpleado = int.Parse(empleado.Cells["Clave"].Value.ToString());
                List<EmpleadoInfo> Infos = new EmpleadoControl().Cargar(InEmpleado);
                if(Infos.Count > 0)
                {
                    InEmpleado = Infos[0];
                    txtNombreEmpleado.Text = InEmpleado.Nombre;
                    // The key is kept in the name box's Tag, which btnRecalcular_Click later
                    // parses to recalculate for the same employee.
                    txtNombreEmpleado.Tag = InEmpleado.ClaveEmpleado;

                    // Totals are calculated only when the employee was found; otherwise the name
                    // box keeps its earlier text and Tag.
                    CalcularTotales(InEmpleado.ClaveEmpleado);
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally { Cursor.Current = Cursors.Default; }
        }
        #endregion

        #region Metodos publicos
        /// <summary>
        /// Shows the receipt with the given key alone in the list grid, switches to the second tab
        /// and enables the form's controls. NominasCargadas is replaced with the result, so it
        /// holds at most what Cargar returns for that key.
        /// </summary>
        public void CargarBusqueda(int clave)
        {
            try
            {
                // Selecting tab 0 and then tab 1 makes the second assignment a real change even
                // when tab 1 is already showing, so selection-change handling runs.
                TabControlNominas.SelectedIndex = 0;
                TabControlNominas.SelectedIndex = 1;
                try
                {
                    NominaElectronicaControl Control = new NominaElectronicaControl();
                    NominaElectronicaInfo Elemento = new NominaElectronicaInfo();

                    Elemento.ClaveNomina = clave;

                    NominasCargadas = Control.Cargar(Elemento);
                    if (NominasCargadas.Count > 0)
                    {
                        DgvListaNominas.DataSource = NominasCargadas;
                        DgvListaNominas.Refresh();
                    }
                    else
                    {
                        // With no match, editing is disabled and the grid is still bound to the
                        // empty list, which clears the rows it showed before.
                        TsbEditar.Enabled = false;
                        DgvListaNominas.DataSource = NominasCargadas;
                    }

                    // The control is disposed only on the success path; if Cargar throws, this
                    // line is skipped.
                    Control.Dispose();
                    
                }
                catch (SystemException error)
                {
                    Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs after both try blocks, so the controls are enabled even when loading failed.
            Habilitar_Deshabilitar(true);
        }
        #endregion
    }
}
