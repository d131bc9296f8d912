/*
 * Builds one payroll receipt for each employee of a chosen template. Load fills the concept
 * catalogs and the template list. Calcular replaces ListaEmpleados with the template's employees,
 * gives each the days typed in txtDias and calls CalcularTotales for it. AsignarPercepciones puts
 * the concepts that Conceptos derives from a calculation ahead of the template's own concepts. The
 * four concept grids show one employee: CargarDatosEmpleado fills them from ListaEmpleados and
 * AsignarDatosEmpleado writes them back. Guardar first writes back the shown employee, then turns
 * every employee into a receipt, saves it and calls GenerarCFD when the setting asks for it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using static PribeZa.Properties.Settings;

namespace PribeZa
{
    partial class GenerarNomina
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>The employees of the payroll, with their concepts and calculation.</summary>
        private List<EmpleadosPlantillaInfo> ListaEmpleados = new List<EmpleadosPlantillaInfo>();
        /// <summary>
        /// Key of the employee whose concepts the grids show, and the one Guardar writes back
        /// first. Zero after Calcular and Cancelar.
        /// </summary>
        private int EmpleadoSeleccionado;
        /// <summary>
        /// The days that Guardar stores on the shown employee when it writes the grids back.
        /// </summary>
        private double TotalDias;
        /// <summary>
        /// Kept in the same order as cmbPlantilla's items, so the combo's SelectedIndex indexes
        /// this list directly.
        /// </summary>
        private List<PlantillaInfo> Plantillas = new List<PlantillaInfo>();
        /// <summary>
        /// Loaded once on Load. These lists are the combo columns' data sources and the ones that
        /// AsignarDatosEmpleado, Conceptos_CellFormatting and Guardar search, so they stay null
        /// until Load has run.
        /// </summary>
        private List<PercepcionInfo> CatalogoPercepciones;
        private List<DeduccionInfo> CatalogoDeducciones;

        /// <summary>
        /// Generar Nómina: the receipts of the employees of a payroll template at once: each
        /// employee's pay is computed from the attendance of the period (CalcularTotales) and joins
        /// the template's concepts; each receipt is saved, and its CFDI generated where the
        /// program issues them.
        /// </summary>
        public GenerarNomina()
        {
            // The designer must create the controls before Funcion.CambiarColores receives the
            // form.
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void GenerarNomina_Load(object sender, EventArgs e)
        {
            try
            {
                // Funcion.Restricciones is called before any catalog or template is read. If any
                // step throws, the message below is shown and the combos stay partly filled.
                Funcion.Restricciones(this, "Nominas");
                CatalogoPercepciones = new PercepcionControl().Cargar(new PercepcionInfo());
                CatalogoDeducciones = new DeduccionControl().Cargar(new DeduccionInfo());
                // ValueMember makes a combo cell's value the numeric key rather than the name,
                // which is why AsignarDatosEmpleado reads it back with Convert.ToInt32.
                ClaveP.DataSource = CatalogoPercepciones;
                ClaveD.DataSource = CatalogoDeducciones;
                TipoH.Items.AddRange("Dobles", "Triples");
                TipoI.Items.AddRange("Riesgo de Trabajo", "Enfermedad en General", "Maternidad");
                Plantillas = new PlantillaControl().Cargar(new PlantillaInfo());
                // Items are added in list order, so item i is Plantillas[i]. Sorting or filtering
                // only one of the two would break the lookup in Calcular.
                foreach (PlantillaInfo Plantilla in Plantillas)
                    cmbPlantilla.Items.Add(Plantilla.Nombre);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// The template's employees and concepts, each with the pay computed for the period.
        /// </summary>
        private void btnCalcular_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 until a template is picked, and Plantillas[-1] would throw.
            if (cmbPlantilla.SelectedIndex < 0)
            {
                Funcion.MensajeCronox("Por favor, seleccione la plantilla.", MensajeTipoCronox.Alerta);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // The template is reloaded by its key, and the first match is taken, so its
                // employees and concepts come fresh from storage instead of from the list built on
                // Load.
                PlantillaInfo Plantilla = new PlantillaControl().Cargar(new PlantillaInfo { ClavePlantilla = Plantillas[cmbPlantilla.SelectedIndex].ClavePlantilla })[0];
                dtpFechaPago.Value = Plantilla.FechaPago;
                ListaEmpleados = Plantilla.EmpleadosPlantillas;
                dgvEmpleados.Rows.Clear();
                // Resetting to 0 and loading key 0 clears the four grids. They stay empty unless
                // an employee's key is 0.
                EmpleadoSeleccionado = 0;
                CargarDatosEmpleado(0);
                foreach (EmpleadosPlantillaInfo Empleado in ListaEmpleados)
                {
                    // Every employee gets the same days, parsed with the current culture. Text
                    // that is not a number throws here, and with no catch in this method the
                    // remaining employees are left uncalculated.
                    Empleado.Dias = double.Parse(txtDias.Text);
                    CalcularTotales(Empleado.ClaveEmpleado);
                    // Values follow the column order: hidden key, number, add button, name, days,
                    // delete button and detail button. The button columns show their own column
                    // text, not these strings.
                    dgvEmpleados.Rows.Add(Empleado.ClaveEmpleado, Empleado.Numero, "", Empleado.Nombre, txtDias.Text, "X", "...");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>The employee's calculated concepts join the template's.</summary>
        private void AsignarPercepciones(NominaCalculoInfo calculo, int claveEmpleado, int clavePercepcion, string claveInterna, string concepto)
        {
            // The employee must already be in ListaEmpleados, or the InsertRange calls below fail
            // on null.
            EmpleadosPlantillaInfo Empleado = ListaEmpleados.Find(E => E.ClaveEmpleado == claveEmpleado);
            EmpleadosPlantillaInfo Calculado = Conceptos(calculo, claveEmpleado, clavePercepcion, claveInterna, concepto);
            // Inserting at index 0 puts the calculated concepts before the template's. Nothing
            // removes earlier calculated rows, so each call adds a fresh set.
            Empleado.Percepciones.InsertRange(0, Calculado.Percepciones);
            Empleado.Deducciones.InsertRange(0, Calculado.Deducciones);
            Empleado.HorasExtra.InsertRange(0, Calculado.HorasExtra);
            Empleado.Incapacidades.InsertRange(0, Calculado.Incapacidades);
        }

        /// <summary>
        /// Parses with NumberStyles.Currency and the current culture so the "C2" text that
        /// CargarDatosEmpleado writes reads back. For example, 1234.5 shown as a currency string
        /// returns 1234.5. A blank or unparsable cell gives 0.
        /// </summary>
        private static double Importe(DataGridViewRow renglon, string columna)
        {
            double Cantidad;
            return double.TryParse(Convert.ToString(renglon.Cells[columna].Value), NumberStyles.Currency, null, out Cantidad) ? Cantidad : 0;
        }

        /// <summary>
        /// Skips the placeholder row that AllowUserToAddRows keeps at the bottom of each grid,
        /// since its cells hold no concept.
        /// </summary>
        private static IEnumerable<DataGridViewRow> Renglones(DataGridView rejilla)
        {
            foreach (DataGridViewRow Renglon in rejilla.Rows)
                if (!Renglon.IsNewRow)
                    yield return Renglon;
        }

        /// <summary>The grids become the employee's concepts, with the days to pay.</summary>
        private void AsignarDatosEmpleado(int claveEmpleado, double dias)
        {
            EmpleadosPlantillaInfo Empleado = ListaEmpleados.Find(E => E.ClaveEmpleado == claveEmpleado);
            if (Empleado == null)
                return;
            // Each of the four lists is cleared and rebuilt from its grid, so rows deleted in a
            // grid disappear from the employee as well.
            Empleado.Dias = dias;
            Empleado.Percepciones.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvPercepciones))
            {
                // A row whose key is not in the catalog, including one left without a key, is
                // dropped.
                PercepcionInfo Percepcion = CatalogoPercepciones.Find(P => P.ClavePercepcion == Convert.ToInt32(Renglon.Cells["ClaveP"].Value));
                // Tag holds the name that CargarDatosEmpleado kept, so a renamed line such as
                // "Vacaciones" on key 001 survives the round trip. A row the user adds has no Tag
                // and takes the catalog's name.
                if (Percepcion != null)
                    Empleado.Percepciones.Add(new EmpleadoPercepcionInfo { ClaveEmpleado = claveEmpleado, ClavePercepcion = Percepcion.ClavePercepcion, ClaveInterna = Percepcion.ClaveInterna, Concepto = Convert.ToString(Renglon.Tag ?? Percepcion.Concepto), Gravado = Importe(Renglon, "GravadoP"), Exento = Importe(Renglon, "ExentoP") });
            }
            Empleado.Deducciones.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvDeducciones))
            {
                DeduccionInfo Deduccion = CatalogoDeducciones.Find(D => D.ClaveDeduccion == Convert.ToInt32(Renglon.Cells["ClaveD"].Value));
                // Deductions carry no Tag, so their name always comes from the catalog.
                if (Deduccion != null)
                    Empleado.Deducciones.Add(new EmpleadoDeduccionInfo { ClaveEmpleado = claveEmpleado, ClaveDeduccion = Deduccion.ClaveDeduccion, ClaveInterna = Deduccion.ClaveInterna, Concepto = Deduccion.Concepto, Gravado = Importe(Renglon, "GravadoD"), Exento = Importe(Renglon, "ExentoD") });
            }
            Empleado.HorasExtra.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvHorasExtra))
                Empleado.HorasExtra.Add(new EmpleadoHorasInfo { ClaveEmpleado = claveEmpleado, Dias = Importe(Renglon, "DiasH"), Tipo = Convert.ToString(Renglon.Cells["TipoH"].Value), Horas = Importe(Renglon, "HorasH"), Gravado = Importe(Renglon, "GravadoH"), Exento = Importe(Renglon, "ExentoH") });
            Empleado.Incapacidades.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvIncapacidades))
                Empleado.Incapacidades.Add(new EmpleadoIncapacidadInfo { ClaveEmpleado = claveEmpleado, Dias = Importe(Renglon, "DiasI"), Tipo = Convert.ToString(Renglon.Cells["TipoI"].Value), Gravado = Importe(Renglon, "GravadoI"), Exento = Importe(Renglon, "ExentoI") });
        }

        /// <summary>The grids show the employee's concepts.</summary>
        private void CargarDatosEmpleado(int claveEmpleado)
        {
            // The grids are cleared before the lookup, so an unknown key leaves them empty rather
            // than showing the previous employee.
            dgvPercepciones.Rows.Clear();
            dgvDeducciones.Rows.Clear();
            dgvHorasExtra.Rows.Clear();
            dgvIncapacidades.Rows.Clear();
            EmpleadosPlantillaInfo Empleado = ListaEmpleados.Find(E => E.ClaveEmpleado == claveEmpleado);
            if (Empleado == null)
                return;
            // The key is cast to short because Conceptos_CellFormatting only replaces short
            // values. The concept's own name is kept in Tag for AsignarDatosEmpleado.
            foreach (EmpleadoPercepcionInfo P in Empleado.Percepciones)
                dgvPercepciones.Rows[dgvPercepciones.Rows.Add((short)P.ClavePercepcion, P.Gravado.ToString("C2"), P.Exento.ToString("C2"))].Tag = P.Concepto;
            foreach (EmpleadoDeduccionInfo D in Empleado.Deducciones)
                dgvDeducciones.Rows.Add((short)D.ClaveDeduccion, D.Gravado.ToString("C2"), D.Exento.ToString("C2"));
            foreach (EmpleadoHorasInfo H in Empleado.HorasExtra)
                dgvHorasExtra.Rows.Add(H.Dias, H.Tipo, H.Horas, H.Gravado.ToString("C2"), H.Exento.ToString("C2"));
            foreach (EmpleadoIncapacidadInfo I in Empleado.Incapacidades)
                dgvIncapacidades.Rows.Add(I.Dias, I.Tipo, I.Gravado.ToString("C2"), I.Exento.ToString("C2"));
        }

        /// <summary>The concept column shows the concept's name (Mono's combo cells show the raw key).</summary>
        private void Conceptos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only column 0 with a short value is looked up, in the catalog that belongs to the
            // grid raising the event. Any other cell, or a key missing from the catalog, yields
            // null and keeps default formatting.
            string Concepto = e.ColumnIndex != 0 || !(e.Value is short) ? null : sender == dgvPercepciones ? CatalogoPercepciones.Find(P => P.ClavePercepcion == (short)e.Value)?.Concepto : CatalogoDeducciones.Find(D => D.ClaveDeduccion == (short)e.Value)?.Concepto;
            if (Concepto != null)
            {
                e.Value = Concepto;
                // Setting FormattingApplied stops the grid from formatting the name again as the
                // cell's value.
                e.FormattingApplied = true;
            }
        }

        /// <summary>A receipt for each employee, with its CFDI where the program issues them.</summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            // Without this check the receipt loop would save nothing and still report zero
            // receipts.
            if (ListaEmpleados.Count == 0)
            {
                Funcion.MensajeCronox("Por favor, calcule primero la nómina de una plantilla.", MensajeTipoCronox.Alerta);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // Edits in the grids live only there until this write-back, so the shown employee
                // must be stored before any receipt is built.
                AsignarDatosEmpleado(EmpleadoSeleccionado, TotalDias);
                int Guardados = 0;
                foreach (EmpleadosPlantillaInfo Empleado in ListaEmpleados)
                {
                    // The period comes from the inherited dtpInicio and dtpFin, and the user and
                    // series from the application settings.
                    NominaElectronicaInfo Recibo = new NominaElectronicaInfo { ClaveEmpleado = Empleado.ClaveEmpleado, Total_Dias = Empleado.Dias, FechaPago = dtpFechaPago.Value, FechaInicio = dtpInicio.Value, FechaFin = dtpFin.Value, ClaveUsuario = (int)Default.ClaveUsuario, Serie = Default.Serie, Descripcion = TxtDescripcion.Text };
                    // An employee with no calculation still gets a calculation entry that carries
                    // only its key.
                    Recibo.NominaCalculo.Add(Empleado.Calculos ?? new NominaCalculoInfo { ClaveEmpleado = Empleado.ClaveEmpleado });
                    Empleado.Percepciones.ForEach(P => Recibo.Percepciones.Add(new NominaPercepcionInfo { ClavePercepcion = P.ClavePercepcion, ClaveInterna = P.ClaveInterna, Concepto = P.Concepto, Gravado = P.Gravado, Exento = P.Exento }));
                    Empleado.Deducciones.ForEach(D => Recibo.Deducciones.Add(new NominaDeduccionInfo { ClaveDeduccion = D.ClaveDeduccion, ClaveInterna = D.ClaveInterna, Concepto = D.Concepto, Gravado = D.Gravado, Exento = D.Exento }));
                    Empleado.HorasExtra.ForEach(H => Recibo.HorasExtra.Add(new NominaHorasInfo { Dias = H.Dias, Tipo = H.Tipo, Horas = H.Horas, Gravado = H.Gravado, Exento = H.Exento }));
                    // The overtime joins the earnings as their "019" line (added to one the receipt has).
                    NominaPercepcionInfo HorasExtra = Recibo.Percepciones.Find(P => P.ClaveInterna == "019");
                    // The ForEach below only runs over the receipt's overtime, so with no overtime
                    // a null HorasExtra is never touched. For example, a double row of 300 taxed
                    // and 200 exempt adds 300 and 200 to the "019" line.
                    if (Recibo.HorasExtra.Count > 0 && HorasExtra == null)
                        Recibo.Percepciones.Add(HorasExtra = new NominaPercepcionInfo { ClavePercepcion = CatalogoPercepciones.Find(P => P.ClaveInterna == "019").ClavePercepcion, ClaveInterna = "019", Concepto = "Horas Extra" });
                    Recibo.HorasExtra.ForEach(H => { HorasExtra.Gravado += H.Gravado; HorasExtra.Exento += H.Exento; });
                    Empleado.Incapacidades.ForEach(I => Recibo.Incapacidades.Add(new NominaIncapacidadInfo { Dias = I.Dias, Tipo = I.Tipo, Gravado = I.Gravado, Exento = I.Exento }));
                    // The sick leaves join the deductions as their "006" line (added to one the receipt has).
                    NominaDeduccionInfo Incapacidad = Recibo.Deducciones.Find(D => D.ClaveInterna == "006");
                    // Works the same way as "019": with no sick leave, a null Incapacidad is never
                    // touched by the ForEach.
                    if (Recibo.Incapacidades.Count > 0 && Incapacidad == null)
                        Recibo.Deducciones.Add(Incapacidad = new NominaDeduccionInfo { ClaveDeduccion = CatalogoDeducciones.Find(D => D.ClaveInterna == "006").ClaveDeduccion, ClaveInterna = "006", Concepto = "Descuento por Incapacidad" });
                    Recibo.Incapacidades.ForEach(I => { Incapacidad.Gravado += I.Gravado; Incapacidad.Exento += I.Exento; });
                    // Guardar returns the stored receipt's key, which GenerarCFD receives.
                    int Clave = new NominaElectronicaControl().Guardar(Recibo);
                    Guardados++;
                    // When the setting is 0 or below, only the receipt is stored.
                    if (Default.intFacturaElectronica > 0)
                        GenerarCFD(Clave);
                }
                Funcion.MensajeCronox("Se han guardado " + Guardados + " recibos de nómina.", MensajeTipoCronox.Información);
                // The list is reset after saving, so a second Guardar stops at the empty-list
                // alert. If an exception is thrown earlier, receipts already stored stay stored
                // and the list is kept.
                TsbCancelar_Click(sender, e);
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
        /// Clears the employees and grids but keeps the chosen template, the dates, the days and
        /// the description.
        /// </summary>
        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            ListaEmpleados = new List<EmpleadosPlantillaInfo>();
            EmpleadoSeleccionado = 0;
            dgvEmpleados.Rows.Clear();
            CargarDatosEmpleado(0);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Lays out the form, including the inherited period pickers. Both concept grids share
        /// Conceptos_CellFormatting, and the tab pages each hold one of the four grids that
        /// CargarDatosEmpleado fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblPlantilla = new System.Windows.Forms.Label();
            this.cmbPlantilla = new System.Windows.Forms.ComboBox();
            this.LblPeriodo = new System.Windows.Forms.Label();
            this.LblDias = new System.Windows.Forms.Label();
            this.txtDias = new System.Windows.Forms.TextBox();
            this.LblFechaPago = new System.Windows.Forms.Label();
            this.dtpFechaPago = new System.Windows.Forms.DateTimePicker();
            this.LblDescripcion = new System.Windows.Forms.Label();
            this.TxtDescripcion = new System.Windows.Forms.TextBox();
            this.btnCalcular = new System.Windows.Forms.Button();
            this.dgvEmpleados = new System.Windows.Forms.DataGridView();
            this.TabControlConceptos = new System.Windows.Forms.TabControl();
            this.TpPercepciones = new System.Windows.Forms.TabPage();
            this.TpDeducciones = new System.Windows.Forms.TabPage();
            this.TpHorasExtra = new System.Windows.Forms.TabPage();
            this.TpIncapacidades = new System.Windows.Forms.TabPage();
            this.dgvPercepciones = new System.Windows.Forms.DataGridView();
            this.dgvDeducciones = new System.Windows.Forms.DataGridView();
            this.dgvHorasExtra = new System.Windows.Forms.DataGridView();
            this.dgvIncapacidades = new System.Windows.Forms.DataGridView();
            this.EmpleadoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AgregarEmpleado = new System.Windows.Forms.DataGridViewButtonColumn();
            this.NombreEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarEmpleado = new System.Windows.Forms.DataGridViewButtonColumn();
            this.VerDetalle = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveP = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GravadoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveD = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GravadoD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarD = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DiasH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoH = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.HorasH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GravadoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarH = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DiasI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoI = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GravadoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarI = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpleados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbGuardar,
            this.TsbCancelar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblPlantilla
            // 
            this.LblPlantilla.AutoSize = true;
            this.LblPlantilla.Location = new System.Drawing.Point(12, 39);
            this.LblPlantilla.Text = "Plantilla:";
            this.LblPlantilla.Name = "LblPlantilla";
            this.LblPlantilla.TabIndex = 1;
            // 
            // cmbPlantilla
            // 
            this.cmbPlantilla.Location = new System.Drawing.Point(90, 36);
            this.cmbPlantilla.Size = new System.Drawing.Size(250, 21);
            this.cmbPlantilla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlantilla.Name = "cmbPlantilla";
            this.cmbPlantilla.TabIndex = 2;
            // 
            // LblPeriodo
            // 
            this.LblPeriodo.AutoSize = true;
            this.LblPeriodo.Location = new System.Drawing.Point(360, 39);
            this.LblPeriodo.Text = "Periodo:";
            this.LblPeriodo.Name = "LblPeriodo";
            this.LblPeriodo.TabIndex = 3;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Location = new System.Drawing.Point(420, 36);
            this.dtpInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.TabIndex = 4;
            // 
            // dtpFin
            // 
            this.dtpFin.Location = new System.Drawing.Point(540, 36);
            this.dtpFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFin.Name = "dtpFin";
            this.dtpFin.TabIndex = 5;
            // 
            // LblDias
            // 
            this.LblDias.AutoSize = true;
            this.LblDias.Location = new System.Drawing.Point(670, 39);
            this.LblDias.Text = "Días:";
            this.LblDias.Name = "LblDias";
            this.LblDias.TabIndex = 6;
            // 
            // txtDias
            // 
            this.txtDias.Location = new System.Drawing.Point(710, 36);
            this.txtDias.Size = new System.Drawing.Size(50, 20);
            this.txtDias.Text = "7";
            this.txtDias.Name = "txtDias";
            this.txtDias.TabIndex = 7;
            // 
            // LblFechaPago
            // 
            this.LblFechaPago.AutoSize = true;
            this.LblFechaPago.Location = new System.Drawing.Point(12, 65);
            this.LblFechaPago.Text = "Fecha de pago:";
            this.LblFechaPago.Name = "LblFechaPago";
            this.LblFechaPago.TabIndex = 8;
            // 
            // dtpFechaPago
            // 
            this.dtpFechaPago.Location = new System.Drawing.Point(110, 62);
            this.dtpFechaPago.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaPago.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaPago.Name = "dtpFechaPago";
            this.dtpFechaPago.TabIndex = 9;
            // 
            // LblDescripcion
            // 
            this.LblDescripcion.AutoSize = true;
            this.LblDescripcion.Location = new System.Drawing.Point(240, 65);
            this.LblDescripcion.Text = "Descripción:";
            this.LblDescripcion.Name = "LblDescripcion";
            this.LblDescripcion.TabIndex = 10;
            // 
            // TxtDescripcion
            // 
            this.TxtDescripcion.Location = new System.Drawing.Point(320, 62);
            this.TxtDescripcion.Size = new System.Drawing.Size(300, 20);
            this.TxtDescripcion.MaxLength = 500;
            this.TxtDescripcion.Name = "TxtDescripcion";
            this.TxtDescripcion.TabIndex = 11;
            // 
            // btnCalcular
            // 
            this.btnCalcular.Location = new System.Drawing.Point(640, 60);
            this.btnCalcular.Size = new System.Drawing.Size(120, 23);
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.TabIndex = 12;
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // dgvEmpleados
            // 
            this.dgvEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmpleadoID,
            this.NoEmpleado,
            this.AgregarEmpleado,
            this.NombreEmpleado,
            this.Dias,
            this.BorrarEmpleado,
            this.VerDetalle});
            this.dgvEmpleados.AllowUserToAddRows = true;
            this.dgvEmpleados.AllowUserToDeleteRows = false;
            this.dgvEmpleados.RowHeadersVisible = false;
            this.dgvEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEmpleados.Location = new System.Drawing.Point(12, 92);
            this.dgvEmpleados.Size = new System.Drawing.Size(760, 170);
            this.dgvEmpleados.Name = "dgvEmpleados";
            this.dgvEmpleados.TabIndex = 13;
            this.dgvEmpleados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpleados_CellClick);
            this.dgvEmpleados.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEmpleados_CellBeginEdit);
            this.dgvEmpleados.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpleados_CellEndEdit);
            // 
            // TabControlConceptos
            // 
            this.TabControlConceptos.Controls.Add(this.TpPercepciones);
            this.TabControlConceptos.Controls.Add(this.TpDeducciones);
            this.TabControlConceptos.Controls.Add(this.TpHorasExtra);
            this.TabControlConceptos.Controls.Add(this.TpIncapacidades);
            this.TabControlConceptos.Location = new System.Drawing.Point(12, 270);
            this.TabControlConceptos.Size = new System.Drawing.Size(760, 260);
            this.TabControlConceptos.Name = "TabControlConceptos";
            this.TabControlConceptos.TabIndex = 14;
            // 
            // TpPercepciones
            // 
            this.TpPercepciones.Controls.Add(this.dgvPercepciones);
            this.TpPercepciones.Text = "Percepciones";
            this.TpPercepciones.Name = "TpPercepciones";
            this.TpPercepciones.TabIndex = 15;
            // 
            // TpDeducciones
            // 
            this.TpDeducciones.Controls.Add(this.dgvDeducciones);
            this.TpDeducciones.Text = "Deducciones";
            this.TpDeducciones.Name = "TpDeducciones";
            this.TpDeducciones.TabIndex = 16;
            // 
            // TpHorasExtra
            // 
            this.TpHorasExtra.Controls.Add(this.dgvHorasExtra);
            this.TpHorasExtra.Text = "Horas extra";
            this.TpHorasExtra.Name = "TpHorasExtra";
            this.TpHorasExtra.TabIndex = 17;
            // 
            // TpIncapacidades
            // 
            this.TpIncapacidades.Controls.Add(this.dgvIncapacidades);
            this.TpIncapacidades.Text = "Incapacidades";
            this.TpIncapacidades.Name = "TpIncapacidades";
            this.TpIncapacidades.TabIndex = 18;
            // 
            // dgvPercepciones
            // 
            this.dgvPercepciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveP,
            this.GravadoP,
            this.ExentoP,
            this.BorrarP});
            this.dgvPercepciones.AllowUserToAddRows = true;
            this.dgvPercepciones.AllowUserToDeleteRows = false;
            this.dgvPercepciones.RowHeadersVisible = false;
            this.dgvPercepciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPercepciones.Location = new System.Drawing.Point(6, 6);
            this.dgvPercepciones.Size = new System.Drawing.Size(740, 220);
            this.dgvPercepciones.Name = "dgvPercepciones";
            this.dgvPercepciones.TabIndex = 19;
            this.dgvPercepciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellClick);
            this.dgvPercepciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPercepciones_CellBeginEdit);
            this.dgvPercepciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellEndEdit);
            this.dgvPercepciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPercepciones_CellValidating);
            this.dgvPercepciones.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Conceptos_CellFormatting);
            // 
            // dgvDeducciones
            // 
            this.dgvDeducciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveD,
            this.GravadoD,
            this.ExentoD,
            this.BorrarD});
            this.dgvDeducciones.AllowUserToAddRows = true;
            this.dgvDeducciones.AllowUserToDeleteRows = false;
            this.dgvDeducciones.RowHeadersVisible = false;
            this.dgvDeducciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeducciones.Location = new System.Drawing.Point(6, 6);
            this.dgvDeducciones.Size = new System.Drawing.Size(740, 220);
            this.dgvDeducciones.Name = "dgvDeducciones";
            this.dgvDeducciones.TabIndex = 20;
            this.dgvDeducciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellClick);
            this.dgvDeducciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDeducciones_CellBeginEdit);
            this.dgvDeducciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellEndEdit);
            this.dgvDeducciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDeducciones_CellValidating);
            this.dgvDeducciones.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Conceptos_CellFormatting);
            // 
            // dgvHorasExtra
            // 
            this.dgvHorasExtra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DiasH,
            this.TipoH,
            this.HorasH,
            this.GravadoH,
            this.ExentoH,
            this.BorrarH});
            this.dgvHorasExtra.AllowUserToAddRows = true;
            this.dgvHorasExtra.AllowUserToDeleteRows = false;
            this.dgvHorasExtra.RowHeadersVisible = false;
            this.dgvHorasExtra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHorasExtra.Location = new System.Drawing.Point(6, 6);
            this.dgvHorasExtra.Size = new System.Drawing.Size(740, 220);
            this.dgvHorasExtra.Name = "dgvHorasExtra";
            this.dgvHorasExtra.TabIndex = 21;
            this.dgvHorasExtra.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellClick);
            this.dgvHorasExtra.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvHorasExtra_CellBeginEdit);
            this.dgvHorasExtra.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellEndEdit);
            this.dgvHorasExtra.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvHorasExtra_CellValidating);
            // 
            // dgvIncapacidades
            // 
            this.dgvIncapacidades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DiasI,
            this.TipoI,
            this.GravadoI,
            this.ExentoI,
            this.BorrarI});
            this.dgvIncapacidades.AllowUserToAddRows = true;
            this.dgvIncapacidades.AllowUserToDeleteRows = false;
            this.dgvIncapacidades.RowHeadersVisible = false;
            this.dgvIncapacidades.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIncapacidades.Location = new System.Drawing.Point(6, 6);
            this.dgvIncapacidades.Size = new System.Drawing.Size(740, 220);
            this.dgvIncapacidades.Name = "dgvIncapacidades";
            this.dgvIncapacidades.TabIndex = 22;
            this.dgvIncapacidades.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellClick);
            this.dgvIncapacidades.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvIncapacidades_CellBeginEdit);
            this.dgvIncapacidades.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellEndEdit);
            this.dgvIncapacidades.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIncapacidades_CellValidating);
            // 
            // EmpleadoID
            // 
            this.EmpleadoID.HeaderText = "Clave";
            this.EmpleadoID.Visible = false;
            this.EmpleadoID.Name = "EmpleadoID";
            // 
            // NoEmpleado
            // 
            this.NoEmpleado.HeaderText = "Número";
            this.NoEmpleado.ReadOnly = true;
            this.NoEmpleado.FillWeight = 20F;
            this.NoEmpleado.Name = "NoEmpleado";
            // 
            // AgregarEmpleado
            // 
            this.AgregarEmpleado.HeaderText = "";
            this.AgregarEmpleado.Text = "...";
            this.AgregarEmpleado.UseColumnTextForButtonValue = true;
            this.AgregarEmpleado.FillWeight = 10F;
            this.AgregarEmpleado.Name = "AgregarEmpleado";
            // 
            // NombreEmpleado
            // 
            this.NombreEmpleado.HeaderText = "Nombre";
            this.NombreEmpleado.ReadOnly = true;
            this.NombreEmpleado.Name = "NombreEmpleado";
            // 
            // Dias
            // 
            this.Dias.HeaderText = "Días";
            this.Dias.FillWeight = 15F;
            this.Dias.Name = "Dias";
            // 
            // BorrarEmpleado
            // 
            this.BorrarEmpleado.HeaderText = "";
            this.BorrarEmpleado.Text = "X";
            this.BorrarEmpleado.UseColumnTextForButtonValue = true;
            this.BorrarEmpleado.FillWeight = 10F;
            this.BorrarEmpleado.Name = "BorrarEmpleado";
            // 
            // VerDetalle
            // 
            this.VerDetalle.HeaderText = "";
            this.VerDetalle.Text = "Cálculo";
            this.VerDetalle.UseColumnTextForButtonValue = true;
            this.VerDetalle.FillWeight = 15F;
            this.VerDetalle.Name = "VerDetalle";
            // 
            // ClaveP
            // 
            this.ClaveP.HeaderText = "Percepción";
            this.ClaveP.DisplayMember = "Concepto";
            this.ClaveP.ValueMember = "ClavePercepcion";
            this.ClaveP.Name = "ClaveP";
            // 
            // GravadoP
            // 
            this.GravadoP.HeaderText = "Gravado";
            this.GravadoP.FillWeight = 30F;
            this.GravadoP.Name = "GravadoP";
            // 
            // ExentoP
            // 
            this.ExentoP.HeaderText = "Exento";
            this.ExentoP.FillWeight = 30F;
            this.ExentoP.Name = "ExentoP";
            // 
            // BorrarP
            // 
            this.BorrarP.HeaderText = "";
            this.BorrarP.Text = "X";
            this.BorrarP.UseColumnTextForButtonValue = true;
            this.BorrarP.FillWeight = 10F;
            this.BorrarP.Name = "BorrarP";
            // 
            // ClaveD
            // 
            this.ClaveD.HeaderText = "Deducción";
            this.ClaveD.DisplayMember = "Concepto";
            this.ClaveD.ValueMember = "ClaveDeduccion";
            this.ClaveD.Name = "ClaveD";
            // 
            // GravadoD
            // 
            this.GravadoD.HeaderText = "Gravado";
            this.GravadoD.FillWeight = 30F;
            this.GravadoD.Name = "GravadoD";
            // 
            // ExentoD
            // 
            this.ExentoD.HeaderText = "Exento";
            this.ExentoD.FillWeight = 30F;
            this.ExentoD.Name = "ExentoD";
            // 
            // BorrarD
            // 
            this.BorrarD.HeaderText = "";
            this.BorrarD.Text = "X";
            this.BorrarD.UseColumnTextForButtonValue = true;
            this.BorrarD.FillWeight = 10F;
            this.BorrarD.Name = "BorrarD";
            // 
            // DiasH
            // 
            this.DiasH.HeaderText = "Días";
            this.DiasH.Name = "DiasH";
            // 
            // TipoH
            // 
            this.TipoH.HeaderText = "Tipo";
            this.TipoH.Name = "TipoH";
            // 
            // HorasH
            // 
            this.HorasH.HeaderText = "Horas";
            this.HorasH.Name = "HorasH";
            // 
            // GravadoH
            // 
            this.GravadoH.HeaderText = "Gravado";
            this.GravadoH.Name = "GravadoH";
            // 
            // ExentoH
            // 
            this.ExentoH.HeaderText = "Exento";
            this.ExentoH.Name = "ExentoH";
            // 
            // BorrarH
            // 
            this.BorrarH.HeaderText = "";
            this.BorrarH.Text = "X";
            this.BorrarH.UseColumnTextForButtonValue = true;
            this.BorrarH.FillWeight = 10F;
            this.BorrarH.Name = "BorrarH";
            // 
            // DiasI
            // 
            this.DiasI.HeaderText = "Días";
            this.DiasI.Name = "DiasI";
            // 
            // TipoI
            // 
            this.TipoI.HeaderText = "Tipo";
            this.TipoI.Name = "TipoI";
            // 
            // GravadoI
            // 
            this.GravadoI.HeaderText = "Descuento gravado";
            this.GravadoI.Name = "GravadoI";
            // 
            // ExentoI
            // 
            this.ExentoI.HeaderText = "Descuento exento";
            this.ExentoI.Name = "ExentoI";
            // 
            // BorrarI
            // 
            this.BorrarI.HeaderText = "";
            this.BorrarI.Text = "X";
            this.BorrarI.UseColumnTextForButtonValue = true;
            this.BorrarI.FillWeight = 10F;
            this.BorrarI.Name = "BorrarI";
            // 
            // GenerarNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 542);
            this.Controls.Add(this.TabControlConceptos);
            this.Controls.Add(this.dgvEmpleados);
            this.Controls.Add(this.btnCalcular);
            this.Controls.Add(this.TxtDescripcion);
            this.Controls.Add(this.LblDescripcion);
            this.Controls.Add(this.dtpFechaPago);
            this.Controls.Add(this.LblFechaPago);
            this.Controls.Add(this.txtDias);
            this.Controls.Add(this.LblDias);
            this.Controls.Add(this.dtpFin);
            this.Controls.Add(this.dtpInicio);
            this.Controls.Add(this.LblPeriodo);
            this.Controls.Add(this.cmbPlantilla);
            this.Controls.Add(this.LblPlantilla);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "GenerarNomina";
            this.Text = "Generar Nómina";
            this.Load += new System.EventHandler(this.GenerarNomina_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpleados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Designer fields. Grid columns are read by their names, such as "GravadoP", in
        /// AsignarDatosEmpleado, so renaming a column means updating those strings.
        /// </summary>
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblPlantilla;
        private System.Windows.Forms.ComboBox cmbPlantilla;
        private System.Windows.Forms.Label LblPeriodo;
        private System.Windows.Forms.Label LblDias;
        private System.Windows.Forms.TextBox txtDias;
        private System.Windows.Forms.Label LblFechaPago;
        private System.Windows.Forms.DateTimePicker dtpFechaPago;
        private System.Windows.Forms.Label LblDescripcion;
        private System.Windows.Forms.TextBox TxtDescripcion;
        private System.Windows.Forms.Button btnCalcular;
        private System.Windows.Forms.DataGridView dgvEmpleados;
        private System.Windows.Forms.TabControl TabControlConceptos;
        private System.Windows.Forms.TabPage TpPercepciones;
        private System.Windows.Forms.TabPage TpDeducciones;
        private System.Windows.Forms.TabPage TpHorasExtra;
        private System.Windows.Forms.TabPage TpIncapacidades;
        private System.Windows.Forms.DataGridView dgvPercepciones;
        private System.Windows.Forms.DataGridView dgvDeducciones;
        private System.Windows.Forms.DataGridView dgvHorasExtra;
        private System.Windows.Forms.DataGridView dgvIncapacidades;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoEmpleado;
        private System.Windows.Forms.DataGridViewButtonColumn AgregarEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dias;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarEmpleado;
        private System.Windows.Forms.DataGridViewButtonColumn VerDetalle;
        /// <summary>
        /// Its cell value is the numeric key, because ValueMember is ClavePercepcion and DataSource
        /// is set on Load.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ClaveP;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoP;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarP;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClaveD;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoD;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarD;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasH;
        /// <summary>
        /// Items come from Load ("Dobles", "Triples"), which are the same texts Conceptos writes in
        /// EmpleadoHorasInfo.Tipo.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn TipoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HorasH;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoH;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarH;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasI;
        /// <summary>
        /// Items come from Load. Conceptos picks its text from the same three strings, in a
        /// different index order, so calculated rows match an item.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn TipoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoI;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarI;
    }
}
