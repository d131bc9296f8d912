using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    partial class PlantillasNomina
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>The employees of the template being edited, with their concepts.</summary>
        private List<EmpleadosPlantillaInfo> ListaEmpleados = new List<EmpleadosPlantillaInfo>();
        /// <summary>The employee whose concepts the grids show (0: none).</summary>
        private int EmpleadoSeleccionado;
        private List<PlantillaInfo> PlantillasCargadas = new List<PlantillaInfo>();
        private int ClavePlantilla;
        private List<PercepcionInfo> CatalogoPercepciones;

        /// <summary>
        /// Plantillas de Nómina: a payroll template is a name, a payment date and its employees,
        /// each with the earnings, deductions, overtime and sick leave to pay (PlantillaControl).
        /// </summary>
        public PlantillasNomina()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void PlantillasNomina_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "Plantillas");
                CatalogoPercepciones = new PercepcionControl().Cargar(new PercepcionInfo());
                ClaveP.DataSource = CatalogoPercepciones;
                foreach (DeduccionInfo Deduccion in new DeduccionControl().Cargar(new DeduccionInfo()))
                    cmbDeducciones.Items.Add(new ElementoDeduccion(Deduccion.ClaveDeduccion, Deduccion.Concepto, Deduccion.ClaveInterna));
                TipoH.Items.AddRange("Dobles", "Triples");
                TipoI.Items.AddRange("Riesgo de Trabajo", "Enfermedad en General", "Maternidad");
                Listar();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void Listar()
        {
            PlantillasCargadas = new PlantillaControl().Cargar(new PlantillaInfo());
            DgvListaPlantillas.Rows.Clear();
            foreach (PlantillaInfo Plantilla in PlantillasCargadas)
                DgvListaPlantillas.Rows.Add(Plantilla.ClavePlantilla, Plantilla.Nombre, Plantilla.FechaPago.ToShortDateString());
            TabControlPlantillas.SelectedIndex = 0;
            Habilitar_Deshabilitar(false);
        }

        private void Habilitar_Deshabilitar(bool editar)
        {
            foreach (Control Control in TpPlantilla.Controls)
                Control.Enabled = editar;
            TsbGuardar.Enabled = TsbCancelar.Enabled = editar;
        }

        /// <summary>Shows the template of the chosen row of the list, ready to edit.</summary>
        private void DgvListaPlantillas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DgvListaPlantillas.SelectedCells.Count == 0)
                return;
            int Clave = int.Parse(DgvListaPlantillas.Rows[DgvListaPlantillas.SelectedCells[0].RowIndex].Cells["Clave"].Value.ToString());
            PlantillaInfo Plantilla = PlantillasCargadas.Find(P => P.ClavePlantilla == Clave);
            TsbNuevo_Click(null, EventArgs.Empty);
            ClavePlantilla = Plantilla.ClavePlantilla;
            TxtNombre.Text = Plantilla.Nombre;
            TxtDescripcion.Text = Plantilla.Descripcion;
            DtpFechaPago.Value = Plantilla.FechaPago;
            ListaEmpleados = Plantilla.EmpleadosPlantillas;
            foreach (EmpleadosPlantillaInfo Empleado in ListaEmpleados)
                dgvEmpleados.Rows.Add(Empleado.ClaveEmpleado, Empleado.Numero, "", Empleado.Nombre, "X");
        }

        private static double Importe(object valor)
        {
            double Cantidad;
            return double.TryParse(Convert.ToString(valor), System.Globalization.NumberStyles.Currency, null, out Cantidad) ? Cantidad : 0;
        }

        private static IEnumerable<DataGridViewRow> Renglones(DataGridView rejilla)
        {
            foreach (DataGridViewRow Renglon in rejilla.Rows)
                if (!Renglon.IsNewRow)
                    yield return Renglon;
        }

        /// <summary>The concepts in the grids become the employee's.</summary>
        private void AsignarDatosEmpleado(int claveEmpleado)
        {
            EmpleadosPlantillaInfo Empleado = ListaEmpleados.Find(E => E.ClaveEmpleado == claveEmpleado);
            if (Empleado == null)
                return;
            Empleado.Percepciones.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvPercepciones))
            {
                PercepcionInfo Percepcion = CatalogoPercepciones.Find(P => P.ClavePercepcion == Convert.ToInt32(Renglon.Cells["ClaveP"].Value));
                if (Percepcion != null)
                    Empleado.Percepciones.Add(new EmpleadoPercepcionInfo { ClaveEmpleado = claveEmpleado, ClavePercepcion = Percepcion.ClavePercepcion, ClaveInterna = Percepcion.ClaveInterna, Concepto = Percepcion.Concepto, Gravado = Importe(Renglon.Cells["GravadoP"].Value), Exento = Importe(Renglon.Cells["ExentoP"].Value) });
            }
            Empleado.Deducciones.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvDeducciones))
            {
                EmpleadoDeduccionInfo Deduccion = (EmpleadoDeduccionInfo)Renglon.Tag;
                Deduccion.Gravado = Importe(Renglon.Cells["GravadoD"].Value);
                Deduccion.Exento = Importe(Renglon.Cells["ExentoD"].Value);
                Empleado.Deducciones.Add(Deduccion);
            }
            Empleado.HorasExtra.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvHorasExtra))
                Empleado.HorasExtra.Add(new EmpleadoHorasInfo { ClaveEmpleado = claveEmpleado, Dias = Importe(Renglon.Cells["DiasH"].Value), Tipo = Convert.ToString(Renglon.Cells["TipoH"].Value), Horas = Importe(Renglon.Cells["HorasH"].Value), Gravado = Importe(Renglon.Cells["GravadoH"].Value), Exento = Importe(Renglon.Cells["ExentoH"].Value) });
            Empleado.Incapacidades.Clear();
            foreach (DataGridViewRow Renglon in Renglones(dgvIncapacidades))
                Empleado.Incapacidades.Add(new EmpleadoIncapacidadInfo { ClaveEmpleado = claveEmpleado, Dias = Importe(Renglon.Cells["DiasI"].Value), Tipo = Convert.ToString(Renglon.Cells["TipoI"].Value), Gravado = Importe(Renglon.Cells["GravadoI"].Value), Exento = Importe(Renglon.Cells["ExentoI"].Value) });
        }

        /// <summary>The grids show the employee's concepts.</summary>
        private void CargarDatosEmpleado(int claveEmpleado)
        {
            dgvPercepciones.Rows.Clear();
            dgvDeducciones.Rows.Clear();
            dgvHorasExtra.Rows.Clear();
            dgvIncapacidades.Rows.Clear();
            EmpleadosPlantillaInfo Empleado = ListaEmpleados.Find(E => E.ClaveEmpleado == claveEmpleado);
            if (Empleado == null)
                return;
            foreach (EmpleadoPercepcionInfo Percepcion in Empleado.Percepciones)
                dgvPercepciones.Rows.Add((short)Percepcion.ClavePercepcion, Percepcion.Gravado.ToString("C2"), Percepcion.Exento.ToString("C2"));
            foreach (EmpleadoDeduccionInfo Deduccion in Empleado.Deducciones)
                dgvDeducciones.Rows[dgvDeducciones.Rows.Add(Deduccion.ClaveDeduccion, Deduccion.Concepto, Deduccion.Gravado.ToString("C2"), Deduccion.Exento.ToString("C2"))].Tag = Deduccion;
            foreach (EmpleadoHorasInfo Horas in Empleado.HorasExtra)
                dgvHorasExtra.Rows.Add(Horas.Dias, Horas.Tipo, Horas.Horas, Horas.Gravado.ToString("C2"), Horas.Exento.ToString("C2"));
            foreach (EmpleadoIncapacidadInfo Incapacidad in Empleado.Incapacidades)
                dgvIncapacidades.Rows.Add(Incapacidad.Dias, Incapacidad.Tipo, Incapacidad.Gravado.ToString("C2"), Incapacidad.Exento.ToString("C2"));
        }

        /// <summary>Mono's combo cells show their value, not its DisplayMember: an earning shows its concept.</summary>
        private void dgvPercepciones_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            PercepcionInfo Percepcion = e.ColumnIndex == ClaveP.Index && e.Value is short ? CatalogoPercepciones.Find(P => P.ClavePercepcion == (short)e.Value) : null;
            if (Percepcion != null)
            {
                e.Value = Percepcion.Concepto;
                e.FormattingApplied = true;
            }
        }

        /// <summary>A new row of concepts starts at zero, which the grids' edit handlers read.</summary>
        private void Conceptos_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            foreach (DataGridViewCell Celda in e.Row.Cells)
                if (Celda.OwningColumn.Name.StartsWith("Gravado") || Celda.OwningColumn.Name.StartsWith("Exento"))
                    Celda.Value = 0.ToString("C2");
                else if (Celda.OwningColumn.Name.StartsWith("Dias") || Celda.OwningColumn.Name.StartsWith("Horas"))
                    Celda.Value = "0";
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClavePlantilla = EmpleadoSeleccionado = 0;
            TxtNombre.Text = TxtDescripcion.Text = string.Empty;
            DtpFechaPago.Value = DateTime.Today;
            ListaEmpleados = new List<EmpleadosPlantillaInfo>();
            dgvEmpleados.Rows.Clear();
            // Agregar empleados fills the current row: the cleared grid's is its new row.
            dgvEmpleados.CurrentCell = dgvEmpleados.Rows[0].Cells["NoEmpleado"];
            CargarDatosEmpleado(0);
            TabControlPlantillas.SelectedIndex = 1;
            Habilitar_Deshabilitar(true);
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (TxtNombre.Text.Trim() == string.Empty || ListaEmpleados.Count == 0)
                {
                    Funcion.MensajeCronox("Por favor, ingrese el nombre de la plantilla y al menos un empleado.", MensajeTipoCronox.Alerta);
                    return;
                }
                if (new PlantillaControl().Cargar(new PlantillaInfo { ClavePlantilla = ClavePlantilla, Nombre = TxtNombre.Text.Trim(), Diferente = 1 }).Count > 0)
                {
                    Funcion.MensajeCronox("Ya existe una plantilla con ese nombre.", MensajeTipoCronox.Alerta);
                    return;
                }
                AsignarDatosEmpleado(EmpleadoSeleccionado);
                new PlantillaControl().Guardar(new PlantillaInfo { ClavePlantilla = ClavePlantilla, Nombre = TxtNombre.Text.Trim(), Descripcion = TxtDescripcion.Text, FechaPago = DtpFechaPago.Value.Date, EmpleadosPlantillas = ListaEmpleados });
                Funcion.MensajeCronox("Se ha guardado con éxito la plantilla.", MensajeTipoCronox.Información);
                Listar();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            if (ClavePlantilla == 0)
            {
                Funcion.MensajeCronox("Debes seleccionar la plantilla", MensajeTipoCronox.Alerta);
                return;
            }
            if (Funcion.MensajeCronox("¿Desea eliminar la plantilla?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                return;
            new PlantillaControl().Borrar(new PlantillaInfo { ClavePlantilla = ClavePlantilla });
            Listar();
        }

        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            Listar();
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TabControlPlantillas = new System.Windows.Forms.TabControl();
            this.TpLista = new System.Windows.Forms.TabPage();
            this.TpPlantilla = new System.Windows.Forms.TabPage();
            this.DgvListaPlantillas = new System.Windows.Forms.DataGridView();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblFechaPago = new System.Windows.Forms.Label();
            this.DtpFechaPago = new System.Windows.Forms.DateTimePicker();
            this.LblDescripcion = new System.Windows.Forms.Label();
            this.TxtDescripcion = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnBorrarEmpleado = new System.Windows.Forms.Button();
            this.dgvEmpleados = new System.Windows.Forms.DataGridView();
            this.TabControlConceptos = new System.Windows.Forms.TabControl();
            this.TpPercepciones = new System.Windows.Forms.TabPage();
            this.TpDeducciones = new System.Windows.Forms.TabPage();
            this.TpHorasExtra = new System.Windows.Forms.TabPage();
            this.TpIncapacidades = new System.Windows.Forms.TabPage();
            this.dgvPercepciones = new System.Windows.Forms.DataGridView();
            this.LblDeduccion = new System.Windows.Forms.Label();
            this.cmbDeducciones = new System.Windows.Forms.ComboBox();
            this.LblDeduccionGravado = new System.Windows.Forms.Label();
            this.txtDeduccionGravado = new System.Windows.Forms.TextBox();
            this.LblDeduccionExento = new System.Windows.Forms.Label();
            this.txtDeduccionExento = new System.Windows.Forms.TextBox();
            this.btnAgregarDeduccion = new System.Windows.Forms.Button();
            this.dgvDeducciones = new System.Windows.Forms.DataGridView();
            this.dgvHorasExtra = new System.Windows.Forms.DataGridView();
            this.dgvIncapacidades = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpleadoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AgregarEmpleado = new System.Windows.Forms.DataGridViewButtonColumn();
            this.NombreEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarEmpleado = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio_Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveP = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GravadoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreD = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaPlantillas)).BeginInit();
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
            this.TsbNuevo,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbCancelar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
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
            // TabControlPlantillas
            // 
            this.TabControlPlantillas.Controls.Add(this.TpLista);
            this.TabControlPlantillas.Controls.Add(this.TpPlantilla);
            this.TabControlPlantillas.Location = new System.Drawing.Point(12, 30);
            this.TabControlPlantillas.Size = new System.Drawing.Size(760, 520);
            this.TabControlPlantillas.Name = "TabControlPlantillas";
            this.TabControlPlantillas.TabIndex = 1;
            // 
            // TpLista
            // 
            this.TpLista.Controls.Add(this.DgvListaPlantillas);
            this.TpLista.Text = "Plantillas";
            this.TpLista.Name = "TpLista";
            this.TpLista.TabIndex = 2;
            // 
            // TpPlantilla
            // 
            this.TpPlantilla.Controls.Add(this.TabControlConceptos);
            this.TpPlantilla.Controls.Add(this.dgvEmpleados);
            this.TpPlantilla.Controls.Add(this.btnBorrarEmpleado);
            this.TpPlantilla.Controls.Add(this.btnBuscar);
            this.TpPlantilla.Controls.Add(this.TxtDescripcion);
            this.TpPlantilla.Controls.Add(this.LblDescripcion);
            this.TpPlantilla.Controls.Add(this.DtpFechaPago);
            this.TpPlantilla.Controls.Add(this.LblFechaPago);
            this.TpPlantilla.Controls.Add(this.TxtNombre);
            this.TpPlantilla.Controls.Add(this.LblNombre);
            this.TpPlantilla.Text = "Plantilla";
            this.TpPlantilla.Name = "TpPlantilla";
            this.TpPlantilla.TabIndex = 3;
            // 
            // DgvListaPlantillas
            // 
            this.DgvListaPlantillas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.FechaPago});
            this.DgvListaPlantillas.AllowUserToAddRows = false;
            this.DgvListaPlantillas.AllowUserToDeleteRows = false;
            this.DgvListaPlantillas.RowHeadersVisible = false;
            this.DgvListaPlantillas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvListaPlantillas.ReadOnly = true;
            this.DgvListaPlantillas.MultiSelect = false;
            this.DgvListaPlantillas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DgvListaPlantillas.Location = new System.Drawing.Point(6, 6);
            this.DgvListaPlantillas.Size = new System.Drawing.Size(740, 480);
            this.DgvListaPlantillas.Name = "DgvListaPlantillas";
            this.DgvListaPlantillas.TabIndex = 4;
            this.DgvListaPlantillas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvListaPlantillas_MouseDoubleClick);
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(6, 9);
            this.LblNombre.Text = "Nombre:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 5;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(90, 6);
            this.TxtNombre.Size = new System.Drawing.Size(250, 20);
            this.TxtNombre.MaxLength = 200;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 6;
            // 
            // LblFechaPago
            // 
            this.LblFechaPago.AutoSize = true;
            this.LblFechaPago.Location = new System.Drawing.Point(360, 9);
            this.LblFechaPago.Text = "Fecha de pago:";
            this.LblFechaPago.Name = "LblFechaPago";
            this.LblFechaPago.TabIndex = 7;
            // 
            // DtpFechaPago
            // 
            this.DtpFechaPago.Location = new System.Drawing.Point(450, 6);
            this.DtpFechaPago.Size = new System.Drawing.Size(120, 20);
            this.DtpFechaPago.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFechaPago.Name = "DtpFechaPago";
            this.DtpFechaPago.TabIndex = 8;
            // 
            // LblDescripcion
            // 
            this.LblDescripcion.AutoSize = true;
            this.LblDescripcion.Location = new System.Drawing.Point(6, 35);
            this.LblDescripcion.Text = "Descripción:";
            this.LblDescripcion.Name = "LblDescripcion";
            this.LblDescripcion.TabIndex = 9;
            // 
            // TxtDescripcion
            // 
            this.TxtDescripcion.Location = new System.Drawing.Point(90, 32);
            this.TxtDescripcion.Size = new System.Drawing.Size(480, 20);
            this.TxtDescripcion.MaxLength = 500;
            this.TxtDescripcion.Name = "TxtDescripcion";
            this.TxtDescripcion.TabIndex = 10;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(580, 4);
            this.btnBuscar.Size = new System.Drawing.Size(150, 23);
            this.btnBuscar.Text = "Agregar empleados";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 11;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnBorrarEmpleado
            // 
            this.btnBorrarEmpleado.Location = new System.Drawing.Point(580, 30);
            this.btnBorrarEmpleado.Size = new System.Drawing.Size(150, 23);
            this.btnBorrarEmpleado.Text = "Quitar empleado";
            this.btnBorrarEmpleado.Name = "btnBorrarEmpleado";
            this.btnBorrarEmpleado.TabIndex = 12;
            this.btnBorrarEmpleado.Click += new System.EventHandler(this.btnBorrarEmpleado_Click);
            // 
            // dgvEmpleados
            // 
            this.dgvEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmpleadoID,
            this.NoEmpleado,
            this.AgregarEmpleado,
            this.NombreEmpleado,
            this.BorrarEmpleado,
            this.Precio,
            this.Descuento,
            this.Precio_Descuento,
            this.ClaveEmpleado});
            this.dgvEmpleados.AllowUserToAddRows = true;
            this.dgvEmpleados.AllowUserToDeleteRows = false;
            this.dgvEmpleados.RowHeadersVisible = false;
            this.dgvEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEmpleados.Location = new System.Drawing.Point(6, 60);
            this.dgvEmpleados.Size = new System.Drawing.Size(740, 160);
            this.dgvEmpleados.Name = "dgvEmpleados";
            this.dgvEmpleados.TabIndex = 13;
            this.dgvEmpleados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpleados_CellClick);
            this.dgvEmpleados.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEmpleados_CellBeginEdit);
            this.dgvEmpleados.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpleados_CellEndEdit);
            this.dgvEmpleados.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEmpleados_CellValidating);
            // 
            // TabControlConceptos
            // 
            this.TabControlConceptos.Controls.Add(this.TpPercepciones);
            this.TabControlConceptos.Controls.Add(this.TpDeducciones);
            this.TabControlConceptos.Controls.Add(this.TpHorasExtra);
            this.TabControlConceptos.Controls.Add(this.TpIncapacidades);
            this.TabControlConceptos.Location = new System.Drawing.Point(6, 226);
            this.TabControlConceptos.Size = new System.Drawing.Size(740, 260);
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
            this.TpDeducciones.Controls.Add(this.btnAgregarDeduccion);
            this.TpDeducciones.Controls.Add(this.txtDeduccionExento);
            this.TpDeducciones.Controls.Add(this.LblDeduccionExento);
            this.TpDeducciones.Controls.Add(this.txtDeduccionGravado);
            this.TpDeducciones.Controls.Add(this.LblDeduccionGravado);
            this.TpDeducciones.Controls.Add(this.cmbDeducciones);
            this.TpDeducciones.Controls.Add(this.LblDeduccion);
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
            this.dgvPercepciones.Size = new System.Drawing.Size(720, 220);
            this.dgvPercepciones.Name = "dgvPercepciones";
            this.dgvPercepciones.TabIndex = 19;
            this.dgvPercepciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellClick);
            this.dgvPercepciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPercepciones_CellBeginEdit);
            this.dgvPercepciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellEndEdit);
            this.dgvPercepciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPercepciones_CellValidating);
            this.dgvPercepciones.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPercepciones_CellFormatting);
            this.dgvPercepciones.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.Conceptos_DefaultValuesNeeded);
            // 
            // LblDeduccion
            // 
            this.LblDeduccion.AutoSize = true;
            this.LblDeduccion.Location = new System.Drawing.Point(6, 9);
            this.LblDeduccion.Text = "Deducción:";
            this.LblDeduccion.Name = "LblDeduccion";
            this.LblDeduccion.TabIndex = 20;
            // 
            // cmbDeducciones
            // 
            this.cmbDeducciones.Location = new System.Drawing.Point(80, 6);
            this.cmbDeducciones.Size = new System.Drawing.Size(250, 21);
            this.cmbDeducciones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeducciones.Name = "cmbDeducciones";
            this.cmbDeducciones.TabIndex = 21;
            // 
            // LblDeduccionGravado
            // 
            this.LblDeduccionGravado.AutoSize = true;
            this.LblDeduccionGravado.Location = new System.Drawing.Point(340, 9);
            this.LblDeduccionGravado.Text = "Gravado:";
            this.LblDeduccionGravado.Name = "LblDeduccionGravado";
            this.LblDeduccionGravado.TabIndex = 22;
            // 
            // txtDeduccionGravado
            // 
            this.txtDeduccionGravado.Location = new System.Drawing.Point(400, 6);
            this.txtDeduccionGravado.Size = new System.Drawing.Size(90, 20);
            this.txtDeduccionGravado.Name = "txtDeduccionGravado";
            this.txtDeduccionGravado.TabIndex = 23;
            // 
            // LblDeduccionExento
            // 
            this.LblDeduccionExento.AutoSize = true;
            this.LblDeduccionExento.Location = new System.Drawing.Point(500, 9);
            this.LblDeduccionExento.Text = "Exento:";
            this.LblDeduccionExento.Name = "LblDeduccionExento";
            this.LblDeduccionExento.TabIndex = 24;
            // 
            // txtDeduccionExento
            // 
            this.txtDeduccionExento.Location = new System.Drawing.Point(550, 6);
            this.txtDeduccionExento.Size = new System.Drawing.Size(90, 20);
            this.txtDeduccionExento.Name = "txtDeduccionExento";
            this.txtDeduccionExento.TabIndex = 25;
            // 
            // btnAgregarDeduccion
            // 
            this.btnAgregarDeduccion.Location = new System.Drawing.Point(650, 4);
            this.btnAgregarDeduccion.Size = new System.Drawing.Size(70, 23);
            this.btnAgregarDeduccion.Text = "Agregar";
            this.btnAgregarDeduccion.Name = "btnAgregarDeduccion";
            this.btnAgregarDeduccion.TabIndex = 26;
            this.btnAgregarDeduccion.Click += new System.EventHandler(this.btnAgregarDeduccion_Click);
            // 
            // dgvDeducciones
            // 
            this.dgvDeducciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveD,
            this.NombreD,
            this.GravadoD,
            this.ExentoD,
            this.BorrarD});
            this.dgvDeducciones.AllowUserToAddRows = false;
            this.dgvDeducciones.AllowUserToDeleteRows = false;
            this.dgvDeducciones.RowHeadersVisible = false;
            this.dgvDeducciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeducciones.Location = new System.Drawing.Point(6, 34);
            this.dgvDeducciones.Size = new System.Drawing.Size(720, 192);
            this.dgvDeducciones.Name = "dgvDeducciones";
            this.dgvDeducciones.TabIndex = 27;
            this.dgvDeducciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellClick);
            this.dgvDeducciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDeducciones_CellBeginEdit);
            this.dgvDeducciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellEndEdit);
            this.dgvDeducciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDeducciones_CellValidating);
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
            this.dgvHorasExtra.Size = new System.Drawing.Size(720, 220);
            this.dgvHorasExtra.Name = "dgvHorasExtra";
            this.dgvHorasExtra.TabIndex = 28;
            this.dgvHorasExtra.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellClick);
            this.dgvHorasExtra.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvHorasExtra_CellBeginEdit);
            this.dgvHorasExtra.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellEndEdit);
            this.dgvHorasExtra.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvHorasExtra_CellValidating);
            this.dgvHorasExtra.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.Conceptos_DefaultValuesNeeded);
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
            this.dgvIncapacidades.Size = new System.Drawing.Size(720, 220);
            this.dgvIncapacidades.Name = "dgvIncapacidades";
            this.dgvIncapacidades.TabIndex = 29;
            this.dgvIncapacidades.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellClick);
            this.dgvIncapacidades.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvIncapacidades_CellBeginEdit);
            this.dgvIncapacidades.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellEndEdit);
            this.dgvIncapacidades.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIncapacidades_CellValidating);
            this.dgvIncapacidades.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.Conceptos_DefaultValuesNeeded);
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Visible = false;
            this.Clave.Name = "Clave";
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            // 
            // FechaPago
            // 
            this.FechaPago.HeaderText = "Fecha de pago";
            this.FechaPago.Name = "FechaPago";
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
            // BorrarEmpleado
            // 
            this.BorrarEmpleado.HeaderText = "";
            this.BorrarEmpleado.Text = "X";
            this.BorrarEmpleado.UseColumnTextForButtonValue = true;
            this.BorrarEmpleado.FillWeight = 10F;
            this.BorrarEmpleado.Name = "BorrarEmpleado";
            // 
            // Precio
            // 
            this.Precio.HeaderText = "Precio";
            this.Precio.Visible = false;
            this.Precio.Name = "Precio";
            // 
            // Descuento
            // 
            this.Descuento.HeaderText = "Descuento";
            this.Descuento.Visible = false;
            this.Descuento.Name = "Descuento";
            // 
            // Precio_Descuento
            // 
            this.Precio_Descuento.HeaderText = "Precio con descuento";
            this.Precio_Descuento.Visible = false;
            this.Precio_Descuento.Name = "Precio_Descuento";
            // 
            // ClaveEmpleado
            // 
            this.ClaveEmpleado.HeaderText = "Clave";
            this.ClaveEmpleado.Visible = false;
            this.ClaveEmpleado.Name = "ClaveEmpleado";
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
            this.ClaveD.HeaderText = "Clave";
            this.ClaveD.Visible = false;
            this.ClaveD.Name = "ClaveD";
            // 
            // NombreD
            // 
            this.NombreD.HeaderText = "Deducción";
            this.NombreD.ReadOnly = true;
            this.NombreD.Name = "NombreD";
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
            // PlantillasNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.TabControlPlantillas);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "PlantillasNomina";
            this.Text = "Plantillas de Nómina";
            this.Load += new System.EventHandler(this.PlantillasNomina_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpleados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TabControl TabControlPlantillas;
        private System.Windows.Forms.TabPage TpLista;
        private System.Windows.Forms.TabPage TpPlantilla;
        private System.Windows.Forms.DataGridView DgvListaPlantillas;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblFechaPago;
        private System.Windows.Forms.DateTimePicker DtpFechaPago;
        private System.Windows.Forms.Label LblDescripcion;
        private System.Windows.Forms.TextBox TxtDescripcion;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnBorrarEmpleado;
        private System.Windows.Forms.DataGridView dgvEmpleados;
        private System.Windows.Forms.TabControl TabControlConceptos;
        private System.Windows.Forms.TabPage TpPercepciones;
        private System.Windows.Forms.TabPage TpDeducciones;
        private System.Windows.Forms.TabPage TpHorasExtra;
        private System.Windows.Forms.TabPage TpIncapacidades;
        private System.Windows.Forms.DataGridView dgvPercepciones;
        private System.Windows.Forms.Label LblDeduccion;
        private System.Windows.Forms.ComboBox cmbDeducciones;
        private System.Windows.Forms.Label LblDeduccionGravado;
        private System.Windows.Forms.TextBox txtDeduccionGravado;
        private System.Windows.Forms.Label LblDeduccionExento;
        private System.Windows.Forms.TextBox txtDeduccionExento;
        private System.Windows.Forms.Button btnAgregarDeduccion;
        private System.Windows.Forms.DataGridView dgvDeducciones;
        private System.Windows.Forms.DataGridView dgvHorasExtra;
        private System.Windows.Forms.DataGridView dgvIncapacidades;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoEmpleado;
        private System.Windows.Forms.DataGridViewButtonColumn AgregarEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreEmpleado;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio_Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveEmpleado;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClaveP;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoP;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveD;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreD;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoD;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarD;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasH;
        private System.Windows.Forms.DataGridViewComboBoxColumn TipoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HorasH;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoH;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarH;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasI;
        private System.Windows.Forms.DataGridViewComboBoxColumn TipoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoI;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarI;
    }
}
