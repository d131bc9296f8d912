/*
 * Backs the employee form with its data logic: it saves the barcode picture to a file, turns the
 * form's controls into an EmpleadoInfo and stores it, finds an employee in the loaded list and
 * loads it through the grid, and switches the form between browsing and editing. AsignarValores
 * reads the flags RegistroNuevo and altarapida to choose which key to send and how many fields to
 * check, and it reads DatosValidos after each call to the shared validating handler.
 * Habilitar_Deshabilitar is the mode switch: true locks the fields and enables the toolbar, and
 * false unlocks them and shows Save and Cancel. Both CargarBusqueda overloads end by calling it
 * with true, except when their lookup returns early.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using PresentationControls;
using System.Drawing;

namespace PribeZa
{
    public partial class Empleados : Form
    {
        /// <summary>
        /// Writes the image in the barcode box to a path the user picks. The wait cursor is set
        /// first and is put back in the finally block, whether the save succeeds, is cancelled or
        /// throws.
        /// </summary>
        private void btnGuardarImagen_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Imagen | *.jpg";
                // Cancelling the dialog skips both the save and the success message, so nothing
                // else happens.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // If the box holds no image, or the file can't be written, the exception goes
                    // to the catch below and is shown in the error dialog instead of reaching the
                    // form.
                    pbxCodigoBarras.Image.Save(dialog.FileName);
                    Funcion.MensajeCronox("Se ha guardado la imagen con éxito.", MensajeTipoCronox.Información);
                };
            }
            catch (Exception error)
            {
                // The error dialog gets the stack trace as well as the message.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #region funciones        
        /// <summary>
        /// Asigna valores al empleado
        /// </summary>
        /// <returns></returns>
        private bool AsignarValores()
        {
            // Builds an EmpleadoInfo from the form in a fixed order, saves it, and returns true
            // only when the save succeeds. Each required field is checked by calling
            // TxtTexto_Validating on its control and then reading DatosValidos, so the code relies
            // on that handler to set the flag. The first failed check returns false at once, and
            // no later field is read or checked.
            bool aux;
            EmpleadoInfo empleado = new EmpleadoInfo();
            // A new record is sent with key 0. An existing record reuses the key shown in
            // txtClave, which must parse as a short.
            if (RegistroNuevo == 1)
            {
                empleado.ClaveEmpleado = 0;
            }
            else
            {
                empleado.ClaveEmpleado = short.Parse(txtClave.Text);
            }
            // The name is checked before any other field is read, so an invalid name stops the
            // save before anything else is examined.
            TxtTexto_Validating(TxtNombre, new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            empleado.Nombre = TxtNombre.Text;
            TxtTexto_Validating(TxtNumeroEmpleado ,new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            // This runs only after the employee number has passed its check, and int.Parse still
            // requires a whole number in int range.
            empleado.NumeroEmpleado = int.Parse(TxtNumeroEmpleado.Text);

            // The record gets its own Bitmap, built from the form's current photo instead of
            // holding the Fotografia instance itself.
            empleado.FotografiaGuardar = new Bitmap(this.Fotografia);

            // Only an inactive employee gets FechaInactivo. An active employee leaves that field
            // at whatever EmpleadoInfo starts with.
            if (CbxEstado.Checked)
            {
                empleado.EstadoEmpresa = "Activo";
            }
            else
            {
                empleado.EstadoEmpresa = "Inactivo";
                empleado.FechaInactivo = DtpFechaInactivo.Value;
            }
            // SelectedItem.ToString() needs an item selected in DdlEstados. EstadoCivil, Sexo and
            // FormaPago store the selected index itself, so -1 is stored when nothing is selected.
            empleado.Estado = DdlEstados.SelectedItem.ToString();
            // The postal code is stored here for both full and quick registration, but it is
            // validated only further down, in the full-form branch.
            empleado.CodigoPostal = TxtCodigoPostal.Text;            
            empleado.EstadoCivil = DdlEstadoCivil.SelectedIndex;                        
            empleado.Sexo = DdlSexo.SelectedIndex;
            empleado.FechaNacimiento = DtpFechaNacimiento.Value;
            // An empty password box stores 0, and any other text must parse as an int.
            empleado.Password = txtPassword.Text == string.Empty ? 0 : int.Parse(txtPassword.Text);


            empleado.Departamento = TxtDepartamento.Text;
            empleado.FormaPago = DdlFormaPago.SelectedIndex;
            empleado.FechaIngreso = DtpFechaIngreso.Value;
            empleado.Supervisor = CbxSupervisor.Checked;
            empleado.UsarSoloClave = CbxUsarSoloClave.Checked;

            // The creating user comes from the application settings, not from the form.
            empleado.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
            // The export number is optional; once it is given, the period type, days and start
            // below are required too.
            if (txtNumeroNomipaq.Text != string.Empty)
            {
                empleado.NumeroNomipaq = txtNumeroNomipaq.Text;
            }
            // Each of the three checks below reads its period field only when the export number is
            // filled in. If the number is present and the field is empty, an alert is shown and
            // the method returns false. With no number, all three are skipped without a message.
            if (txtTipoPeriodoNomipaq.Text != string.Empty && txtNumeroNomipaq.Text != string.Empty)
            {
                empleado.TipoPeriodoNomipaq = txtTipoPeriodoNomipaq.Text;
            }
            else if (txtNumeroNomipaq.Text != string.Empty)
            {
                Funcion.MensajeCronox("Ingrese el tipo de periodo para Nomipaq", MensajeTipoCronox.Alerta);
                return false;
            }
            if (txtDiasPeriodoNomipaq.Text != string.Empty && txtNumeroNomipaq.Text != string.Empty)
            {
                empleado.DiasPeriodoNomipaq = int.Parse(txtDiasPeriodoNomipaq.Text);
            }
            else if (txtNumeroNomipaq.Text != string.Empty)
            {
                Funcion.MensajeCronox("Ingrese los días del periodo para Nomipaq", MensajeTipoCronox.Alerta);
                return false;
            }
            // The date picker is compared by its displayed text: a date that shows as 01/01/1900
            // counts as not chosen. Because of this, the check depends on the picker's display
            // format.
            if (dtpInicioPeriodoNomipaq.Text != "01/01/1900" && txtNumeroNomipaq.Text != string.Empty)
            {
                empleado.InicioPeriodoNomipaq = dtpInicioPeriodoNomipaq.Value;
            }
            else if (txtNumeroNomipaq.Text != string.Empty)
            {
                Funcion.MensajeCronox("Ingrese la fecha del inicio del periodo para Nomipaq", MensajeTipoCronox.Alerta);
                return false;
            }
            // An altarapida value of 0 means the full form, where every section below is validated
            // and copied. Any other value takes the quick-registration branch, which fills only
            // the schedule, salary and overtime flag.
            if (altarapida == 0)
            {
                TxtTexto_Validating(TxtDireccion, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                empleado.Domicilio = TxtDireccion.Text;
                TxtTexto_Validating(TxtTelefono, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                empleado.Telefono = TxtTelefono.Text;
                // An optional field left empty is stored as the literal "(Vacío)" instead of an
                // empty string. Social security, e-mail and area below follow the same pattern.
                if (TxtMovil.Text == string.Empty)
                {
                    empleado.Movil = "(Vacío)";
                }
                else
                {
                    empleado.Movil = TxtMovil.Text;
                }
                TxtTexto_Validating(TxtCiudad, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                empleado.Ciudad = TxtCiudad.Text;
                TxtTexto_Validating(TxtCodigoPostal, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }               

                // RFC and CURP are required only when the intFacturaElectronica setting is above
                // zero. Habilitar_Deshabilitar uses the same condition to show their required
                // markers.
                if (Properties.Settings.Default.intFacturaElectronica > 0)
                {
                    TxtTexto_Validating(txtRFC, new System.ComponentModel.CancelEventArgs());
                    if (!DatosValidos)
                    {
                        return false;
                    }

                    TxtTexto_Validating(txtCurp, new System.ComponentModel.CancelEventArgs());
                    if (!DatosValidos)
                    {
                        return false;
                    }
                }

                // The fiscal regime is checked on every full-form save, and its text is turned
                // into a code further down.
                TxtTexto_Validating(cmbRegimenFiscal, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }

                if (TxtSeguro.Text == string.Empty)
                {
                    empleado.SeguroSocial = "(Vacío)";
                }
                else
                {
                    empleado.SeguroSocial = TxtSeguro.Text;
                }
                if (TxtCorreo.Text == string.Empty)
                {
                    empleado.CorreoElectronico = "(Vacío)";
                }
                else
                {
                    empleado.CorreoElectronico = TxtCorreo.Text;
                }
                if (TxtArea.Text == string.Empty)
                {
                    empleado.Area = "(Vacío)";
                }
                else
                {
                    empleado.Area = TxtArea.Text;
                }
                // The department is validated here although its text was already copied into the
                // record near the top, so an invalid department still stops the save.
                TxtTexto_Validating(TxtDepartamento, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                TxtTexto_Validating(TxtPuesto, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                empleado.Puesto = TxtPuesto.Text;

                if (Properties.Settings.Default.intFacturaElectronica > 0)
                {
                    if (!DatosValidos)
                    {
                        return false;
                    }
                    // The base and daily salary checks pass null instead of a CancelEventArgs, so
                    // their result is read only from DatosValidos.
                    TxtTexto_Validating(txtSueldoBase, null);
                    if (!DatosValidos)
                    {
                        return false;
                    }
                    TxtTexto_Validating(txtSueldoDiario, null);
                    if (!DatosValidos)
                    {
                        return false;
                    }
                }

                TxtTexto_Validating(TxtHorario, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                // The schedule keys and the update date come from form fields, not from
                // TxtHorario's text; the box itself is only passed through the validator.
                empleado.ClaveHorario = ClaveHorario;
                empleado.ClaveHorarioAnterior = ClaveHorarioAnterior;
                empleado.FechaActualizarHorario = FechaActualizar;
                TxtTexto_Validating(TxtRetardosFalta, null);
                if (!DatosValidos)
                {
                    return false;
                }
                empleado.RetardosFalta = int.Parse(TxtRetardosFalta.Text);
                TxtTexto_Validating(TxtSueldo, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                // The salary is converted only when TxtSueldo.Tag is "0" and the text holds an
                // amount above zero; otherwise Sueldo takes whatever the Tag already holds. After
                // a conversion the Tag is no longer "0", so saving again does not divide the
                // amount a second time.
                if ((TxtSueldo.Tag.ToString() ==  "0") && (double.Parse(TxtSueldo.Text, System.Globalization.NumberStyles.Currency) > 0))
                {
                    double salario = 0;
                    // The Text is parsed again with the same Currency style used just above, so a
                    // value with a currency sign is read correctly.
                    double.TryParse(TxtSueldo.Text, System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.CurrentCulture, out salario);
                    // The text is rewritten as a plain number so the cases below can parse it with
                    // the default style. The Tag first holds the raw double, and each case then
                    // replaces it with a string.
                    TxtSueldo.Text = salario.ToString();
                    TxtSueldo.Tag = salario;
                    // The period index picks the divisors. For example, 1,600.00 with index 2
                    // gives Tag = 1600 / 8 / 7 ≈ 28.57, while index 0 keeps 1600. An index outside
                    // 0 to 5 leaves the raw double in the Tag.
                    switch (DdlPeriodoSueldo.SelectedIndex)
                    {
                        case 0:
                            TxtSueldo.Tag = double.Parse(TxtSueldo.Text.ToString()).ToString();
                            break;
                        case 1:
                            TxtSueldo.Tag = (double.Parse(TxtSueldo.Text.ToString()) / 8).ToString(); // periodo diario
                            break;
                        case 2:
                            TxtSueldo.Tag = (double.Parse(TxtSueldo.Text.ToString()) / 8 / 7).ToString(); // periodo semanal
                            break;
                        case 3:
                            TxtSueldo.Tag = (double.Parse(TxtSueldo.Text.ToString()) / 8 / 14).ToString(); // catorcenal
                            break;
                        case 4:
                            TxtSueldo.Tag = (double.Parse(TxtSueldo.Text.ToString()) / 8 / 15).ToString(); // quincenal
                            break;
                        case 5:
                            TxtSueldo.Tag = (double.Parse(TxtSueldo.Text.ToString()) / 8 / 30.4).ToString(); // mensual
                            break;
                    }
                    // The box is shown again in currency format with two decimals, while the
                    // divided value stays in the Tag for the next step.
                    TxtSueldo.Text = salario.ToString("C2");
                }
                // Sueldo is always read from the Tag, never from the visible text.
                empleado.Sueldo = double.Parse(TxtSueldo.Tag.ToString());

                // Overtime details are read only when overtime is checked. When it is off, only
                // PagarTiempoExtra = 0 is set, and the other overtime fields keep their defaults.
                if (CbxTiempoExtra.Checked)
                {
                    empleado.PagarTiempoExtra = 1;
                    TxtTexto_Validating(TxtPorcentajeSueldo, null);
                    if (!DatosValidos)
                    {
                        return false;
                    }
                    empleado.PorcentajePagarExtra = int.Parse(TxtPorcentajeSueldo.Text);
                    TxtTexto_Validating(TxtLimiteHorasExtra, null);
                    if (!DatosValidos)
                    {
                        return false;
                    }
                    TxtTexto_Validating(txtConciderarTiempoExtra, null);
                    if (!DatosValidos)
                    {
                        return false;
                    }
                    // The limit and the threshold are parsed only after all three overtime checks
                    // have passed.
                    empleado.LimiteTiempoExtra = short.Parse(TxtLimiteHorasExtra.Text);
                    empleado.ConsiderarTiempoExtra = int.Parse(txtConciderarTiempoExtra.Text);
                    empleado.ExtraSinPermiso = CbxSinPermiso.Checked;
                }
                else
                {
                    empleado.PagarTiempoExtra = 0;
                }
                empleado.SalidaLaboral = CbxSalidasLaborales.Checked;
                // Each vacation box is optional: an empty box leaves its field unset, and any text
                // must parse as a short. Habilitar_Deshabilitar fills these boxes with "0" for new
                // records.
                if (TxtVacaciones1.Text != string.Empty)
                {
                    empleado.DiasInicioVacaciones = short.Parse(TxtVacaciones1.Text);
                }
                if (TxtVacaciones2.Text != string.Empty)
                {
                    empleado.AnioInicioVacaciones = short.Parse(TxtVacaciones2.Text);
                }
                if (TxtVacaciones3.Text != string.Empty)
                {
                    empleado.DiasVacacionesIncremento1 = short.Parse(TxtVacaciones3.Text);
                }
                if (TxtVacaciones4.Text != string.Empty)
                {
                    empleado.AplicarIncremento1Cada = short.Parse(TxtVacaciones4.Text);
                }
                if (TxtVacaciones5.Text != string.Empty)
                {
                    empleado.AnioSegundoIncremento = short.Parse(TxtVacaciones5.Text);
                }
                if (TxtVacaciones6.Text != string.Empty)
                {
                    empleado.DiasVacacionesIncremento2 = short.Parse(TxtVacaciones6.Text);
                }
                if (TxtVacaciones7.Text != string.Empty)
                {
                    empleado.AplicarIncremento2Cada = short.Parse(TxtVacaciones7.Text);
                }
                empleado.RecibeBonoTemprano = CbxBonoTemprano.Checked;
                // Bonus type and amount are read only when the matching check box is on.
                // BonoMarcado turns the bonus list's selection into the stored type, and an empty
                // amount leaves the amount unset.
                if (CbxBonoTemprano.Checked)
                {
                    empleado.TipoBonoTemprano = BonoMarcado(DdlBonificacionTemprano);
                    empleado.MinutosHolguraBonificacion = DtpMinutosBono.Value;
                    if (TxtMontoTemprano.Text != string.Empty)
                    {
                        empleado.MontoBonoTemprano = double.Parse(TxtMontoTemprano.Text);
                    }
                }
                empleado.RecibeBonoAsistencia = CbxBonoAsistencia.Checked;
                if (CbxBonoAsistencia.Checked)
                {
                    empleado.TipoBonoAsistencia = BonoMarcado(DdlBonificacionAsistencia);
                    if (TxtMontoAsistencia.Text != string.Empty)
                    {
                        empleado.MontoBonoAsistencia = double.Parse(TxtMontoAsistencia.Text);
                    }
                }
                if (TxtComentarios.Text != string.Empty)
                {
                    empleado.Comentarios = TxtComentarios.Text;
                }
                // An empty supervisor box is stored as key 0.
                if (TxtClaveSupervisor.Text == "")
                {
                    empleado.ClaveSupervisor = 0;
                }
                else
                {
                    empleado.ClaveSupervisor = short.Parse(TxtClaveSupervisor.Text);
                }
            }
            else
            {
                // Quick registration needs at least one schedule. The first schedule returned by
                // HorarioControl.Cargar becomes the employee's schedule, the previous schedule key
                // is set to 1, and the salary comes straight from TxtSueldo.Tag without the period
                // conversion used by the full form.
                HorarioControl control = new HorarioControl();
                List<HorarioInfo> horario = control.Cargar(new HorarioInfo());
                if (horario.Count > 0)
                {
                    empleado.ClaveHorario = horario[0].ClaveHorario;
                    empleado.ClaveHorarioAnterior = 1;
                    empleado.Sueldo = double.Parse(TxtSueldo.Tag.ToString());
                    empleado.PagarTiempoExtra = 0;
                }
                else
                {
                    Funcion.MensajeCronox("No existen horarios en el sistema, por favor cree un horario.", MensajeTipoCronox.Información);
                    return false;
                }
            }
            // The bank account number is optional and is validated only when something is typed.
            // This check runs for both full and quick registration.
            if (txtClabe.Text != string.Empty)
            {
                TxtTexto_Validating(txtClabe, null);
                if (!DatosValidos)
                {
                    return false;
                }
            }

            // Turns the bank list text into its code. Each case takes the three digits before the
            // hyphen, so a text shaped like "NNN-NAME" gives "NNN". Any text not listed, including
            // an empty box, leaves the code empty.
            string codBanco = string.Empty;
            switch (cmbBanco.Text)
            {
                case "002-BANAMEX":
                    codBanco = "002"; break;
                case "006-BANCOMEXT":
                    codBanco = "006"; break;
                case "009-BANOBRAS":
                    codBanco = "009"; break;
                case "012-BBVA BANCOMER":
                    codBanco = "012"; break;
                case "014-SANTANDER":
                    codBanco = "014"; break;
                case "019-BANJERCITO":
                    codBanco = "019"; break;
                case "021-HSBC":
                    codBanco = "021"; break;
                case "030-BAJIO":
                    codBanco = "030"; break;
                case "032-IXE":
                    codBanco = "032"; break;
                case "036-INBURSA":
                    codBanco = "036"; break;
                case "037-INTERACCIONES":
                    codBanco = "037"; break;
                case "042-MIFEL":
                    codBanco = "042"; break;
                case "044-SCOTIABANK":
                    codBanco = "044"; break;
                case "058-BANREGIO":
                    codBanco = "058"; break;
                case "059-INVEX":
                    codBanco = "059"; break;
                case "060-BANSI":
                    codBanco = "060"; break;
                case "062-AFIRME":
                    codBanco = "062"; break;
                case "072-BANORTE":
                    codBanco = "072"; break;
                case "102-THE ROYAL BANK":
                    codBanco = "102"; break;
                case "103-AMERICAN EXPRESS":
                    codBanco = "103"; break;
                case "106-BAMSA":
                    codBanco = "106"; break;
                case "108-TOKYO":
                    codBanco = "108"; break;
                case "110-JP MORGAN":
                    codBanco = "110"; break;
                case "112-BMONEX":
                    codBanco = "112"; break;
                case "113-VE POR MAS":
                    codBanco = "113"; break;
                case "116-ING":
                    codBanco = "116"; break;
                case "124-DEUTSCHE":
                    codBanco = "124"; break;
                case "126-CREDIT SUISSE":
                    codBanco = "126"; break;
                case "127-AZTECA":
                    codBanco = "127"; break;
                case "128-AUTOFIN":
                    codBanco = "128"; break;
                case "129-BARCLAYS":
                    codBanco = "129"; break;
                case "130-COMPARTAMOS":
                    codBanco = "130"; break;
                case "131-BANCO FAMSA":
                    codBanco = "131"; break;
                case "132-BMULTIVA":
                    codBanco = "132"; break;
                case "133-ACTINVER":
                    codBanco = "133"; break;
                case "134-WAL-MART":
                    codBanco = "134"; break;
                case "135-NAFIN":
                    codBanco = "135"; break;
                case "136-INTERBANCO":
                    codBanco = "136"; break;
                case "137-BANCOPPEL":
                    codBanco = "137"; break;
                case "138-ABC CAPITAL":
                    codBanco = "138"; break;
                case "139-UBS BANK":
                    codBanco = "139"; break;
                case "140-CONSUBANCO":
                    codBanco = "140"; break;
                case "141-VOLKSWAGEN":
                    codBanco = "141"; break;
                case "143-CIBANCO":
                    codBanco = "143"; break;
                case "145-BBASE":
                    codBanco = "145"; break;
                case "166-BANSEFI":
                    codBanco = "166"; break;
                case "168-HIPOTECARIA FEDERAL":
                    codBanco = "168"; break;
                case "600-MONEXCB":
                    codBanco = "600"; break;
                case "601-GBM":
                    codBanco = "601"; break;
                case "602-MASARI":
                    codBanco = "602"; break;
                case "605-VALUE":
                    codBanco = "605"; break;
                case "606-ESTRUCTURADORES":
                    codBanco = "606"; break;
                case "607-TIBER":
                    codBanco = "607"; break;
                case "608-VECTOR":
                    codBanco = "608"; break;
                case "610-B&B":
                    codBanco = "610"; break;
                case "614-ACCIVAL":
                    codBanco = "614"; break;
                case "615-MERRILL LYNCH":
                    codBanco = "615"; break;
                case "616-FINAMEX":
                    codBanco = "616"; break;
                case "617-VALMEX":
                    codBanco = "617"; break;
                case "618-UNICA":
                    codBanco = "618"; break;
                case "619-MAPFRE":
                    codBanco = "619"; break;
                case "620-PROFUTURO":
                    codBanco = "620"; break;
                case "621-CB ACTINVER":
                    codBanco = "621"; break;
                case "622-OACTIN":
                    codBanco = "622"; break;
                case "623-SKANDIA":
                    codBanco = "623"; break;
                case "626-CBDEUTSCHE":
                    codBanco = "626"; break;
                case "627-ZURICH":
                    codBanco = "627"; break;
                case "628-ZURICHVI":
                    codBanco = "628"; break;
                case "629-SU CASITA":
                    codBanco = "629"; break;
                case "630-CB INTERCAM":
                    codBanco = "630"; break;
                case "631-CI BOLSA":
                    codBanco = "631"; break;
                case "632-BULLTICK CB":
                    codBanco = "632"; break;
                case "633-STERLING":
                    codBanco = "633"; break;
                case "634-FINCOMUN":
                    codBanco = "634"; break;
                case "636-HDI SEGUROS":
                    codBanco = "636"; break;
                case "637-ORDER":
                    codBanco = "637"; break;
                case "638-AKALA":
                    codBanco = "638"; break;
                case "640-CB JPMORGAN":
                    codBanco = "640"; break;
                case "642-REFORMA":
                    codBanco = "642"; break;
                case "646-STP":
                    codBanco = "646"; break;
                case "647-TELECOMM":
                    codBanco = "647"; break;
                case "648-EVERCORE":
                    codBanco = "648"; break;
                case "649-SKANDIA":
                    codBanco = "649"; break;
                case "651-SEGMTY":
                    codBanco = "651"; break;
                case "652-ASEA":
                    codBanco = "652"; break;
                case "653-KUSPIT":
                    codBanco = "653"; break;
                case "655-SOFIEXPRESS":
                    codBanco = "655"; break;
                case "656-UNAGRA":
                    codBanco = "656"; break;
                case "659-OPCIONES EMPRESARIALES DEL NOROESTE":
                    codBanco = "659"; break;
                case "901-CLS":
                    codBanco = "901"; break;
                case "902-INDEVAL":
                    codBanco = "902"; break;
                case "670-LIBERTAD":
                    codBanco = "670"; break;

            }

            // Maps the regime description to its code, from "2" to "10". The combo text must match
            // character for character, and any other text leaves the code empty.
            string codregimen = string.Empty;
            switch (cmbRegimenFiscal.Text)
            {
                case "Sueldos y Salarios":
                    codregimen = "2"; break;
                case "Jubilados":
                    codregimen = "3"; break;
                case "Pensionados":
                    codregimen = "4"; break;
                case "Asimilados a Salarios, Miembros de las Sociedades Cooperativas de Producción":
                    codregimen = "5"; break;
                case "Asimilados a Salarios, Integrantes de Sociedades y Asociaciones Civiles":
                    codregimen = "6"; break;
                case "Asimilados a Salarios, Miembros de Consejos Directivos, Vigilancia, Consultivos, Honorarios a Administradores, Comisarios y Gerentes Generales":
                    codregimen = "7"; break;
                case "Asimilados a Salarios, Actividad Empresarial (Comisionistas)":
                    codregimen = "8"; break;
                case "Asimilados a Salarios, Honorarios Asimilados a Salarios":
                    codregimen = "9"; break;
                case "Asimilados a Salarios, Ingresos Acciones o Títulos Valor":
                    codregimen = "10"; break;                                            
            }                      

            //guardar en BD
            empleado.RFC = txtRFC.Text;
            empleado.CURP = txtCurp.Text;
            empleado.Regimen = codregimen;
            empleado.Clabe = txtClabe.Text;
            empleado.Banco = codBanco;
            empleado.Pais = cboPaises.Text;
            // PagarPrima is stored as 1 when the check box is on and 0 when it is off.
            empleado.PagarPrima = chkPagarPrima.Checked ? int.Parse("1") : int.Parse("0");
            // The payroll block is filled only when the NominaElectronica setting is 1; otherwise
            // these fields keep their defaults.
            if (Properties.Settings.Default.NominaElectronica == 1)
            {
                #region
                empleado.TipoContrato = cmbTipoContrato.Text;
                empleado.TipoJornada = cmbTipoJornada.Text;
                // The risk level is stored as the selected index plus one, so the first item gives
                // "1" and no selection gives "0".
                empleado.RiesgoPuesto = (cmbRiesgoPuesto.SelectedIndex + 1).ToString();
                // An empty salary box stores 0. Other text is parsed with the Currency style, so a
                // currency sign and group separators are accepted.
                empleado.SueldoBase = txtSueldoBase.Text == string.Empty ? 0 : double.Parse(txtSueldoBase.Text, System.Globalization.NumberStyles.Currency);
                empleado.SueldoDiario = txtSueldoDiario.Text == string.Empty ? 0 : double.Parse(txtSueldoDiario.Text, System.Globalization.NumberStyles.Currency);
                // SelectedItem must be an ElementoPercepcion, and its PercepcionID becomes the
                // stored perception key.
                empleado.ClavePercepcion = ((ElementoPercepcion)cmbPercepcion.SelectedItem).PercepcionID;
                #endregion
            }

            // Only the save and the collaborator update are inside this try. A SystemException
            // here is shown to the user, and the method then returns false.
            try
            {
                this.Cursor = Cursors.Default;
                EmpleadoControl control = new EmpleadoControl();
                control.Guardar(empleado);
                if (empleado.Supervisor)
                {
                    int claveEmpleado = 0;
                    // A new record was sent with key 0, so its real key is found by loading
                    // matching employees and taking the first result. If nothing comes back, the
                    // key stays 0.
                    if (empleado.ClaveEmpleado != 0)
                    {
                        claveEmpleado = empleado.ClaveEmpleado;
                    }
                    else
                    {
                        List<EmpleadoInfo> empleados = control.Cargar(empleado);
                        if (empleados.Count > 0)
                        {
                            claveEmpleado = empleados[0].ClaveEmpleado;
                        }
                    }
                    // The collaborator keys are joined into one list that starts with "0", so rows
                    // with keys 12 and 15 give "0,12,15". With an empty grid,
                    // ActualizarColaboradores is not called.
                    if (DgvColaboradores.RowCount != 0)
                    {
                        string cadena = "0";
                        for (int i = 0; i < DgvColaboradores.RowCount ; i++)
                        {
                            // Each key is parsed as a short before it is appended, so a
                            // non-numeric cell throws and lands in the catch below.
                            cadena = cadena + "," + short.Parse(DgvColaboradores.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                        }
                        ActualizarColaboradores(cadena, claveEmpleado);
                    }
                }
                control.Dispose();

                aux = true;
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                aux = false;
            }
            finally
            {
                // The record is disposed on this path whether the save succeeded or failed.
                empleado.Dispose();
            }
            return aux;
        }

        /// <summary>
        /// Busca en la lista de empleados cargados el empleado seleccionado.
        /// </summary>
        /// <returns>
        /// El empleado seleccionado.
        /// </returns>
        private EmpleadoInfo BuscarEmpleado()
        {
            // Needs at least one selected grid row. SelectedRows[0] is read inside the predicate,
            // so the Clave cell is parsed again for each loaded employee checked. Returns null
            // when no loaded employee has that key.
            return EmpleadosCargados.Find(delegate(EmpleadoInfo empleado)
            {
                return empleado.ClaveEmpleado == int.Parse(DgvListaEmpleados.SelectedRows[0].Cells["Clave"].Value.ToString());
            });
        }
        private void CargarBusqueda(string nombre)
        {
            try
            {
                // An empty name only resets the toolbar according to TipoOperacion. A non-empty
                // name is looked up and the employee is loaded.
                if (!nombre.Equals(string.Empty))
                {
                    // The match is an exact, case-sensitive comparison of the full name. If two
                    // loaded employees share a name, the first one is used.
                    EmpleadoInfo empleado = EmpleadosCargados.Find(
                          delegate(EmpleadoInfo empleadoB)
                          {
                              return empleadoB.Nombre.Equals(nombre);
                          }
                          );
                    // When the name isn't in the list, the method returns from inside the try, so
                    // the Habilitar_Deshabilitar call at the end does not run.
                    if (empleado == null)
                    {
                        Funcion.MensajeCronox("No se puede cargar el empleado\n por que no se encuantra en la lista", MensajeTipoCronox.Alerta);
                        return;
                    }
                    // Finds the first grid row whose second column shows the same name and selects
                    // that cell. It then calls the double-click handler with null arguments,
                    // loading the row as if the user had double-clicked it.
                    for (int i = 0; i < DgvListaEmpleados.Rows.Count; i++)
                    {
                        if (DgvListaEmpleados.Rows[i].Cells[1].Value.ToString().Equals(empleado.Nombre))
                        {
                            DgvListaEmpleados.Rows[i].Cells[1].Selected = true;
                            DgvListaEmpleados_MouseDoubleClick(null, null);
                            break;
                        }
                    }
                    // Setting tab 0 first makes the move to tab 1 a real change of index, so a
                    // SelectedIndexChanged handler runs even when tab 1 was already open.
                    TabControlEmpleados.SelectedIndex = 0;
                    TabControlEmpleados.SelectedIndex = 1;
                }
                else
                {
                    // A TipoOperacion of 1 leaves New and quick registration enabled, and any
                    // other value disables them. Edit, delete, report and search are disabled in
                    // both cases.
                    if (TipoOperacion == 1)
                    {
                        TsbNuevo.Enabled = true;
                        tsbAltaRapida.Enabled = true;
                    }
                    else
                    {
                        TsbNuevo.Enabled = false;
                        tsbAltaRapida.Enabled = false;
                    }
                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            // This runs after both branches and after a caught exception, but not after the early
            // return above.
            Habilitar_Deshabilitar(true);
        }
        private void CargarBusqueda(int clave)
        {
            try
            {
                // Same flow as the name overload, but the employee is matched by ClaveEmpleado.
                EmpleadoInfo empleado = EmpleadosCargados.Find(
                    delegate(EmpleadoInfo empleadoB)
                    {
                        return empleadoB.ClaveEmpleado == clave;
                    }
                    );
                if (empleado == null)
                {
                    Funcion.MensajeCronox("No se puede cargar el empleado\n por que no se encuantra en la lista", MensajeTipoCronox.Alerta);
                    return;
                }
                // The grid is searched by its Clave column, and the Nombre cell of the matching
                // row is selected before the double-click handler loads it.
                for (int i = 0; i < DgvListaEmpleados.Rows.Count; i++)
                {
                    if (int.Parse(DgvListaEmpleados.Rows[i].Cells["Clave"].Value.ToString()) == empleado.ClaveEmpleado)
                    {
                        DgvListaEmpleados.Rows[i].Cells["Nombre"].Selected = true;
                        DgvListaEmpleados_MouseDoubleClick(null, null);
                        break;
                    }
                }
                TabControlEmpleados.SelectedIndex = 0;
                TabControlEmpleados.SelectedIndex = 1;
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            Habilitar_Deshabilitar(true);
        }
        /// <summary>
        /// Passing true sets browse mode: toolbar buttons enabled, Save and Cancel hidden, fields
        /// read-only or disabled. Passing false sets edit mode, which is the reverse. On a new
        /// record it also clears the fields and resets the photo.
        /// </summary>
        private void Habilitar_Deshabilitar(bool opcion)
        {
            TsbNuevo.Enabled = opcion;
            TsbEditar.Enabled = opcion;
            TsbEliminar.Enabled = opcion;
            TsbReporte.Enabled = opcion;
            TsbBuscar.Enabled = opcion;
            TsbGuardar.Visible = !opcion;
            TsbCancelar.Visible = !opcion;
            tsbAltaRapida.Enabled = opcion;
            // A new record resets the photo to the placeholder at the form's fixed size, and has
            // no current number or name for the duplicate check to pass over.
            if (RegistroNuevo == 1)
            {
                NumeroActual = 0;
                NombreActual = string.Empty;
                // Fotografia is replaced here and the picture box is resized to match it, so
                // AsignarValores copies this placeholder unless Fotografia changes before the
                // save.
                Fotografia = Funcion.FixedSize(PribeZa.Properties.Resources.SinFoto, Ancho, Alto);
                PbxFotografia.Height = Fotografia.Height;
                PbxFotografia.Width = Fotografia.Width;
                PbxFotografia.Image = Fotografia;
            }
            CbxEstado.Enabled = !opcion;
            DtpFechaInactivo.Enabled = !opcion;
            CbxSalidasLaborales.Enabled = !opcion;
            CbxTiempoExtra.Enabled = !opcion;
            DgvColaboradores.Enabled = !opcion;

            // Setting the collaborators page's parent to TabMetadatos adds it to the tab control,
            // and a null parent removes it, so the page appears only while the supervisor box is
            // checked.
            if (CbxSupervisor.Checked)
            {
                TabColaboradores.Parent = TabMetadatos;
            }
            else
            {
                TabColaboradores.Parent = null;
            }
            BtnCargar.Enabled = !opcion;
            BtnLimpiar.Enabled = !opcion;
            cmbPercepcion.Enabled = !opcion;
            TxtComentarios.ReadOnly = opcion;
            // Walks every page of TabMetadatos, every GroupBox on each page, and the controls of
            // the table inside each group. Every child of a group box is cast to TableLayoutPanel,
            // so any other kind of child there would throw an InvalidCastException.
            foreach (Control grupo in TabMetadatos.Controls)
            {
                TabPage pagina = (TabPage)grupo;
                foreach (Control control in pagina.Controls)
                {
                    if (control is GroupBox)
                    {
                        GroupBox gruposControles = (GroupBox)control;
                        foreach (Control controles in gruposControles.Controls)
                        {
                            TableLayoutPanel table = (TableLayoutPanel)controles;
                            foreach (Control controles2 in table.Controls)
                            {
                                // The switch compares the full type name, so only these exact
                                // types match. A subclass of TextBox or ComboBox falls to default
                                // and is left unchanged.
                                switch (controles2.GetType().ToString())
                                {
                                    case "System.Windows.Forms.TextBox":
                                        TextBox cuadroTexto = (TextBox)controles2;
                                        cuadroTexto.ReadOnly = opcion;
                                        // For a new record, each text box is cleared and then all
                                        // seven vacation boxes are set to "0". A vacation box is
                                        // cleared on its own turn and refilled in that same pass,
                                        // so all of them end as "0" whatever the visiting order.
                                        if (RegistroNuevo == 1)
                                        {
                                            cuadroTexto.Text = string.Empty;
                                            TxtVacaciones1.Text = "0";
                                            TxtVacaciones2.Text = "0";
                                            TxtVacaciones3.Text = "0";
                                            TxtVacaciones4.Text = "0";
                                            TxtVacaciones5.Text = "0";
                                            TxtVacaciones6.Text = "0";
                                            TxtVacaciones7.Text = "0";
                                        }
                                        // The schedule box stays read-only in both modes.
                                        if (cuadroTexto.Name.Equals("TxtHorario"))
                                        {
                                            cuadroTexto.ReadOnly = true;
                                        }
                                        cuadroTexto.BackColor = Color.White;
                                        break;
                                    case "System.Windows.Forms.ComboBox":
                                        controles2.Enabled = !opcion;
                                        break;
                                    case "PresentationControls.CheckBoxComboBox":
                                        controles2.Enabled = !opcion;
                                        break;
                                    case "System.Windows.Forms.CheckBox":
                                        controles2.BackColor = this.BackColor;
                                        controles2.Enabled = !opcion;
                                        break;
                                    case "System.Windows.Forms.DateTimePicker":
                                        controles2.Enabled = !opcion;
                                        controles2.BackColor = Color.White;
                                        break;
                                    case "System.Windows.Forms.NumericUpDown":
                                        controles2.Enabled = !opcion;
                                        controles2.BackColor = Color.White;
                                        break;
                                    case "System.Windows.Forms.Button":
                                        controles2.Enabled = !opcion;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // The required markers for RFC, CURP and perception follow the same setting that
            // AsignarValores uses to decide whether RFC and CURP must be checked.
            if (Properties.Settings.Default.intFacturaElectronica > 0)
            {
                PbxRequeridoPercepcion.Visible = true;
                PbxRequeridoRFC.Visible = true;
                PbxRequeridoCURP.Visible = true;
            }
            else
            {
                PbxRequeridoRFC.Visible = false;
                PbxRequeridoCURP.Visible = false;
                PbxRequeridoPercepcion.Visible = false;               
            }

        }
        #endregion
    }
}
