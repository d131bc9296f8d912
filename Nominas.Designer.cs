using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PribeZa
{
    partial class Nominas
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private List<NominaElectronicaInfo> NominasCargadas = new List<NominaElectronicaInfo>();
        /// <summary>The calculation of the receipt being edited (CalcularTotales).</summary>
        private NominaCalculoInfo CalculoNomina = new NominaCalculoInfo();
        /// <summary>1 while a new receipt is entered.</summary>
        private int TipoOperacion;
        private int RegistroNuevo;
        /// <summary>The receipts a batch stamped and could not stamp.</summary>
        private int Exitosos;
        private int Errores;
        private bool DatosValidos = true;

        /// <summary>
        /// Nóminas: a payroll receipt per employee and period, computed from the attendance, with
        /// its earnings, deductions, overtime and sick leave; saved, listed, stamped, cancelled and
        /// printed.
        /// </summary>
        public Nominas()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
            DgvListaNominas.AutoGenerateColumns = false;
            cmbTipoH.Items.AddRange(new object[] { "Dobles", "Triples" });
            cmbTipoIncapacidad.Items.AddRange(new object[] { "Riesgo de Trabajo", "Enfermedad en General", "Maternidad" });
        }

        private void Nominas_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "Nominas");
                dtpFechaInicio.Value = DateTime.Today.AddMonths(-1);
                CargarPercepciones();
                CargarDeducciones();
                RefrescarDatos();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>A new receipt starts empty.</summary>
        private void LimpiarControles()
        {
            txtClave.Text = txtNombreEmpleado.Text = TxtDescripcion.Text = string.Empty;
            txtNombreEmpleado.Tag = null;
            dtpFecha.Value = DateTime.Today;
            foreach (TextBox Importe in new[] { txtGravadoP, txtExentoP, txtGravadoD, txtExentoD, txtGravadoH, txtExentoH, txtGravadoI, txtExentoI, txtDiasH, txtHoras, txtDiasI })
                Importe.Text = "0";
            dgvPercepciones.Rows.Clear();
            dgvDeducciones.Rows.Clear();
            dgvHorasExtra.Rows.Clear();
            dgvIncapacidades.Rows.Clear();
            CalculoNomina = new NominaCalculoInfo();
        }

        private static double Importe(DataGridViewRow renglon, string columna)
        {
            return double.Parse(renglon.Cells[columna].Value.ToString(), NumberStyles.Currency);
        }

        /// <summary>Saves the receipt as the grids hold it.</summary>
        private bool AsignarValores()
        {
            if (txtNombreEmpleado.Tag == null)
            {
                Funcion.MensajeCronox("Por favor, seleccione un empleado.", MensajeTipoCronox.Alerta);
                return false;
            }
            // The overtime joins the earnings as their "019" line and the disabilities the
            // deductions as their "006" line, as Guardar y Timbrar does.
            AgregarHorasExtra();
            AgregarIncapacidades();
            NominaElectronicaInfo Recibo = new NominaElectronicaInfo
            {
                ClaveNomina = txtClave.Text != string.Empty ? int.Parse(txtClave.Text) : 0,
                Total_Dias = double.Parse(txtDias.Text),
                FechaPago = dtpFecha.Value,
                FechaInicio = dtpInicio.Value,
                FechaFin = dtpFin.Value,
                ClaveEmpleado = int.Parse(txtNombreEmpleado.Tag.ToString()),
                ClaveUsuario = (int)Properties.Settings.Default.ClaveUsuario,
                Serie = Properties.Settings.Default.Serie,
                Descripcion = TxtDescripcion.Text
            };
            Recibo.NominaCalculo.Add(CalculoNomina);
            foreach (DataGridViewRow Renglon in dgvPercepciones.Rows)
                Recibo.Percepciones.Add(new NominaPercepcionInfo { ClavePercepcion = int.Parse(Renglon.Cells["ClaveP"].Value.ToString()), ClaveInterna = Renglon.Cells["ClaveInternaP"].Value.ToString(), Concepto = Renglon.Cells["NombreP"].Value.ToString(), Gravado = Importe(Renglon, "GravadoP"), Exento = Importe(Renglon, "ExentoP") });
            foreach (DataGridViewRow Renglon in dgvDeducciones.Rows)
                Recibo.Deducciones.Add(new NominaDeduccionInfo { ClaveDeduccion = int.Parse(Renglon.Cells["ClaveD"].Value.ToString()), ClaveInterna = Renglon.Cells["ClaveInternaD"].Value.ToString(), Concepto = Renglon.Cells["NombreD"].Value.ToString(), Gravado = Importe(Renglon, "GravadoD"), Exento = Importe(Renglon, "ExentoD") });
            foreach (DataGridViewRow Renglon in dgvHorasExtra.Rows)
                Recibo.HorasExtra.Add(new NominaHorasInfo { Tipo = Renglon.Cells["TipoH"].Value.ToString(), Dias = double.Parse(Renglon.Cells["DiasH"].Value.ToString()), Horas = double.Parse(Renglon.Cells["HorasH"].Value.ToString()), Gravado = Importe(Renglon, "GravadoH"), Exento = Importe(Renglon, "ExentoH") });
            foreach (DataGridViewRow Renglon in dgvIncapacidades.Rows)
                Recibo.Incapacidades.Add(new NominaIncapacidadInfo { Tipo = Renglon.Cells["TipoI"].Value.ToString(), Dias = double.Parse(Renglon.Cells["DiasI"].Value.ToString()), Gravado = Importe(Renglon, "GravadoI"), Exento = Importe(Renglon, "ExentoI") });
            return new NominaElectronicaControl().Guardar(Recibo) > 0;
        }

        /// <summary>The net pay of a receipt reaches the minimum wage (the IMSS quotas' wage) times its days.</summary>
        private static bool TotalSuficiente(double percepciones, double deducciones, double dias)
        {
            List<CuotaImssInfo> Cuotas = new CuotaImssControl().Cargar(new CuotaImssInfo());
            return percepciones - deducciones >= (Cuotas.Count > 0 ? Cuotas[0].Salario : 0) * dias;
        }

        /// <summary>The receipt being edited.</summary>
        private bool ValidarTotal()
        {
            double Percepciones = 0, Deducciones = 0;
            foreach (DataGridViewRow Renglon in dgvPercepciones.Rows)
                Percepciones += Importe(Renglon, "GravadoP") + Importe(Renglon, "ExentoP");
            foreach (DataGridViewRow Renglon in dgvHorasExtra.Rows)
                Percepciones += Importe(Renglon, "GravadoH") + Importe(Renglon, "ExentoH");
            foreach (DataGridViewRow Renglon in dgvDeducciones.Rows)
                Deducciones += Importe(Renglon, "GravadoD") + Importe(Renglon, "ExentoD");
            foreach (DataGridViewRow Renglon in dgvIncapacidades.Rows)
                Deducciones += Importe(Renglon, "GravadoI") + Importe(Renglon, "ExentoI");
            return TotalSuficiente(Percepciones, Deducciones, double.Parse(txtDias.Text));
        }

        /// <summary>A saved receipt.</summary>
        private bool ValidarTotal(int claveNomina)
        {
            NominaElectronicaInfo Recibo = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveNomina = claveNomina })[0];
            return TotalSuficiente(Recibo.Percepciones.Sum(P => P.Gravado + P.Exento), Recibo.Deducciones.Sum(D => D.Gravado + D.Exento), Recibo.Total_Dias);
        }

        /// <summary>The concepts of the calculation become the receipt's rows.</summary>
        private void AsignarPercepciones(NominaCalculoInfo calculo, int claveEmpleado, int clavePercepcion, string claveInterna, string concepto)
        {
            EmpleadosPlantillaInfo Recibo = Conceptos(calculo, claveEmpleado, clavePercepcion, claveInterna, concepto);
            dgvPercepciones.Rows.Clear();
            dgvDeducciones.Rows.Clear();
            dgvHorasExtra.Rows.Clear();
            dgvIncapacidades.Rows.Clear();
            foreach (EmpleadoPercepcionInfo P in Recibo.Percepciones)
                dgvPercepciones.Rows.Add(P.ClavePercepcion, P.ClaveInterna, claveEmpleado, P.Concepto, P.Gravado.ToString("C2"), P.Exento.ToString("C2"), "X");
            foreach (EmpleadoDeduccionInfo D in Recibo.Deducciones)
                dgvDeducciones.Rows.Add(D.ClaveDeduccion, D.ClaveInterna, claveEmpleado, D.Concepto, D.Gravado.ToString("C2"), D.Exento.ToString("C2"), "X");
            foreach (EmpleadoHorasInfo H in Recibo.HorasExtra)
                dgvHorasExtra.Rows.Add(string.Empty, claveEmpleado, H.Dias, H.Tipo, H.Horas, H.Gravado.ToString("C2"), H.Exento.ToString("C2"), "X");
            foreach (EmpleadoIncapacidadInfo I in Recibo.Incapacidades)
                dgvIncapacidades.Rows.Add(string.Empty, claveEmpleado, I.Dias, I.Tipo, I.Gravado.ToString("C2"), I.Exento.ToString("C2"), "X");
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTipNominas = new System.Windows.Forms.ToolTip(this.components);
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardarTimbrar = new System.Windows.Forms.ToolStripButton();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbBuscar = new System.Windows.Forms.ToolStripButton();
            this.TsbTimbrar = new System.Windows.Forms.ToolStripButton();
            this.TsbImprimir = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TabControlNominas = new System.Windows.Forms.TabControl();
            this.TpLista = new System.Windows.Forms.TabPage();
            this.TpRecibo = new System.Windows.Forms.TabPage();
            this.LblDel = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.LblAl = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.chkSeleccionar = new System.Windows.Forms.CheckBox();
            this.DgvListaNominas = new System.Windows.Forms.DataGridView();
            this.LblClave = new System.Windows.Forms.Label();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.LblEmpleado = new System.Windows.Forms.Label();
            this.txtNombreEmpleado = new System.Windows.Forms.TextBox();
            this.btnBuscarEmpleado = new System.Windows.Forms.Button();
            this.LblFecha = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.LblPeriodo = new System.Windows.Forms.Label();
            this.LblDias = new System.Windows.Forms.Label();
            this.txtDias = new System.Windows.Forms.TextBox();
            this.btnRecalcular = new System.Windows.Forms.Button();
            this.btnDetalles = new System.Windows.Forms.Button();
            this.LblDescripcion = new System.Windows.Forms.Label();
            this.TxtDescripcion = new System.Windows.Forms.TextBox();
            this.TabControlConceptos = new System.Windows.Forms.TabControl();
            this.TpPercepciones = new System.Windows.Forms.TabPage();
            this.TpDeducciones = new System.Windows.Forms.TabPage();
            this.TpHorasExtra = new System.Windows.Forms.TabPage();
            this.TpIncapacidades = new System.Windows.Forms.TabPage();
            this.cmbPercepcion = new System.Windows.Forms.ComboBox();
            this.LblGravadoP = new System.Windows.Forms.Label();
            this.txtGravadoP = new System.Windows.Forms.TextBox();
            this.LblExentoP = new System.Windows.Forms.Label();
            this.txtExentoP = new System.Windows.Forms.TextBox();
            this.btnAgregarP = new System.Windows.Forms.Button();
            this.dgvPercepciones = new System.Windows.Forms.DataGridView();
            this.cmbDeduccion = new System.Windows.Forms.ComboBox();
            this.LblGravadoD = new System.Windows.Forms.Label();
            this.txtGravadoD = new System.Windows.Forms.TextBox();
            this.LblExentoD = new System.Windows.Forms.Label();
            this.txtExentoD = new System.Windows.Forms.TextBox();
            this.btnAgregarD = new System.Windows.Forms.Button();
            this.dgvDeducciones = new System.Windows.Forms.DataGridView();
            this.LblDiasH = new System.Windows.Forms.Label();
            this.txtDiasH = new System.Windows.Forms.TextBox();
            this.cmbTipoH = new System.Windows.Forms.ComboBox();
            this.LblHoras = new System.Windows.Forms.Label();
            this.txtHoras = new System.Windows.Forms.TextBox();
            this.LblGravadoH = new System.Windows.Forms.Label();
            this.txtGravadoH = new System.Windows.Forms.TextBox();
            this.LblExentoH = new System.Windows.Forms.Label();
            this.txtExentoH = new System.Windows.Forms.TextBox();
            this.btnAgregarH = new System.Windows.Forms.Button();
            this.dgvHorasExtra = new System.Windows.Forms.DataGridView();
            this.LblDiasI = new System.Windows.Forms.Label();
            this.txtDiasI = new System.Windows.Forms.TextBox();
            this.cmbTipoIncapacidad = new System.Windows.Forms.ComboBox();
            this.LblGravadoI = new System.Windows.Forms.Label();
            this.txtGravadoI = new System.Windows.Forms.TextBox();
            this.LblExentoI = new System.Windows.Forms.Label();
            this.txtExentoI = new System.Windows.Forms.TextBox();
            this.btnAgregarI = new System.Windows.Forms.Button();
            this.dgvIncapacidades = new System.Windows.Forms.DataGridView();
            this.Seleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveInternaP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpleadoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GravadoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveInternaD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpleadoD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GravadoD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarD = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpleadoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiasH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HorasH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GravadoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarH = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ClaveI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpleadoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiasI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GravadoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExentoI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarI = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaNominas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).BeginInit();
            // 
            // ToolTipNominas
            // 
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbEditar,
            this.TsbGuardar,
            this.TsbGuardarTimbrar,
            this.TsbCancelar,
            this.TsbEliminar,
            this.TsbBuscar,
            this.TsbTimbrar,
            this.TsbImprimir,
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
            // TsbEditar
            // 
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.Name = "TsbEditar";
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbGuardarTimbrar
            // 
            this.TsbGuardarTimbrar.Text = "Guardar y Timbrar";
            this.TsbGuardarTimbrar.Name = "TsbGuardarTimbrar";
            this.TsbGuardarTimbrar.Click += new System.EventHandler(this.TsbGuardarTimbrar_Click);
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbBuscar
            // 
            this.TsbBuscar.Text = "Buscar";
            this.TsbBuscar.Name = "TsbBuscar";
            this.TsbBuscar.Click += new System.EventHandler(this.TsbBuscar_Click);
            // 
            // TsbTimbrar
            // 
            this.TsbTimbrar.Text = "Timbrar";
            this.TsbTimbrar.Name = "TsbTimbrar";
            this.TsbTimbrar.Click += new System.EventHandler(this.TsbTimbrar_Click);
            // 
            // TsbImprimir
            // 
            this.TsbImprimir.Text = "Imprimir";
            this.TsbImprimir.Name = "TsbImprimir";
            this.TsbImprimir.Click += new System.EventHandler(this.TsbImprimir_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // TabControlNominas
            // 
            this.TabControlNominas.Controls.Add(this.TpLista);
            this.TabControlNominas.Controls.Add(this.TpRecibo);
            this.TabControlNominas.Location = new System.Drawing.Point(12, 30);
            this.TabControlNominas.Size = new System.Drawing.Size(860, 560);
            this.TabControlNominas.Name = "TabControlNominas";
            this.TabControlNominas.TabIndex = 1;
            // 
            // TpLista
            // 
            this.TpLista.Controls.Add(this.DgvListaNominas);
            this.TpLista.Controls.Add(this.chkSeleccionar);
            this.TpLista.Controls.Add(this.btnFiltrar);
            this.TpLista.Controls.Add(this.dtpFechaFin);
            this.TpLista.Controls.Add(this.LblAl);
            this.TpLista.Controls.Add(this.dtpFechaInicio);
            this.TpLista.Controls.Add(this.LblDel);
            this.TpLista.Text = "Nóminas";
            this.TpLista.Name = "TpLista";
            this.TpLista.TabIndex = 2;
            // 
            // TpRecibo
            // 
            this.TpRecibo.Controls.Add(this.TabControlConceptos);
            this.TpRecibo.Controls.Add(this.TxtDescripcion);
            this.TpRecibo.Controls.Add(this.LblDescripcion);
            this.TpRecibo.Controls.Add(this.btnDetalles);
            this.TpRecibo.Controls.Add(this.btnRecalcular);
            this.TpRecibo.Controls.Add(this.txtDias);
            this.TpRecibo.Controls.Add(this.LblDias);
            this.TpRecibo.Controls.Add(this.dtpFin);
            this.TpRecibo.Controls.Add(this.dtpInicio);
            this.TpRecibo.Controls.Add(this.LblPeriodo);
            this.TpRecibo.Controls.Add(this.dtpFecha);
            this.TpRecibo.Controls.Add(this.LblFecha);
            this.TpRecibo.Controls.Add(this.btnBuscarEmpleado);
            this.TpRecibo.Controls.Add(this.txtNombreEmpleado);
            this.TpRecibo.Controls.Add(this.LblEmpleado);
            this.TpRecibo.Controls.Add(this.txtClave);
            this.TpRecibo.Controls.Add(this.LblClave);
            this.TpRecibo.Text = "Recibo";
            this.TpRecibo.Name = "TpRecibo";
            this.TpRecibo.TabIndex = 3;
            // 
            // LblDel
            // 
            this.LblDel.AutoSize = true;
            this.LblDel.Location = new System.Drawing.Point(6, 9);
            this.LblDel.Text = "Del:";
            this.LblDel.Name = "LblDel";
            this.LblDel.TabIndex = 4;
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Location = new System.Drawing.Point(40, 6);
            this.dtpFechaInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.TabIndex = 5;
            // 
            // LblAl
            // 
            this.LblAl.AutoSize = true;
            this.LblAl.Location = new System.Drawing.Point(160, 9);
            this.LblAl.Text = "al:";
            this.LblAl.Name = "LblAl";
            this.LblAl.TabIndex = 6;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Location = new System.Drawing.Point(190, 6);
            this.dtpFechaFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.TabIndex = 7;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Location = new System.Drawing.Point(310, 4);
            this.btnFiltrar.Size = new System.Drawing.Size(90, 23);
            this.btnFiltrar.Text = "Filtrar";
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.TabIndex = 8;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // chkSeleccionar
            // 
            this.chkSeleccionar.AutoSize = true;
            this.chkSeleccionar.Location = new System.Drawing.Point(420, 8);
            this.chkSeleccionar.Text = "Seleccionar todas";
            this.chkSeleccionar.Name = "chkSeleccionar";
            this.chkSeleccionar.TabIndex = 9;
            this.chkSeleccionar.CheckedChanged += new System.EventHandler(this.chkSeleccionar_CheckedChanged);
            // 
            // DgvListaNominas
            // 
            this.DgvListaNominas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Seleccionar,
            this.Clave,
            this.Folio,
            this.NombreEmpleado,
            this.FechaPago,
            this.UUID,
            this.Estatus});
            this.DgvListaNominas.AllowUserToAddRows = false;
            this.DgvListaNominas.AllowUserToDeleteRows = false;
            this.DgvListaNominas.RowHeadersVisible = false;
            this.DgvListaNominas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvListaNominas.Location = new System.Drawing.Point(6, 34);
            this.DgvListaNominas.Size = new System.Drawing.Size(840, 490);
            this.DgvListaNominas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaNominas.MultiSelect = false;
            this.DgvListaNominas.Name = "DgvListaNominas";
            this.DgvListaNominas.TabIndex = 10;
            // 
            // LblClave
            // 
            this.LblClave.AutoSize = true;
            this.LblClave.Location = new System.Drawing.Point(6, 9);
            this.LblClave.Text = "Clave:";
            this.LblClave.Name = "LblClave";
            this.LblClave.TabIndex = 11;
            // 
            // txtClave
            // 
            this.txtClave.Location = new System.Drawing.Point(90, 6);
            this.txtClave.Size = new System.Drawing.Size(80, 20);
            this.txtClave.ReadOnly = true;
            this.txtClave.Name = "txtClave";
            this.txtClave.TabIndex = 12;
            // 
            // LblEmpleado
            // 
            this.LblEmpleado.AutoSize = true;
            this.LblEmpleado.Location = new System.Drawing.Point(190, 9);
            this.LblEmpleado.Text = "Empleado:";
            this.LblEmpleado.Name = "LblEmpleado";
            this.LblEmpleado.TabIndex = 13;
            // 
            // txtNombreEmpleado
            // 
            this.txtNombreEmpleado.Location = new System.Drawing.Point(260, 6);
            this.txtNombreEmpleado.Size = new System.Drawing.Size(300, 20);
            this.txtNombreEmpleado.ReadOnly = true;
            this.txtNombreEmpleado.Name = "txtNombreEmpleado";
            this.txtNombreEmpleado.TabIndex = 14;
            // 
            // btnBuscarEmpleado
            // 
            this.btnBuscarEmpleado.Location = new System.Drawing.Point(565, 4);
            this.btnBuscarEmpleado.Size = new System.Drawing.Size(30, 23);
            this.btnBuscarEmpleado.Text = "...";
            this.btnBuscarEmpleado.Name = "btnBuscarEmpleado";
            this.btnBuscarEmpleado.TabIndex = 15;
            this.btnBuscarEmpleado.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // LblFecha
            // 
            this.LblFecha.AutoSize = true;
            this.LblFecha.Location = new System.Drawing.Point(610, 9);
            this.LblFecha.Text = "Fecha de pago:";
            this.LblFecha.Name = "LblFecha";
            this.LblFecha.TabIndex = 16;
            // 
            // dtpFecha
            // 
            this.dtpFecha.Location = new System.Drawing.Point(700, 6);
            this.dtpFecha.Size = new System.Drawing.Size(110, 20);
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.TabIndex = 17;
            // 
            // LblPeriodo
            // 
            this.LblPeriodo.AutoSize = true;
            this.LblPeriodo.Location = new System.Drawing.Point(6, 35);
            this.LblPeriodo.Text = "Periodo:";
            this.LblPeriodo.Name = "LblPeriodo";
            this.LblPeriodo.TabIndex = 18;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Location = new System.Drawing.Point(90, 32);
            this.dtpInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.TabIndex = 19;
            // 
            // dtpFin
            // 
            this.dtpFin.Location = new System.Drawing.Point(210, 32);
            this.dtpFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFin.Name = "dtpFin";
            this.dtpFin.TabIndex = 20;
            // 
            // LblDias
            // 
            this.LblDias.AutoSize = true;
            this.LblDias.Location = new System.Drawing.Point(340, 35);
            this.LblDias.Text = "Días:";
            this.LblDias.Name = "LblDias";
            this.LblDias.TabIndex = 21;
            // 
            // txtDias
            // 
            this.txtDias.Location = new System.Drawing.Point(380, 32);
            this.txtDias.Size = new System.Drawing.Size(50, 20);
            this.txtDias.Name = "txtDias";
            this.txtDias.TabIndex = 22;
            this.txtDias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            this.txtDias.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTexto_Validating);
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Location = new System.Drawing.Point(450, 30);
            this.btnRecalcular.Size = new System.Drawing.Size(100, 23);
            this.btnRecalcular.Text = "Recalcular";
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.TabIndex = 23;
            this.btnRecalcular.Click += new System.EventHandler(this.btnRecalcular_Click);
            // 
            // btnDetalles
            // 
            this.btnDetalles.Location = new System.Drawing.Point(560, 30);
            this.btnDetalles.Size = new System.Drawing.Size(100, 23);
            this.btnDetalles.Text = "Detalles";
            this.btnDetalles.Name = "btnDetalles";
            this.btnDetalles.TabIndex = 24;
            this.btnDetalles.Click += new System.EventHandler(this.btnDetalles_Click);
            // 
            // LblDescripcion
            // 
            this.LblDescripcion.AutoSize = true;
            this.LblDescripcion.Location = new System.Drawing.Point(6, 61);
            this.LblDescripcion.Text = "Descripción:";
            this.LblDescripcion.Name = "LblDescripcion";
            this.LblDescripcion.TabIndex = 25;
            // 
            // TxtDescripcion
            // 
            this.TxtDescripcion.Location = new System.Drawing.Point(90, 58);
            this.TxtDescripcion.Size = new System.Drawing.Size(720, 20);
            this.TxtDescripcion.MaxLength = 500;
            this.TxtDescripcion.Name = "TxtDescripcion";
            this.TxtDescripcion.TabIndex = 26;
            this.TxtDescripcion.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTexto_Validating);
            // 
            // TabControlConceptos
            // 
            this.TabControlConceptos.Controls.Add(this.TpPercepciones);
            this.TabControlConceptos.Controls.Add(this.TpDeducciones);
            this.TabControlConceptos.Controls.Add(this.TpHorasExtra);
            this.TabControlConceptos.Controls.Add(this.TpIncapacidades);
            this.TabControlConceptos.Location = new System.Drawing.Point(6, 86);
            this.TabControlConceptos.Size = new System.Drawing.Size(840, 440);
            this.TabControlConceptos.Name = "TabControlConceptos";
            this.TabControlConceptos.TabIndex = 27;
            // 
            // TpPercepciones
            // 
            this.TpPercepciones.Controls.Add(this.dgvPercepciones);
            this.TpPercepciones.Controls.Add(this.btnAgregarP);
            this.TpPercepciones.Controls.Add(this.txtExentoP);
            this.TpPercepciones.Controls.Add(this.LblExentoP);
            this.TpPercepciones.Controls.Add(this.txtGravadoP);
            this.TpPercepciones.Controls.Add(this.LblGravadoP);
            this.TpPercepciones.Controls.Add(this.cmbPercepcion);
            this.TpPercepciones.Text = "Percepciones";
            this.TpPercepciones.Name = "TpPercepciones";
            this.TpPercepciones.TabIndex = 28;
            // 
            // TpDeducciones
            // 
            this.TpDeducciones.Controls.Add(this.dgvDeducciones);
            this.TpDeducciones.Controls.Add(this.btnAgregarD);
            this.TpDeducciones.Controls.Add(this.txtExentoD);
            this.TpDeducciones.Controls.Add(this.LblExentoD);
            this.TpDeducciones.Controls.Add(this.txtGravadoD);
            this.TpDeducciones.Controls.Add(this.LblGravadoD);
            this.TpDeducciones.Controls.Add(this.cmbDeduccion);
            this.TpDeducciones.Text = "Deducciones";
            this.TpDeducciones.Name = "TpDeducciones";
            this.TpDeducciones.TabIndex = 29;
            // 
            // TpHorasExtra
            // 
            this.TpHorasExtra.Controls.Add(this.dgvHorasExtra);
            this.TpHorasExtra.Controls.Add(this.btnAgregarH);
            this.TpHorasExtra.Controls.Add(this.txtExentoH);
            this.TpHorasExtra.Controls.Add(this.LblExentoH);
            this.TpHorasExtra.Controls.Add(this.txtGravadoH);
            this.TpHorasExtra.Controls.Add(this.LblGravadoH);
            this.TpHorasExtra.Controls.Add(this.txtHoras);
            this.TpHorasExtra.Controls.Add(this.LblHoras);
            this.TpHorasExtra.Controls.Add(this.cmbTipoH);
            this.TpHorasExtra.Controls.Add(this.txtDiasH);
            this.TpHorasExtra.Controls.Add(this.LblDiasH);
            this.TpHorasExtra.Text = "Horas extra";
            this.TpHorasExtra.Name = "TpHorasExtra";
            this.TpHorasExtra.TabIndex = 30;
            // 
            // TpIncapacidades
            // 
            this.TpIncapacidades.Controls.Add(this.dgvIncapacidades);
            this.TpIncapacidades.Controls.Add(this.btnAgregarI);
            this.TpIncapacidades.Controls.Add(this.txtExentoI);
            this.TpIncapacidades.Controls.Add(this.LblExentoI);
            this.TpIncapacidades.Controls.Add(this.txtGravadoI);
            this.TpIncapacidades.Controls.Add(this.LblGravadoI);
            this.TpIncapacidades.Controls.Add(this.cmbTipoIncapacidad);
            this.TpIncapacidades.Controls.Add(this.txtDiasI);
            this.TpIncapacidades.Controls.Add(this.LblDiasI);
            this.TpIncapacidades.Text = "Incapacidades";
            this.TpIncapacidades.Name = "TpIncapacidades";
            this.TpIncapacidades.TabIndex = 31;
            // 
            // cmbPercepcion
            // 
            this.cmbPercepcion.Location = new System.Drawing.Point(6, 6);
            this.cmbPercepcion.Size = new System.Drawing.Size(300, 21);
            this.cmbPercepcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPercepcion.Name = "cmbPercepcion";
            this.cmbPercepcion.TabIndex = 32;
            // 
            // LblGravadoP
            // 
            this.LblGravadoP.AutoSize = true;
            this.LblGravadoP.Location = new System.Drawing.Point(320, 9);
            this.LblGravadoP.Text = "Gravado:";
            this.LblGravadoP.Name = "LblGravadoP";
            this.LblGravadoP.TabIndex = 33;
            // 
            // txtGravadoP
            // 
            this.txtGravadoP.Location = new System.Drawing.Point(380, 6);
            this.txtGravadoP.Size = new System.Drawing.Size(90, 20);
            this.txtGravadoP.Name = "txtGravadoP";
            this.txtGravadoP.TabIndex = 34;
            this.txtGravadoP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // LblExentoP
            // 
            this.LblExentoP.AutoSize = true;
            this.LblExentoP.Location = new System.Drawing.Point(480, 9);
            this.LblExentoP.Text = "Exento:";
            this.LblExentoP.Name = "LblExentoP";
            this.LblExentoP.TabIndex = 35;
            // 
            // txtExentoP
            // 
            this.txtExentoP.Location = new System.Drawing.Point(530, 6);
            this.txtExentoP.Size = new System.Drawing.Size(90, 20);
            this.txtExentoP.Name = "txtExentoP";
            this.txtExentoP.TabIndex = 36;
            this.txtExentoP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // btnAgregarP
            // 
            this.btnAgregarP.Location = new System.Drawing.Point(640, 4);
            this.btnAgregarP.Size = new System.Drawing.Size(80, 23);
            this.btnAgregarP.Text = "Agregar";
            this.btnAgregarP.Name = "btnAgregarP";
            this.btnAgregarP.TabIndex = 37;
            this.btnAgregarP.Click += new System.EventHandler(this.btnAgregarP_Click);
            // 
            // dgvPercepciones
            // 
            this.dgvPercepciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveP,
            this.ClaveInternaP,
            this.EmpleadoP,
            this.NombreP,
            this.GravadoP,
            this.ExentoP,
            this.BorrarP});
            this.dgvPercepciones.AllowUserToAddRows = false;
            this.dgvPercepciones.AllowUserToDeleteRows = false;
            this.dgvPercepciones.RowHeadersVisible = false;
            this.dgvPercepciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPercepciones.Location = new System.Drawing.Point(6, 34);
            this.dgvPercepciones.Size = new System.Drawing.Size(820, 370);
            this.dgvPercepciones.Name = "dgvPercepciones";
            this.dgvPercepciones.TabIndex = 38;
            this.dgvPercepciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellClick);
            this.dgvPercepciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPercepciones_CellBeginEdit);
            this.dgvPercepciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellEndEdit);
            this.dgvPercepciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPercepciones_CellValidating);
            // 
            // cmbDeduccion
            // 
            this.cmbDeduccion.Location = new System.Drawing.Point(6, 6);
            this.cmbDeduccion.Size = new System.Drawing.Size(300, 21);
            this.cmbDeduccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeduccion.Name = "cmbDeduccion";
            this.cmbDeduccion.TabIndex = 39;
            // 
            // LblGravadoD
            // 
            this.LblGravadoD.AutoSize = true;
            this.LblGravadoD.Location = new System.Drawing.Point(320, 9);
            this.LblGravadoD.Text = "Gravado:";
            this.LblGravadoD.Name = "LblGravadoD";
            this.LblGravadoD.TabIndex = 40;
            // 
            // txtGravadoD
            // 
            this.txtGravadoD.Location = new System.Drawing.Point(380, 6);
            this.txtGravadoD.Size = new System.Drawing.Size(90, 20);
            this.txtGravadoD.Name = "txtGravadoD";
            this.txtGravadoD.TabIndex = 41;
            this.txtGravadoD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // LblExentoD
            // 
            this.LblExentoD.AutoSize = true;
            this.LblExentoD.Location = new System.Drawing.Point(480, 9);
            this.LblExentoD.Text = "Exento:";
            this.LblExentoD.Name = "LblExentoD";
            this.LblExentoD.TabIndex = 42;
            // 
            // txtExentoD
            // 
            this.txtExentoD.Location = new System.Drawing.Point(530, 6);
            this.txtExentoD.Size = new System.Drawing.Size(90, 20);
            this.txtExentoD.Name = "txtExentoD";
            this.txtExentoD.TabIndex = 43;
            this.txtExentoD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // btnAgregarD
            // 
            this.btnAgregarD.Location = new System.Drawing.Point(640, 4);
            this.btnAgregarD.Size = new System.Drawing.Size(80, 23);
            this.btnAgregarD.Text = "Agregar";
            this.btnAgregarD.Name = "btnAgregarD";
            this.btnAgregarD.TabIndex = 44;
            this.btnAgregarD.Click += new System.EventHandler(this.btnAgregarD_Click);
            // 
            // dgvDeducciones
            // 
            this.dgvDeducciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveD,
            this.ClaveInternaD,
            this.EmpleadoD,
            this.NombreD,
            this.GravadoD,
            this.ExentoD,
            this.BorrarD});
            this.dgvDeducciones.AllowUserToAddRows = false;
            this.dgvDeducciones.AllowUserToDeleteRows = false;
            this.dgvDeducciones.RowHeadersVisible = false;
            this.dgvDeducciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeducciones.Location = new System.Drawing.Point(6, 34);
            this.dgvDeducciones.Size = new System.Drawing.Size(820, 370);
            this.dgvDeducciones.Name = "dgvDeducciones";
            this.dgvDeducciones.TabIndex = 45;
            this.dgvDeducciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellClick);
            this.dgvDeducciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDeducciones_CellBeginEdit);
            this.dgvDeducciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellEndEdit);
            this.dgvDeducciones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDeducciones_CellValidating);
            // 
            // LblDiasH
            // 
            this.LblDiasH.AutoSize = true;
            this.LblDiasH.Location = new System.Drawing.Point(6, 9);
            this.LblDiasH.Text = "Días:";
            this.LblDiasH.Name = "LblDiasH";
            this.LblDiasH.TabIndex = 46;
            // 
            // txtDiasH
            // 
            this.txtDiasH.Location = new System.Drawing.Point(45, 6);
            this.txtDiasH.Size = new System.Drawing.Size(50, 20);
            this.txtDiasH.Name = "txtDiasH";
            this.txtDiasH.TabIndex = 47;
            this.txtDiasH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // cmbTipoH
            // 
            this.cmbTipoH.Location = new System.Drawing.Point(105, 6);
            this.cmbTipoH.Size = new System.Drawing.Size(90, 21);
            this.cmbTipoH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoH.Name = "cmbTipoH";
            this.cmbTipoH.TabIndex = 48;
            // 
            // LblHoras
            // 
            this.LblHoras.AutoSize = true;
            this.LblHoras.Location = new System.Drawing.Point(205, 9);
            this.LblHoras.Text = "Horas:";
            this.LblHoras.Name = "LblHoras";
            this.LblHoras.TabIndex = 49;
            // 
            // txtHoras
            // 
            this.txtHoras.Location = new System.Drawing.Point(250, 6);
            this.txtHoras.Size = new System.Drawing.Size(50, 20);
            this.txtHoras.Name = "txtHoras";
            this.txtHoras.TabIndex = 50;
            this.txtHoras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // LblGravadoH
            // 
            this.LblGravadoH.AutoSize = true;
            this.LblGravadoH.Location = new System.Drawing.Point(310, 9);
            this.LblGravadoH.Text = "Gravado:";
            this.LblGravadoH.Name = "LblGravadoH";
            this.LblGravadoH.TabIndex = 51;
            // 
            // txtGravadoH
            // 
            this.txtGravadoH.Location = new System.Drawing.Point(370, 6);
            this.txtGravadoH.Size = new System.Drawing.Size(90, 20);
            this.txtGravadoH.Name = "txtGravadoH";
            this.txtGravadoH.TabIndex = 52;
            this.txtGravadoH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // LblExentoH
            // 
            this.LblExentoH.AutoSize = true;
            this.LblExentoH.Location = new System.Drawing.Point(470, 9);
            this.LblExentoH.Text = "Exento:";
            this.LblExentoH.Name = "LblExentoH";
            this.LblExentoH.TabIndex = 53;
            // 
            // txtExentoH
            // 
            this.txtExentoH.Location = new System.Drawing.Point(520, 6);
            this.txtExentoH.Size = new System.Drawing.Size(90, 20);
            this.txtExentoH.Name = "txtExentoH";
            this.txtExentoH.TabIndex = 54;
            this.txtExentoH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // btnAgregarH
            // 
            this.btnAgregarH.Location = new System.Drawing.Point(640, 4);
            this.btnAgregarH.Size = new System.Drawing.Size(80, 23);
            this.btnAgregarH.Text = "Agregar";
            this.btnAgregarH.Name = "btnAgregarH";
            this.btnAgregarH.TabIndex = 55;
            this.btnAgregarH.Click += new System.EventHandler(this.btnAgregarH_Click);
            // 
            // dgvHorasExtra
            // 
            this.dgvHorasExtra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveH,
            this.EmpleadoH,
            this.DiasH,
            this.TipoH,
            this.HorasH,
            this.GravadoH,
            this.ExentoH,
            this.BorrarH});
            this.dgvHorasExtra.AllowUserToAddRows = false;
            this.dgvHorasExtra.AllowUserToDeleteRows = false;
            this.dgvHorasExtra.RowHeadersVisible = false;
            this.dgvHorasExtra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHorasExtra.Location = new System.Drawing.Point(6, 34);
            this.dgvHorasExtra.Size = new System.Drawing.Size(820, 370);
            this.dgvHorasExtra.Name = "dgvHorasExtra";
            this.dgvHorasExtra.TabIndex = 56;
            this.dgvHorasExtra.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellClick);
            this.dgvHorasExtra.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvHorasExtra_CellBeginEdit);
            this.dgvHorasExtra.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorasExtra_CellEndEdit);
            this.dgvHorasExtra.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvHorasExtra_CellValidating);
            // 
            // LblDiasI
            // 
            this.LblDiasI.AutoSize = true;
            this.LblDiasI.Location = new System.Drawing.Point(6, 9);
            this.LblDiasI.Text = "Días:";
            this.LblDiasI.Name = "LblDiasI";
            this.LblDiasI.TabIndex = 57;
            // 
            // txtDiasI
            // 
            this.txtDiasI.Location = new System.Drawing.Point(45, 6);
            this.txtDiasI.Size = new System.Drawing.Size(50, 20);
            this.txtDiasI.Name = "txtDiasI";
            this.txtDiasI.TabIndex = 58;
            this.txtDiasI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // cmbTipoIncapacidad
            // 
            this.cmbTipoIncapacidad.Location = new System.Drawing.Point(105, 6);
            this.cmbTipoIncapacidad.Size = new System.Drawing.Size(170, 21);
            this.cmbTipoIncapacidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoIncapacidad.Name = "cmbTipoIncapacidad";
            this.cmbTipoIncapacidad.TabIndex = 59;
            // 
            // LblGravadoI
            // 
            this.LblGravadoI.AutoSize = true;
            this.LblGravadoI.Location = new System.Drawing.Point(285, 9);
            this.LblGravadoI.Text = "Gravado:";
            this.LblGravadoI.Name = "LblGravadoI";
            this.LblGravadoI.TabIndex = 60;
            // 
            // txtGravadoI
            // 
            this.txtGravadoI.Location = new System.Drawing.Point(345, 6);
            this.txtGravadoI.Size = new System.Drawing.Size(90, 20);
            this.txtGravadoI.Name = "txtGravadoI";
            this.txtGravadoI.TabIndex = 61;
            this.txtGravadoI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // LblExentoI
            // 
            this.LblExentoI.AutoSize = true;
            this.LblExentoI.Location = new System.Drawing.Point(445, 9);
            this.LblExentoI.Text = "Exento:";
            this.LblExentoI.Name = "LblExentoI";
            this.LblExentoI.TabIndex = 62;
            // 
            // txtExentoI
            // 
            this.txtExentoI.Location = new System.Drawing.Point(495, 6);
            this.txtExentoI.Size = new System.Drawing.Size(90, 20);
            this.txtExentoI.Name = "txtExentoI";
            this.txtExentoI.TabIndex = 63;
            this.txtExentoI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimales_KeyPress);
            // 
            // btnAgregarI
            // 
            this.btnAgregarI.Location = new System.Drawing.Point(640, 4);
            this.btnAgregarI.Size = new System.Drawing.Size(80, 23);
            this.btnAgregarI.Text = "Agregar";
            this.btnAgregarI.Name = "btnAgregarI";
            this.btnAgregarI.TabIndex = 64;
            this.btnAgregarI.Click += new System.EventHandler(this.btnAgregarI_Click);
            // 
            // dgvIncapacidades
            // 
            this.dgvIncapacidades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveI,
            this.EmpleadoI,
            this.DiasI,
            this.TipoI,
            this.GravadoI,
            this.ExentoI,
            this.BorrarI});
            this.dgvIncapacidades.AllowUserToAddRows = false;
            this.dgvIncapacidades.AllowUserToDeleteRows = false;
            this.dgvIncapacidades.RowHeadersVisible = false;
            this.dgvIncapacidades.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIncapacidades.Location = new System.Drawing.Point(6, 34);
            this.dgvIncapacidades.Size = new System.Drawing.Size(820, 370);
            this.dgvIncapacidades.Name = "dgvIncapacidades";
            this.dgvIncapacidades.TabIndex = 65;
            this.dgvIncapacidades.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellClick);
            this.dgvIncapacidades.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvIncapacidades_CellBeginEdit);
            this.dgvIncapacidades.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncapacidades_CellEndEdit);
            this.dgvIncapacidades.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIncapacidades_CellValidating);
            // 
            // Seleccionar
            // 
            this.Seleccionar.HeaderText = "";
            this.Seleccionar.FillWeight = 8F;
            this.Seleccionar.Name = "Seleccionar";
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.DataPropertyName = "ClaveNomina";
            this.Clave.FillWeight = 10F;
            this.Clave.Name = "Clave";
            // 
            // Folio
            // 
            this.Folio.HeaderText = "Folio";
            this.Folio.ReadOnly = true;
            this.Folio.DataPropertyName = "Folio";
            this.Folio.FillWeight = 10F;
            this.Folio.Name = "Folio";
            // 
            // NombreEmpleado
            // 
            this.NombreEmpleado.HeaderText = "Empleado";
            this.NombreEmpleado.ReadOnly = true;
            this.NombreEmpleado.DataPropertyName = "NombreEmpleado";
            this.NombreEmpleado.Name = "NombreEmpleado";
            // 
            // FechaPago
            // 
            this.FechaPago.HeaderText = "Fecha de pago";
            this.FechaPago.ReadOnly = true;
            this.FechaPago.DataPropertyName = "FechaPago";
            this.FechaPago.FillWeight = 18F;
            this.FechaPago.Name = "FechaPago";
            // 
            // UUID
            // 
            this.UUID.HeaderText = "UUID";
            this.UUID.ReadOnly = true;
            this.UUID.DataPropertyName = "UUID";
            this.UUID.Name = "UUID";
            // 
            // Estatus
            // 
            this.Estatus.HeaderText = "Estatus";
            this.Estatus.ReadOnly = true;
            this.Estatus.DataPropertyName = "Estatus";
            this.Estatus.Name = "Estatus";
            // 
            // ClaveP
            // 
            this.ClaveP.HeaderText = "Clave";
            this.ClaveP.Visible = false;
            this.ClaveP.Name = "ClaveP";
            // 
            // ClaveInternaP
            // 
            this.ClaveInternaP.HeaderText = "Clave";
            this.ClaveInternaP.ReadOnly = true;
            this.ClaveInternaP.FillWeight = 12F;
            this.ClaveInternaP.Name = "ClaveInternaP";
            // 
            // EmpleadoP
            // 
            this.EmpleadoP.HeaderText = "Empleado";
            this.EmpleadoP.Visible = false;
            this.EmpleadoP.Name = "EmpleadoP";
            // 
            // NombreP
            // 
            this.NombreP.HeaderText = "Concepto";
            this.NombreP.ReadOnly = true;
            this.NombreP.Name = "NombreP";
            // 
            // GravadoP
            // 
            this.GravadoP.HeaderText = "Gravado";
            this.GravadoP.FillWeight = 20F;
            this.GravadoP.Name = "GravadoP";
            // 
            // ExentoP
            // 
            this.ExentoP.HeaderText = "Exento";
            this.ExentoP.FillWeight = 20F;
            this.ExentoP.Name = "ExentoP";
            // 
            // BorrarP
            // 
            this.BorrarP.HeaderText = "";
            this.BorrarP.FillWeight = 10F;
            this.BorrarP.Name = "BorrarP";
            // 
            // ClaveD
            // 
            this.ClaveD.HeaderText = "Clave";
            this.ClaveD.Visible = false;
            this.ClaveD.Name = "ClaveD";
            // 
            // ClaveInternaD
            // 
            this.ClaveInternaD.HeaderText = "Clave";
            this.ClaveInternaD.ReadOnly = true;
            this.ClaveInternaD.FillWeight = 12F;
            this.ClaveInternaD.Name = "ClaveInternaD";
            // 
            // EmpleadoD
            // 
            this.EmpleadoD.HeaderText = "Empleado";
            this.EmpleadoD.Visible = false;
            this.EmpleadoD.Name = "EmpleadoD";
            // 
            // NombreD
            // 
            this.NombreD.HeaderText = "Concepto";
            this.NombreD.ReadOnly = true;
            this.NombreD.Name = "NombreD";
            // 
            // GravadoD
            // 
            this.GravadoD.HeaderText = "Gravado";
            this.GravadoD.FillWeight = 20F;
            this.GravadoD.Name = "GravadoD";
            // 
            // ExentoD
            // 
            this.ExentoD.HeaderText = "Exento";
            this.ExentoD.FillWeight = 20F;
            this.ExentoD.Name = "ExentoD";
            // 
            // BorrarD
            // 
            this.BorrarD.HeaderText = "";
            this.BorrarD.FillWeight = 10F;
            this.BorrarD.Name = "BorrarD";
            // 
            // ClaveH
            // 
            this.ClaveH.HeaderText = "Clave";
            this.ClaveH.Visible = false;
            this.ClaveH.Name = "ClaveH";
            // 
            // EmpleadoH
            // 
            this.EmpleadoH.HeaderText = "Empleado";
            this.EmpleadoH.Visible = false;
            this.EmpleadoH.Name = "EmpleadoH";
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
            this.BorrarH.FillWeight = 10F;
            this.BorrarH.Name = "BorrarH";
            // 
            // ClaveI
            // 
            this.ClaveI.HeaderText = "Clave";
            this.ClaveI.Visible = false;
            this.ClaveI.Name = "ClaveI";
            // 
            // EmpleadoI
            // 
            this.EmpleadoI.HeaderText = "Empleado";
            this.EmpleadoI.Visible = false;
            this.EmpleadoI.Name = "EmpleadoI";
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
            this.GravadoI.HeaderText = "Gravado";
            this.GravadoI.Name = "GravadoI";
            // 
            // ExentoI
            // 
            this.ExentoI.HeaderText = "Exento";
            this.ExentoI.Name = "ExentoI";
            // 
            // BorrarI
            // 
            this.BorrarI.HeaderText = "";
            this.BorrarI.FillWeight = 10F;
            this.BorrarI.Name = "BorrarI";
            // 
            // Nominas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 602);
            this.Controls.Add(this.TabControlNominas);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Nominas";
            this.Text = "Nómina Electrónica";
            this.Load += new System.EventHandler(this.Nominas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaNominas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip ToolTipNominas;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbGuardarTimbrar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripButton TsbTimbrar;
        private System.Windows.Forms.ToolStripButton TsbImprimir;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TabControl TabControlNominas;
        private System.Windows.Forms.TabPage TpLista;
        private System.Windows.Forms.TabPage TpRecibo;
        private System.Windows.Forms.Label LblDel;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label LblAl;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.CheckBox chkSeleccionar;
        private System.Windows.Forms.DataGridView DgvListaNominas;
        private System.Windows.Forms.Label LblClave;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.Label LblEmpleado;
        private System.Windows.Forms.TextBox txtNombreEmpleado;
        private System.Windows.Forms.Button btnBuscarEmpleado;
        private System.Windows.Forms.Label LblFecha;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.Label LblPeriodo;
        private System.Windows.Forms.Label LblDias;
        private System.Windows.Forms.TextBox txtDias;
        private System.Windows.Forms.Button btnRecalcular;
        private System.Windows.Forms.Button btnDetalles;
        private System.Windows.Forms.Label LblDescripcion;
        private System.Windows.Forms.TextBox TxtDescripcion;
        private System.Windows.Forms.TabControl TabControlConceptos;
        private System.Windows.Forms.TabPage TpPercepciones;
        private System.Windows.Forms.TabPage TpDeducciones;
        private System.Windows.Forms.TabPage TpHorasExtra;
        private System.Windows.Forms.TabPage TpIncapacidades;
        private System.Windows.Forms.ComboBox cmbPercepcion;
        private System.Windows.Forms.Label LblGravadoP;
        private System.Windows.Forms.TextBox txtGravadoP;
        private System.Windows.Forms.Label LblExentoP;
        private System.Windows.Forms.TextBox txtExentoP;
        private System.Windows.Forms.Button btnAgregarP;
        private System.Windows.Forms.DataGridView dgvPercepciones;
        private System.Windows.Forms.ComboBox cmbDeduccion;
        private System.Windows.Forms.Label LblGravadoD;
        private System.Windows.Forms.TextBox txtGravadoD;
        private System.Windows.Forms.Label LblExentoD;
        private System.Windows.Forms.TextBox txtExentoD;
        private System.Windows.Forms.Button btnAgregarD;
        private System.Windows.Forms.DataGridView dgvDeducciones;
        private System.Windows.Forms.Label LblDiasH;
        private System.Windows.Forms.TextBox txtDiasH;
        private System.Windows.Forms.ComboBox cmbTipoH;
        private System.Windows.Forms.Label LblHoras;
        private System.Windows.Forms.TextBox txtHoras;
        private System.Windows.Forms.Label LblGravadoH;
        private System.Windows.Forms.TextBox txtGravadoH;
        private System.Windows.Forms.Label LblExentoH;
        private System.Windows.Forms.TextBox txtExentoH;
        private System.Windows.Forms.Button btnAgregarH;
        private System.Windows.Forms.DataGridView dgvHorasExtra;
        private System.Windows.Forms.Label LblDiasI;
        private System.Windows.Forms.TextBox txtDiasI;
        private System.Windows.Forms.ComboBox cmbTipoIncapacidad;
        private System.Windows.Forms.Label LblGravadoI;
        private System.Windows.Forms.TextBox txtGravadoI;
        private System.Windows.Forms.Label LblExentoI;
        private System.Windows.Forms.TextBox txtExentoI;
        private System.Windows.Forms.Button btnAgregarI;
        private System.Windows.Forms.DataGridView dgvIncapacidades;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Seleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folio;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn UUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveInternaP;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoP;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreP;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoP;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveInternaD;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoD;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreD;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoD;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveH;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasH;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HorasH;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoH;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveI;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpleadoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiasI;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn GravadoI;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExentoI;
        private System.Windows.Forms.DataGridViewButtonColumn BorrarI;
    }
}
