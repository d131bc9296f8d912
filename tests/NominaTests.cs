/*
 * UI-level tests of the payroll windows. Each test seeds employees, punches, tax brackets,
 * social-security quotas or templates through the data-layer controls, drives the real forms
 * through the Ventanas helpers (Pulsar, Control, Dialogos), and then checks both the grids and
 * what was stored. SemanaTrabajada and SemanaIncapacitada build the week of 2–8 March 2026, and
 * AbrirSemana and CalcularPlantilla compute that same week in Nominas and GenerarNomina. Each test
 * leaves the database as it found it from a finally block, usually through Borrar. The tests share
 * the database, the folio counter and Properties.Settings.Default, so they rely on running one at
 * a time.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>The payroll catalogues and templates, used from their windows.</summary>
    [Collection("BaseDatos")]
    public class NominaTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a fresh
        /// IniciarSesion before any window is opened.
        /// </summary>
        public NominaTests()
        {
            IniciarSesion();
        }

        /// <summary>What a click of the mouse raises on a grid.</summary>
        static void Clic(DataGridView rejilla, string columna, int renglon)
        {
            // CurrentCell is set first so that handlers reading the current row or cell see the
            // clicked one, as they would after a real click.
            rejilla.CurrentCell = rejilla.Rows[renglon].Cells[columna];
            // OnCellClick is protected, so it is reached by reflection. It raises CellClick with
            // the column's index and the row, which is the event the windows listen to when a row
            // is chosen.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(rejilla.Columns[columna].Index, renglon) });
        }

        /// <summary>
        /// The Nominas window (in the main window given) with a new receipt for the week of 2 March
        /// 2026 (seven days), computed for the employee the open Dialogos finds through the employee search.
        /// </summary>
        static Nominas AbrirSemana(Form principal = null)
        {
            // A parent form is shown before the child is attached to it. Tests that pass null get
            // a free-standing window.
            principal?.Show();
            Nominas nominas = new Nominas { MdiParent = principal };
            nominas.Show();
            // TsbNuevo has to come before the dates and days, because it starts the new receipt
            // that these fields belong to.
            Pulsar(nominas, "TsbNuevo");
            Control<DateTimePicker>(nominas, "dtpInicio").Value = new DateTime(2026, 3, 2);
            Control<DateTimePicker>(nominas, "dtpFin").Value = new DateTime(2026, 3, 8);
            // Seven days matches the span 2–8 March set just above.
            Control<TextBox>(nominas, "txtDias").Text = "7";
            Control<TextBox>(nominas, "TxtDescripcion").Text = "Semana 10";
            // The search dialog is answered by the Dialogos already open in the caller, whose
            // Buscar text picks the employee. That Dialogos must therefore be created before this
            // method runs, as every caller's using order does.
            Control<Button>(nominas, "btnBuscarEmpleado").PerformClick();
            return nominas;
        }

        /// <summary>
        /// A week of an employee paid 400 a day, who punches in and out every workday, with the
        /// monthly tax table and the social-security quotas.
        /// </summary>
        static EmpleadoInfo SemanaTrabajada(int numero, string nombre, int salida = 18, int ultimoDia = 6, Func<int, TiemposHorarioInfo> horario = null)
        {
            // The horario delegate, when given, shapes the employee's schedule per day. The bonus
            // test uses it to make the rest days explicit.
            EmpleadoInfo empleado = Empleado(numero, nombre, horario);
            empleado.SueldoDiario = 400;
            empleado.PagarTiempoExtra = 1;
            empleado.SeguroSocial = "12345678901";
            // The start date lies well before the week, so seniority-based values are not at their
            // first year.
            empleado.FechaIngreso = new DateTime(2020, 1, 6);
            // An image is set on every save in these tests, here and wherever an employee is saved
            // again.
            empleado.FotografiaGuardar = new System.Drawing.Bitmap(8, 8);
            new EmpleadoControl().Guardar(empleado);
            // 2 March 2026 is a Monday, so the default ultimoDia of 6 punches Monday to Friday,
            // five days. An ultimoDia of 3 stops after Tuesday.
            for (DateTime dia = new DateTime(2026, 3, 2); dia.Day <= ultimoDia; dia = dia.AddDays(1))
            {
                // The type-0 record at nine is the start of the day. HoraFin of 540 minutes is a
                // nine-hour day, which ends at 18.
                new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 0, Fecha = dia.AddHours(9), InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), HoraInicio = dia.AddHours(9), HoraFin = 540 });
                // The type-5 record is the end of the day at hour salida. A salida of 19 leaves
                // one hour past the nine-hour day and 22 leaves four, which the overtime tests
                // rely on.
                new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 5, Fecha = dia.AddHours(salida), InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), HoraInicio = dia.AddHours(9), HoraFin = 540 });
            }
            ImpuestosControl impuestos = new ImpuestosControl();
            // Existing type-2 brackets are cleared first, so the two rows below are the only ones
            // and repeated calls do not duplicate them.
            impuestos.Borrar(new ImpuestosInfo { Tipo = 2 });
            impuestos.Guardar(new ImpuestosInfo { Tipo = 2, LimiteInferior = 0.01, LimiteSuperior = 4910.18, CuotaFija = 0, Porcentaje = 1.92, IngresoDesde = 0.01, IngresoHasta = 1768.96, CreditoSalario = 407.02 });
            impuestos.Guardar(new ImpuestosInfo { Tipo = 2, LimiteInferior = 4910.19, LimiteSuperior = 41675.85, CuotaFija = 94.25, Porcentaje = 6.40, IngresoDesde = 1768.97, IngresoHasta = 3472.84, CreditoSalario = 406.62 });
            // The quota table is emptied before its single row is saved, for the same reason.
            new CuotaImssControl().Borrar();
            new CuotaImssControl().Guardar(new CuotaImssInfo { ExcedenteEspecie = 0.40, Prestaciones = 0.25, Pensionados = 0.375, Invalidez = 0.625, Vejez = 1.125, Salario = 80.04 });
            return empleado;
        }

        /// <summary>A week worked to Tuesday, then sick from Wednesday to Friday with the given kind of leave.</summary>
        static EmpleadoInfo SemanaIncapacitada(int numero, string nombre, int tipo)
        {
            // The employee only works Monday and Tuesday. The leave then covers the three days
            // from Wednesday 4 to Friday 6.
            EmpleadoInfo empleado = SemanaTrabajada(numero, nombre, ultimoDia: 3);
            // The tipo argument goes straight into TipoIncapacidad. The theory below pairs 0 with
            // "Riesgo de Trabajo" and 2 with "Enfermedad en General".
            new PermisoControl().Guardar(new PermisoInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoPermiso = 7, TipoIncapacidad = tipo, FechaInicio = new DateTime(2026, 3, 4), FechaFin = new DateTime(2026, 3, 6), Motivo = "Incapacidad" });
            return empleado;
        }

        /// <summary>The Generar Nómina window with the template's receipts computed for the week of 2 March 2026.</summary>
        static GenerarNomina CalcularPlantilla(string plantilla)
        {
            GenerarNomina generar = new GenerarNomina();
            generar.Show();
            // The template is chosen by its display name, which must already be saved through
            // PlantillaControl.
            Control<ComboBox>(generar, "cmbPlantilla").SelectedItem = plantilla;
            Control<DateTimePicker>(generar, "dtpInicio").Value = new DateTime(2026, 3, 2);
            Control<DateTimePicker>(generar, "dtpFin").Value = new DateTime(2026, 3, 8);
            // btnCalcular fills the employees grid with one computed receipt per template member.
            // It does not save anything; saving needs TsbGuardar.
            Control<Button>(generar, "btnCalcular").PerformClick();
            return generar;
        }

        /// <summary>The next receipt's folio, as Control del Sistema stores it.</summary>
        static void Folio(string siguiente)
        {
            // The configuration is loaded and saved back whole, so only the folio changes. The
            // window then takes this value for the next receipt it saves.
            ConfiguracionGeneralInfo configuracion = new ConfiguracionGeneralControl().Cargar();
            configuracion.FolioProximaNomina = siguiente;
            new ConfiguracionGeneralControl().Guardar(configuracion);
        }

        /// <summary>
        /// The employee leaves at 19, an hour past the nine-hour day, so each of the five workdays
        /// adds one hour of overtime to the receipt.
        /// </summary>
        [Fact]
        public void Nominas_ElReciboSeCalculaDeLaAsistenciaSeGuardaYSeLista()
        {
            // An hour of overtime on each of the five days; the receipts' next folio is 41.
            EmpleadoInfo empleado = SemanaTrabajada(2401, "Iris Nómina", 19);
            Folio("41");
            try
            {
                // Dialogos records every message shown in Mensajes and answers the employee search
                // with "Iris Nómina".
                using (Dialogos dialogos = new Dialogos { Buscar = "Iris Nómina" })
                using (Nominas nominas = AbrirSemana())
                {
                    // Six days of 400 (the week's five, and the rest day) and the tax they bear with the overtime.
                    DataGridView percepciones = Control<DataGridView>(nominas, "dgvPercepciones");
                    // Internal key "001" is the salary perception. Its taxed amount is 6 × 400 =
                    // 2400, shown as currency text in the grid.
                    Assert.Equal("$2,400.00", percepciones.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ClaveInternaP"].Value == "001").Cells["GravadoP"].Value);
                    // Internal key "002" on the deductions grid is the income-tax row.
                    DataGridViewRow isr = Control<DataGridView>(nominas, "dgvDeducciones").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ClaveInternaD"].Value == "002");
                    Assert.Equal("$121.38", isr.Cells["GravadoD"].Value);
                    // Before saving, the receipt exists only in the window's grids.
                    Pulsar(nominas, "TsbGuardar");
                    Assert.Contains("Se ha guardado con éxito el registro.", dialogos.Mensajes);
                    NominaElectronicaInfo guardado = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single();
                    // The overtime perception "019" must equal the sum of the overtime detail
                    // rows, compared to two decimals.
                    Assert.Equal(guardado.HorasExtra.Sum(h => h.Gravado), guardado.Percepciones.Single(p => p.ClaveInterna == "019").Gravado, 2);
                    Assert.Equal("41", guardado.Folio);
                    // Saving took folio 41 and moved the counter on by one, to 42.
                    Assert.Equal("42", new ConfiguracionGeneralControl().Cargar().FolioProximaNomina);

                    // Listed, and printed: the PDF receipt carries the employee and the net pay.
                    DataGridView lista = Control<DataGridView>(nominas, "DgvListaNominas");
                    DataGridViewRow recibo = lista.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NombreEmpleado"].Value == "Iris Nómina");
                    // The receipt was only saved and never stamped, so the list shows it as
                    // pending.
                    Assert.Equal("CFDi no timbrado. Causa: Pendiente de Timbrar", recibo.Cells["Estatus"].Value);
                    // TsbImprimir prints the selected row of the list.
                    recibo.Selected = true;
                    string carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "recibos" + Guid.NewGuid().ToString("N"))).FullName;
                    // RutaXMl is pointed at a new, empty temporary folder, so the single PDF found
                    // below can only be the one this print wrote.
                    Properties.Settings.Default.RutaXMl = carpeta;
                    Pulsar(nominas, "TsbImprimir");
                    // The search goes into subfolders because the print may put the file below
                    // RutaXMl rather than in it.
                    string pdf = Directory.GetFiles(carpeta, "*.pdf", SearchOption.AllDirectories).Single();
                    // The raw content stream of the first page is read as Windows-1252 text. Only
                    // the plain-ASCII start of the name is checked, so the test does not depend on
                    // how the accented letter is encoded in the PDF.
                    string pagina = System.Text.Encoding.GetEncoding(1252).GetString(new iTextSharp.text.pdf.PdfReader(pdf).GetPageContent(1));
                    Assert.Contains("Iris N", pagina);
                    Assert.Contains("2,400.00", pagina);
                }
            }
            finally
            {
                // The employee is deleted even when an assertion fails. Borrar comes from
                // Ventanas.
                Borrar(empleado);
            }
        }

        /// <summary>
        /// Saved and stamped from the window: the receipt's CFDI is generated (the original
        /// string's transform beside the running program), sealed and stamped at the stand-in
        /// service, and a low pay gets the employment subsidy instead of the income tax.
        /// </summary>
        [Fact]
        public void Nominas_GuardarYTimbrarLlevaElReciboAlCfdiYAlTimbre()
        {
            // One employee a provider of the cancellation (TipoPAC 0, 1 and 2).
            EmpleadoInfo[] empleados = new[] { "Eva Timbre", "Eli Timbre", "Ema Timbre" }.Select((nombre, i) => SemanaTrabajada(2404 + i, nombre)).ToArray();
            // Each of the three employees is lowered to 100 a day and saved again, so the pay
            // falls into the subsidy case described above.
            foreach (EmpleadoInfo uno in empleados)
            {
                uno.SueldoDiario = 100;
                // What the receipt's payroll complement takes from the employee.
                uno.RFC = "TIEE800101AB1";
                uno.CURP = "TIEE800101MDFMVV09";
                uno.Regimen = "2";
                uno.RiesgoPuesto = "1";
                uno.FotografiaGuardar = new System.Drawing.Bitmap(8, 8);
                new EmpleadoControl().Guardar(uno);
            }
            // Only the first employee is stamped and cancelled in the first block. The other two
            // are handled one per provider in the loop.
            EmpleadoInfo empleado = empleados[0];
            // CodeBase gives the test assembly's folder, where the XSLT and the Datos certificate
            // files are deployed.
            string carpeta = Path.GetDirectoryName(new Uri(typeof(NominaTests).Assembly.CodeBase).LocalPath);
            string xslt = Path.Combine(Application.StartupPath, "cadenaoriginal_3_2.xslt");
            // The original-string transform has to sit beside the running program, so it is copied
            // there, overwriting any earlier copy, and deleted in the finally block.
            File.Copy(Path.Combine(carpeta, "cadenaoriginal_3_2.xslt"), xslt, true);
            // Binding to port 0 lets the system pick a free loopback port. The listener is stopped
            // at once so that the timbrado service can bind that same port.
            System.Net.Sockets.TcpListener libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // The service is created with that port and with 5. It is stopped in the finally
            // block.
            ServicioTimbrado.Servicio pac = new ServicioTimbrado.Servicio(puerto, 5);
            ConfiguracionGeneralInfo empresa = new ConfiguracionGeneralControl().Cargar();
            empresa.RFC = "EPR010101AAA";
            // The company's RFC, certificate number and certificate bytes are saved in the
            // configuration and mirrored into the settings below, where the stamping reads them.
            empresa.NoCertificado = "30001000000300023708";
            empresa.CertificadoCer = File.ReadAllBytes(Path.Combine(carpeta, "Datos", "csd.cer"));
            new ConfiguracionGeneralControl().Guardar(empresa);
            Properties.Settings ajustes = Properties.Settings.Default;
            ajustes.intFacturaElectronica = 1;
            ajustes.TipoPAC = 0;
            // The stamping and cancellation URL points at the local service.
            ajustes.URLWS = "http://127.0.0.1:" + puerto + "/TimbradoEIT.asmx";
            ajustes.ClienteID = 9;
            ajustes.RFC = "EPR010101AAA";
            ajustes.RegimenFiscal = "Régimen general";
            ajustes.CertificadoCer = empresa.CertificadoCer;
            ajustes.CertificadoKey = File.ReadAllBytes(Path.Combine(carpeta, "Datos", "csd.key"));
            // This is the password for the csd.key file read just above.
            ajustes.Contrasena = "12345678a";
            // The XML and PDF output goes to a fresh temporary folder for each run.
            ajustes.RutaXMl = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cfdi" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                // The MDI parent is needed here, unlike in the first test, for the stamp and
                // cancel flow.
                using (Dialogos dialogos = new Dialogos { Buscar = "Eva Timbre" })
                using (Form principal = new Form { IsMdiContainer = true })
                using (Nominas nominas = AbrirSemana(principal))
                {
                    DataGridViewRow[] percepciones = Control<DataGridView>(nominas, "dgvPercepciones").Rows.Cast<DataGridViewRow>().ToArray();
                    // Concept "017" with a non-zero exempt amount is the employment subsidy. Rule
                    // 199 then checks that no income-tax deduction "002" is present.
                    Assert.Contains(percepciones, r => (string)r.Cells["ClaveInternaP"].Value == "017" && (string)r.Cells["ExentoP"].Value != "$0.00");
                    Assert.DoesNotContain(Control<DataGridView>(nominas, "dgvDeducciones").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["ClaveInternaD"].Value == "002");
                    // TsbGuardarTimbrar saves, seals and stamps in one step, against the local
                    // service set in URLWS.
                    Pulsar(nominas, "TsbGuardarTimbrar");
                    Assert.Contains(dialogos.Mensajes, m => m.Contains("Se ha timbrado con éxito el recibo"));

                    // Cancelled at the service from the list.
                    Control<DataGridView>(nominas, "DgvListaNominas").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NombreEmpleado"].Value == "Eva Timbre").Selected = true;
                    // The button name is queued for the next dialog. The confirmation shown by
                    // TsbEliminar is answered with the cancel-at-provider choice instead of a
                    // plain delete.
                    dialogos.Botones.Enqueue("BtnCancelarPAC");
                    Pulsar(nominas, "TsbEliminar");
                    // An EstadoActual of 2 is the value the stored receipt carries once the
                    // cancellation has gone through.
                    Assert.Equal(2, new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single().EstadoActual);
                }
                // The other providers send a request written for their own receipt, signed with the certificate's key.
                for (int tipo = 0; tipo < 3; tipo++)
                {
                    // Provider 0's receipt was already stamped and cancelled above, so for tipo 0
                    // only the signed request is checked.
                    if (tipo > 0)
                        using (Dialogos dialogos = new Dialogos { Buscar = empleados[tipo].Nombre })
                        using (Form principal = new Form { IsMdiContainer = true })
                        using (Nominas nominas = AbrirSemana(principal))
                        {
                            // Stamping always uses provider 0. Only the cancellation is switched
                            // to the provider under test, at rule 219.
                            ajustes.TipoPAC = 0;
                            Pulsar(nominas, "TsbGuardarTimbrar");
                            ajustes.TipoPAC = tipo;
                            Control<DataGridView>(nominas, "DgvListaNominas").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NombreEmpleado"].Value == empleados[tipo].Nombre).Selected = true;
                            dialogos.Botones.Enqueue("BtnCancelarPAC");
                            Pulsar(nominas, "TsbEliminar");
                            Assert.Equal(2, new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = empleados[tipo].ClaveEmpleado }).Single().EstadoActual);
                        }
                    // Whitespace is preserved on load because the signature was computed over the
                    // exact bytes, and reformatting would break it.
                    System.Xml.XmlDocument solicitud = new System.Xml.XmlDocument { PreserveWhitespace = true };
                    // Each cancellation writes xml_cancelacion_firmado.xml beside the program, so
                    // every pass of the loop checks the request that its own cancellation just
                    // produced.
                    solicitud.Load(Path.Combine(Application.StartupPath, "xml_cancelacion_firmado.xml"));
                    System.Security.Cryptography.Xml.SignedXml firma = new System.Security.Cryptography.Xml.SignedXml(solicitud);
                    // The first XML-DSig Signature element in the document is loaded into
                    // SignedXml.
                    firma.LoadXml((System.Xml.XmlElement)solicitud.GetElementsByTagName("Signature", System.Security.Cryptography.Xml.SignedXml.XmlDsigNamespaceUrl)[0]);
                    // Passing true checks only the signature against the certificate's public key,
                    // without building or validating a certificate chain.
                    Assert.True(firma.CheckSignature(new System.Security.Cryptography.X509Certificates.X509Certificate2(ajustes.CertificadoCer), true));
                }
                NominaElectronicaInfo recibo = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single();
                // The original string stored with the receipt starts with the 3.2 version field,
                // showing that the copied XSLT was applied.
                Assert.StartsWith("||3.2|", recibo.CadenaOriginal);
                // The stored XML carries the stamp's TimbreFiscalDigital element returned by the
                // service.
                Assert.Contains("<tfd:TimbreFiscalDigital", System.Text.Encoding.UTF8.GetString(recibo.Xml));
            }
            finally
            {
                // Electronic invoicing and the provider are switched back off, so later tests save
                // without stamping.
                ajustes.intFacturaElectronica = 0;
                ajustes.TipoPAC = 0;
                File.Delete(xslt);
                pac.Detener();
                foreach (EmpleadoInfo uno in empleados)
                    Borrar(uno);
            }
        }

        [Fact]
        public void GenerarNomina_LosRecibosDeLosEmpleadosDeUnaPlantilla()
        {
            // Uno works every day with an hour of overtime a day. Dos works Monday and Tuesday and
            // is on general-illness leave Wednesday to Friday.
            EmpleadoInfo uno = SemanaTrabajada(2402, "Uno Plantilla", 19), dos = SemanaIncapacitada(2403, "Dos Plantilla", 2);
            Folio("7");
            // The template's FechaPago of 9 March becomes each receipt's payment date, and the
            // report below filters on that date.
            PlantillaInfo plantilla = new PlantillaInfo { Nombre = "Semanal", FechaPago = new DateTime(2026, 3, 9) };
            plantilla.EmpleadosPlantillas.Add(new EmpleadosPlantillaInfo { ClaveEmpleado = uno.ClaveEmpleado });
            EmpleadosPlantillaInfo conPrestamo = new EmpleadosPlantillaInfo { ClaveEmpleado = dos.ClaveEmpleado };
            // The deduction is attached only to dos's entry in the template, so only dos's receipt
            // should carry a "012".
            conPrestamo.Deducciones.Add(new EmpleadoDeduccionInfo { ClaveDeduccion = 12, Concepto = "Anticipo de salarios", Gravado = 300 });
            plantilla.EmpleadosPlantillas.Add(conPrestamo);
            new PlantillaControl().Guardar(plantilla);
            try
            {
                using (Dialogos dialogos = new Dialogos())
                using (GenerarNomina generar = CalcularPlantilla("Semanal"))
                {
                    // The grid's new-row placeholder is left out of the count.
                    Assert.Equal(2, Control<DataGridView>(generar, "dgvEmpleados").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    // The concepts show their names.
                    Clic(Control<DataGridView>(generar, "dgvEmpleados"), "NombreEmpleado", 0);
                    // FormattedValue is checked because the cell stores the concept's key and the
                    // grid shows its name.
                    Assert.Equal("Sueldos, Salarios Rayas y Jornales", Control<DataGridView>(generar, "dgvPercepciones").Rows[0].Cells["ClaveP"].FormattedValue);
                    Assert.Equal("ISR", Control<DataGridView>(generar, "dgvDeducciones").Rows[0].Cells["ClaveD"].FormattedValue);
                    // A sick-leave row with its days typed: leaving its type unchosen, never edited, goes on to the amount.
                    DataGridView incapacidades = Control<DataGridView>(generar, "dgvIncapacidades");
                    // The added row's first cell, the days, is "1". Its TipoI cell is left without
                    // a value.
                    int renglon = incapacidades.Rows.Add("1");
                    incapacidades.CurrentCell = incapacidades.Rows[renglon].Cells["TipoI"];
                    incapacidades.BeginEdit(false);
                    // Moving away from a type cell left empty while in edit must not be blocked,
                    // which the current-cell check confirms.
                    incapacidades.CurrentCell = incapacidades.Rows[renglon].Cells["GravadoI"];
                    Assert.Equal("GravadoI", incapacidades.CurrentCell.OwningColumn.Name);
                    // The trial row is removed, so it is not saved with the receipts.
                    incapacidades.Rows.RemoveAt(renglon);
                    // One save writes every computed receipt in the grid, and the message reports
                    // the count.
                    Pulsar(generar, "TsbGuardar");
                    Assert.Contains("Se han guardado 2 recibos de nómina.", dialogos.Mensajes);
                }
                NominaElectronicaInfo deUno = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = uno.ClaveEmpleado }).Single();
                NominaElectronicaInfo deDos = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = dos.ClaveEmpleado }).Single();
                Assert.Equal(new DateTime(2026, 3, 9), deUno.FechaPago);
                Assert.Equal(2400, deUno.Percepciones.Single(p => p.ClaveInterna == "001").Gravado);
                // Uno's tax is the same 121.38 that the Nominas window gave in the first test, so
                // both windows agree on the same week.
                Assert.Equal(121.38, deUno.Deducciones.Single(d => d.ClaveInterna == "002").Gravado, 2);
                Assert.DoesNotContain(deUno.Deducciones, d => d.ClaveInterna == "012");
                Assert.Equal(300, deDos.Deducciones.Single(d => d.ClaveInterna == "012").Gravado);
                // Dos's leave becomes deduction "006": 3 days × 400 × 60 % = 720 for a general
                // illness.
                Assert.Equal(720, deDos.Deducciones.Single(d => d.ClaveInterna == "006").Gravado);
                Assert.Equal(deUno.HorasExtra.Sum(h => h.Gravado), deUno.Percepciones.Single(p => p.ClaveInterna == "019").Gravado, 2);
                // The folios are handed out in the template's order, starting at the 7 set above,
                // and the counter advances once per receipt.
                Assert.Equal(new[] { "7", "8" }, new[] { deUno.Folio, deDos.Folio });

                // The "Nómina" report lists the receipts paid that day.
                string ruta = Path.Combine(Path.GetTempPath(), "Nomina" + Guid.NewGuid().ToString("N") + ".csv");
                // The filter window's search picks both employees through the shared word
                // "Plantilla".
                using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Plantilla" })
                using (Filtros filtros = new Filtros("Nómina", false))
                {
                    filtros.Show();
                    Control<Button>(filtros, "BtnCargar").PerformClick();
                    // Both dates are set to the payment date, so the report covers exactly the
                    // receipts paid that day.
                    Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = new DateTime(2026, 3, 9);
                    Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = new DateTime(2026, 3, 9);
                    Pulsar(filtros, "TsbExportarExcel");
                }
                string reporte = File.ReadAllText(ruta);
                // Each employee's line has the name followed by the payment date, quoted, in
                // day/month/year order.
                Assert.Contains("\"Dos Plantilla\",\"09/03/2026\"", reporte);
                Assert.Contains("\"Uno Plantilla\",\"09/03/2026\"", reporte);
            }
            finally
            {
                // The template is found again by name, so it is deleted even when the test failed
                // before reading it back.
                new PlantillaControl().Borrar(new PlantillaControl().Cargar(new PlantillaInfo()).Single(p => p.Nombre == "Semanal"));
                Borrar(uno);
                Borrar(dos);
            }
        }

        /// <summary>The week's receipt as the Nominas window computes it when the employee is chosen.</summary>
        static void Calcular(EmpleadoInfo empleado, Action<Nominas> revisar)
        {
            // The employee is deleted even when the check throws, so callers must not delete it
            // again.
            try
            {
                // The Dialogos is disposed together with the window, after the revisar callback
                // has run.
                using (new Dialogos { Buscar = empleado.Nombre })
                using (Nominas nominas = AbrirSemana())
                    revisar(nominas);
            }
            finally
            {
                Borrar(empleado);
            }
        }

        /// <summary>
        /// A punctuality bonus of 100 with 10 minutes' grace and an attendance bonus of 200, on a
        /// Monday-to-Friday schedule, in Nómina and in Generar Nómina (a template of the employee):
        /// Wednesday's start inside the grace keeps both, one past it loses punctuality, an absence
        /// on Wednesday loses attendance, and punctuality too when Control del Sistema makes it
        /// depend on attendance; a holiday on Friday keeps both.
        /// </summary>
        [Theory]
        [InlineData(5, false, false, false, "$100.00", "$200.00")]
        [InlineData(15, false, false, false, null, "$200.00")]
        [InlineData(0, true, false, false, "$100.00", null)]
        [InlineData(0, true, false, true, null, null)]
        [InlineData(0, false, true, false, "$100.00", "$200.00")]
        public void Nominas_LosBonosSeConservanOSePierden(int minutos, bool ausente, bool feriado, bool dependeAsistencia, string puntualidad, string asistencia)
        {
            // Days numbered below 5 are working days and the rest are rest days, all running from
            // nine for 540 minutes.
            EmpleadoInfo empleado = SemanaTrabajada(2420, "Dora Bono", horario: d => new TiemposHorarioInfo { Dia = d, NumeroHorario = 1, DiaHabilitado = d < 5 ? 1 : 0, Descanso = d < 5 ? 0 : 1, Entrada = new DateTime(1900, 1, 1, 9, 0, 0), Salida = 540, InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), FinDia = 1200 });
            empleado.MontoBonoTemprano = 100;
            empleado.MontoBonoAsistencia = 200;
            // The grace period is stored as a time of day. Ten minutes here means the 5-minute
            // late start keeps punctuality and the 15-minute one loses it.
            empleado.MinutosHolguraBonificacion = new DateTime(1900, 1, 1, 0, 10, 0);
            empleado.FotografiaGuardar = new System.Drawing.Bitmap(8, 8);
            new EmpleadoControl().Guardar(empleado);
            RegistroControl registros = new RegistroControl();
            // The punches for Wednesday the 4th are changed, or Friday the 6th in the holiday
            // case. Absence or a holiday deletes both of that day's punches.
            foreach (RegistroInfo checada in registros.Cargar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Where(c => c.Fecha.Day == (feriado ? 6 : 4)))
                if (ausente || feriado)
                    registros.Borrar(checada);
                else if (checada.TipoEvento == 0)
                {
                    checada.Fecha = checada.Fecha.AddMinutes(minutos);
                    registros.Guardar(checada);
                }
            if (feriado)
                new DiasFeriadosControl().Guardar(new DiasFeriadosInfo { Fecha = new DateTime(2026, 3, 6), Comentario = "Feriado", Estado = "Activo" });
            ConfiguracionGeneralInfo configuracion = new ConfiguracionGeneralControl().Cargar();
            configuracion.PuntualDependeAsistencia = dependeAsistencia;
            // This setting decides whether losing attendance also takes away punctuality. Only the
            // fourth case sets it.
            new ConfiguracionGeneralControl().Guardar(configuracion);
            PlantillaInfo plantilla = new PlantillaInfo { Nombre = "Bonos", FechaPago = new DateTime(2026, 3, 9) };
            plantilla.EmpleadosPlantillas.Add(new EmpleadosPlantillaInfo { ClaveEmpleado = empleado.ClaveEmpleado });
            new PlantillaControl().Guardar(plantilla);
            try
            {
                using (new Dialogos())
                using (GenerarNomina generar = CalcularPlantilla("Bonos"))
                {
                    Clic(Control<DataGridView>(generar, "dgvEmpleados"), "NombreEmpleado", 0);
                    // In GenerarNomina the bonus rows are found by the concept name the grid
                    // shows. A missing row gives null, which matches the null expected values.
                    Func<string, object> bono = concepto => Control<DataGridView>(generar, "dgvPercepciones").Rows.Cast<DataGridViewRow>().SingleOrDefault(r => (string)r.Cells["ClaveP"].FormattedValue == concepto)?.Cells["ExentoP"].FormattedValue;
                    Assert.Equal(new object[] { puntualidad, asistencia }, new[] { bono("Premios por puntualidad"), bono("Otros") });
                }
                Calcular(empleado, nominas =>
                {
                    // In Nominas the same rows are found by internal key, "010" for punctuality
                    // and "016" for attendance, reading the stored cell value.
                    Func<string, object> bono = clave => Control<DataGridView>(nominas, "dgvPercepciones").Rows.Cast<DataGridViewRow>().SingleOrDefault(r => (string)r.Cells["ClaveInternaP"].Value == clave)?.Cells["ExentoP"].Value;
                    Assert.Equal(new object[] { puntualidad, asistencia }, new[] { bono("010"), bono("016") });
                });
            }
            finally
            {
                new PlantillaControl().Borrar(new PlantillaControl().Cargar(new PlantillaInfo()).Single(p => p.Nombre == "Bonos"));
                // Every holiday in the table is deleted, not just the one this test added.
                foreach (DiasFeriadosInfo dia in new DiasFeriadosControl().Cargar(new DiasFeriadosInfo()))
                    new DiasFeriadosControl().Borrar(dia);
                // The dependency is turned off again, so later bonus cases start from the default.
                configuracion.PuntualDependeAsistencia = false;
                new ConfiguracionGeneralControl().Guardar(configuracion);
                Borrar(empleado);
            }
        }

        /// <summary>
        /// Each workday runs from 9 to 22, four hours past the nine-hour day, for 20 hours of
        /// overtime in the week.
        /// </summary>
        [Fact]
        public void Nominas_HorasExtraDoblesHasta18YTriplesLasDemas()
        {
            // Four hours past the schedule every workday: 20 hours, at 400 / 8 an hour.
            Calcular(SemanaTrabajada(2411, "Omar Extra", salida: 22), nominas =>
            {
                DataGridViewRow[] horas = Control<DataGridView>(nominas, "dgvHorasExtra").Rows.Cast<DataGridViewRow>().ToArray();
                // The hourly rate is 400 / 8 = 50. Double time covers the first 18 hours: 18 × 2 ×
                // 50 = 1800.
                Assert.Equal(new object[] { "Dobles", 18.0, "$1,800.00" }, new[] { horas[0].Cells["TipoH"].Value, horas[0].Cells["HorasH"].Value, horas[0].Cells["GravadoH"].Value });
                // The 2 remaining hours are paid triple: 2 × 3 × 50 = 300.
                Assert.Equal(new object[] { "Triples", 2.0, "$300.00" }, new[] { horas[1].Cells["TipoH"].Value, horas[1].Cells["HorasH"].Value, horas[1].Cells["GravadoH"].Value });
            });
        }

        /// <summary>
        /// Each case uses its own employee number, 2412 + tipo, so the two cases never share data.
        /// </summary>
        [Theory]
        [InlineData(0, "Riesgo de Trabajo", "$1,200.00")]
        [InlineData(2, "Enfermedad en General", "$720.00")]
        public void Nominas_IncapacidadPorSuTipo(int tipo, string nombre, string importe)
        {
            // Sick from Wednesday to Friday: a work risk is paid whole, a general illness at 60 %.
            EmpleadoInfo empleado = SemanaIncapacitada(2412 + tipo, "Ines Incapacidad", tipo);
            Calcular(empleado, nominas =>
            {
                DataGridViewRow incapacidad = Control<DataGridView>(nominas, "dgvIncapacidades").Rows.Cast<DataGridViewRow>().Single();
                // The grid stores the days as a double, the leave type as its name, and the amount
                // as currency text.
                Assert.Equal(new object[] { 3.0, nombre, importe }, new[] { incapacidad.Cells["DiasI"].Value, incapacidad.Cells["TipoI"].Value, incapacidad.Cells["GravadoI"].Value });
                // Guardar folds it into the receipt's "006" deduction, as Guardar y Timbrar does.
                Pulsar(nominas, "TsbGuardar");
                NominaDeduccionInfo descuento = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single().Deducciones.Single(d => d.ClaveInterna == "006");
                // The stored deduction is formatted as C2 and compared with the grid's text. This
                // assumes the same culture as the grid, where 1200 shows as "$1,200.00".
                Assert.Equal(importe, descuento.Gravado.ToString("C2"));
            });
        }

        /// <summary>
        /// The same steps run against the perceptions and deductions windows, which both derive
        /// from Conceptos.
        /// </summary>
        [Fact]
        public void PercepcionesYDeducciones_UnConceptoNuevoSeGuardaConSuTipoDelSat()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                foreach (Conceptos ventana in new Conceptos[] { new Percepciones(), new Deducciones() })
                    using (ventana)
                    {
                        ventana.Show();
                        Pulsar(ventana, "TsbNuevo");
                        // "016" entered as the internal key is checked back below as the row's SAT
                        // type in the TipoActual column.
                        Control<TextBox>(ventana, "TxtClaveInterna").Text = "016";
                        Control<TextBox>(ventana, "TxtConcepto").Text = "Bono de productividad";
                        Pulsar(ventana, "TsbGuardar");
                        // The new concept is taken to be the last row of the catalogue grid.
                        DataGridViewRow nuevo = Control<DataGridView>(ventana, "DgvConceptos").Rows.Cast<DataGridViewRow>().Last();
                        Assert.Equal("Bono de productividad", nuevo.Cells["Concepto"].Value);
                        Assert.Equal("016", nuevo.Cells["TipoActual"].Value);
                        // The row is selected and deleted again inside each window, so neither
                        // catalogue keeps the test concept.
                        nuevo.Selected = true;
                        Pulsar(ventana, "TsbEliminar");
                    }
            }
            // After both windows close, the catalogue's perception with internal key "019" still
            // maps to 16, and no deduction keeps the test name.
            Assert.Equal(16, new PercepcionControl().Cargar(new PercepcionInfo { ClaveInterna = "019" }).Single().ClavePercepcion);
            Assert.DoesNotContain(new DeduccionControl().Cargar(new DeduccionInfo()), d => d.Concepto == "Bono de productividad");
        }

        [Fact]
        public void TablaImpuestos_SeGuardaYDaElTramoDeUnIngreso()
        {
            // The brackets are emptied first, so the window saves exactly the two rows typed
            // below.
            new ImpuestosControl().Borrar(new ImpuestosInfo { Tipo = 2 });
            using (Dialogos dialogos = new Dialogos())
            {
                using (TablaImpuestos tabla = new TablaImpuestos())
                {
                    tabla.Show();
                    DataGridView tramos = Control<DataGridView>(tabla, "DgvImpuestos");
                    // The columns are, in order: lower limit, upper limit, fixed fee, percentage,
                    // subsidy income from, income to, and credit.
                    tramos.Rows.Add("0.01", "4910.18", "0", "1.92", "0.01", "1768.96", "407.02");
                    tramos.Rows.Add("4910.19", "41675.85", "94.25", "6.40", "1768.97", "2653.38", "406.83");
                    Control<TextBox>(tabla, "TxtSalario").Text = "80.04";
                    // Saving stores the brackets and the salary from TxtSalario.
                    Pulsar(tabla, "TsbGuardar");
                }
                using (TablaImpuestos tabla = new TablaImpuestos())
                {
                    tabla.Show();
                    // Opening a new window reloads what was saved. The count of 3 is the two
                    // brackets plus one more grid row.
                    Assert.Equal(3, Control<DataGridView>(tabla, "DgvImpuestos").RowCount);
                    Assert.Equal("80.04", Control<TextBox>(tabla, "TxtSalario").Text);
                    Control<TextBox>(tabla, "TxtIngreso").Text = "2000";
                    // Seven years of seniority feed the integration factor shown in the result.
                    Control<NumericUpDown>(tabla, "NudAnios").Value = 7;
                    Control<Button>(tabla, "BtnConsultar").PerformClick();
                    // 2000 is in the first ISR bracket and the second subsidy range.
                    string resultado = Control<Label>(tabla, "LblResultado").Text;
                    // An income of 2000 falls in the first ISR bracket (0.01 to 4910.18, 1.92 %)
                    // and in the second subsidy range (1768.97 to 2653.38, credit 406.83).
                    Assert.Contains("1.92 %", resultado);
                    Assert.Contains("406.83", resultado);
                    Assert.Contains("1.0507", resultado);
                    Control<TextBox>(tabla, "TxtIngreso").Text = "50000";
                    Control<Button>(tabla, "BtnConsultar").PerformClick();
                    // Past the last bracket only the message is shown. The factor line is still
                    // given, since it depends on the years and not on the income.
                    Assert.Equal("El ingreso no está en la tabla. Factor de integración: 1.0507", Control<Label>(tabla, "LblResultado").Text);
                }
            }
        }

        [Fact]
        public void PlantillasNomina_DosEmpleadosConSusConceptosSeGuardanYSeVuelvenACargar()
        {
            // Employee records are enough here, with no punches. The search word "Nómina" matches
            // both names.
            EmpleadoInfo ana = Empleado(2201, "Ana Nómina"), beto = Empleado(2202, "Beto Nómina");
            try
            {
                using (Dialogos dialogos = new Dialogos { Buscar = "Nómina" })
                using (PlantillasNomina plantillas = new PlantillasNomina())
                {
                    plantillas.Show();
                    Pulsar(plantillas, "TsbNuevo");
                    Control<TextBox>(plantillas, "TxtNombre").Text = "Quincena";
                    // The search adds every employee that Dialogos finds to the new template.
                    Control<Button>(plantillas, "btnBuscar").PerformClick();
                    DataGridView empleados = Control<DataGridView>(plantillas, "dgvEmpleados");
                    Assert.Equal(new[] { "Ana Nómina", "Beto Nómina" }, empleados.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["NombreEmpleado"].Value).OrderBy(n => n));
                    // The rows are found by name, because the search does not set the order.
                    int filaAna = empleados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["NombreEmpleado"].Value == "Ana Nómina").Index;
                    Clic(empleados, "NombreEmpleado", filaAna);
                    // The short 1 is the perception's key. It is saved as internal key "001", the
                    // salary concept.
                    Control<DataGridView>(plantillas, "dgvPercepciones").Rows.Add((short)1, "$1,000.00", "$0.00");
                    // The third column is the hours, which are read back as 4 below.
                    Control<DataGridView>(plantillas, "dgvHorasExtra").Rows.Add("2", "Dobles", "4", "$300.00", "$100.00");
                    // The deduction controls sit on the second tab, which is selected before using
                    // them.
                    Control<TabControl>(plantillas, "TabControlConceptos").SelectedIndex = 1;
                    ComboBox deducciones = Control<ComboBox>(plantillas, "cmbDeducciones");
                    deducciones.SelectedIndex = deducciones.FindStringExact("Otros");
                    Control<TextBox>(plantillas, "txtDeduccionGravado").Text = "50";
                    Control<Button>(plantillas, "btnAgregarDeduccion").PerformClick();
                    // 1 - filaAna is the other of the two rows. Clicking it stores Ana's concepts
                    // and switches the grids to Beto.
                    Clic(empleados, "NombreEmpleado", 1 - filaAna);
                    // Beto is given a leave of 3 days of general illness.
                    Control<DataGridView>(plantillas, "dgvIncapacidades").Rows.Add("3", "Enfermedad en General", "$0.00", "$0.00");
                    Pulsar(plantillas, "TsbGuardar");

                    DataGridView lista = Control<DataGridView>(plantillas, "DgvListaPlantillas");
                    lista.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Nombre"].Value == "Quincena").Cells["Nombre"].Selected = true;
                    // The protected OnMouseDoubleClick is invoked by reflection on the selected
                    // list cell, which loads the saved template back into the window.
                    typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                    // Ana's row is looked up again, because reloading can change the order of the
                    // rows.
                    filaAna = empleados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["NombreEmpleado"].Value == "Ana Nómina").Index;
                    Clic(empleados, "NombreEmpleado", filaAna);
                    Assert.Equal("$1,000.00", Control<DataGridView>(plantillas, "dgvPercepciones").Rows[0].Cells["GravadoP"].Value);
                    Assert.Equal("Sueldos, Salarios Rayas y Jornales", Control<DataGridView>(plantillas, "dgvPercepciones").Rows[0].Cells["ClaveP"].FormattedValue);
                    Assert.Equal("Otros", Control<DataGridView>(plantillas, "dgvDeducciones").Rows[0].Cells["NombreD"].Value);

                    // A new template right after: its employees are added at once.
                    Pulsar(plantillas, "TsbNuevo");
                    Control<Button>(plantillas, "btnBuscar").PerformClick();
                    // After TsbNuevo and a new search, the employees grid holds just the two
                    // employees found.
                    Assert.Equal(2, empleados.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                }
                PlantillaInfo guardada = new PlantillaControl().Cargar(new PlantillaInfo()).Single(p => p.Nombre == "Quincena");
                EmpleadosPlantillaInfo deAna = guardada.EmpleadosPlantillas.Single(e => e.ClaveEmpleado == ana.ClaveEmpleado);
                EmpleadosPlantillaInfo deBeto = guardada.EmpleadosPlantillas.Single(e => e.ClaveEmpleado == beto.ClaveEmpleado);
                // The stored template is checked directly, apart from the window: Ana keeps her
                // perception and overtime, Beto his deduction and leave.
                Assert.Equal(1000, deAna.Percepciones.Single().Gravado);
                Assert.Equal("001", deAna.Percepciones.Single().ClaveInterna);
                Assert.Equal(4, deAna.HorasExtra.Single().Horas);
                Assert.Equal(50, deBeto.Deducciones.Single().Gravado);
                Assert.Equal("Enfermedad en General", deBeto.Incapacidades.Single().Tipo);
                Assert.Equal(3, deBeto.Incapacidades.Single().Dias);
                // The template is deleted here, and the two employees in the finally block.
                new PlantillaControl().Borrar(guardada);
            }
            finally
            {
                Borrar(ana);
                Borrar(beto);
            }
        }
    }
}
