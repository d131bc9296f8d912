using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PresentationControls;

namespace PribeZa
{
    /// <summary>
    /// The designer part of Empleados: its fields, constructor and controls, the loading of the
    /// chosen employee into them (the reverse of AsignarValores) and the choosers of the schedule,
    /// the photo and the supervisor's team.
    /// </summary>
    partial class Empleados
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        private int TipoOperacion, RegistroNuevo, ClaveHorario, ClaveHorarioAnterior, Ancho, Alto, NumeroActual, NuevoNumero, altarapida;
        private bool DatosValidos, NumeroRepetido;
        private string NombreActual = string.Empty;
        private DateTime FechaActualizar = new DateTime(1900, 1, 1);
        private Image Fotografia;
        private List<EmpleadoInfo> EmpleadosCargados = new List<EmpleadoInfo>();

        public Empleados()
        {
            InitializeComponent();
            DgvListaEmpleados.AutoGenerateColumns = false;
            Ancho = PbxFotografia.Width;
            Alto = PbxFotografia.Height;
            Funcion.CambiarColores(this);
        }

        private void Empleados_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "Empleados");
                // Saving reads a state as always chosen: a new employee starts with the first.
                DdlEstados.SelectedIndex = 0;
                CargarPercepciones();
                foreach (BonificacionesInfo Bono in new BonificacionesControl().Cargar(new BonificacionesInfo()))
                    (Bono.Tipo == 0 ? DdlBonificacionTemprano : DdlBonificacionAsistencia).Items.Add(new ElementoBono(Bono.ClaveBonificacion, Bono.Nombre));
                RefrescarDatos();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Shows the selected employee in the detail tab. Opening that tab in view mode loads the
        /// employee again, so the tab changes of the toolbar show the selected row.
        /// </summary>
        private void DgvListaEmpleados_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A cell the code selects selects its row (Mono's grid only marks the cell).
                foreach (DataGridViewCell Celda in DgvListaEmpleados.SelectedCells)
                    if (!Celda.OwningRow.Selected)
                    {
                        DgvListaEmpleados.CurrentCell = Celda;
                        break;
                    }
                if (DgvListaEmpleados.SelectedRows.Count != 1)
                    return;
                if (TabControlEmpleados.SelectedIndex != 1)
                {
                    TabControlEmpleados.SelectedIndex = 1;
                    return;
                }
                EmpleadoInfo Empleado = BuscarEmpleado();
                if (Empleado == null)
                    return;
                RegistroNuevo = 0;
                txtClave.Text = Empleado.ClaveEmpleado.ToString();
                NombreActual = Empleado.Nombre;
                NumeroActual = Empleado.NumeroEmpleado;
                TxtNumeroEmpleado.Text = Empleado.NumeroEmpleado.ToString();
                TxtNombre.Text = Empleado.Nombre;
                CbxEstado.Checked = Empleado.EstadoEmpresa == "Activo";
                DtpFechaInactivo.Value = Empleado.FechaInactivo;
                txtPassword.Text = Empleado.Password == 0 ? string.Empty : Empleado.Password.ToString();
                CbxUsarSoloClave.Checked = Empleado.UsarSoloClave;
                CbxSupervisor.Checked = Empleado.Supervisor;
                TxtClaveSupervisor.Text = Empleado.ClaveSupervisor == 0 ? string.Empty : Empleado.ClaveSupervisor.ToString();
                Fotografia = Empleado.Fotografia ?? Funcion.FixedSize(Properties.Resources.SinFoto, Ancho, Alto);
                PbxFotografia.Image = Fotografia;
                pbxCodigoBarras.Image = null;
                btnGuardarImagen.Enabled = false;

                TxtDireccion.Text = Empleado.Domicilio;
                TxtCiudad.Text = Empleado.Ciudad;
                // A state not in the list (a download's "Pendiente") leaves the first chosen: saving reads one.
                DdlEstados.SelectedIndex = Math.Max(DdlEstados.Items.IndexOf(Empleado.Estado), 0);
                cboPaises.Text = Empleado.Pais;
                TxtCodigoPostal.Text = Empleado.CodigoPostal;
                TxtTelefono.Text = Empleado.Telefono;
                TxtMovil.Text = Empleado.Movil;
                TxtCorreo.Text = Empleado.CorreoElectronico;
                DdlEstadoCivil.SelectedIndex = Empleado.EstadoCivil;
                DdlSexo.SelectedIndex = Empleado.Sexo;
                DtpFechaNacimiento.Value = Empleado.FechaNacimiento;
                TxtSeguro.Text = Empleado.SeguroSocial;

                TxtArea.Text = Empleado.Area;
                TxtDepartamento.Text = Empleado.Departamento;
                TxtPuesto.Text = Empleado.Puesto;
                DtpFechaIngreso.Value = Empleado.FechaIngreso;
                TxtHorario.Text = Empleado.NombreHorario;
                ClaveHorario = Empleado.ClaveHorario;
                ClaveHorarioAnterior = Empleado.ClaveHorarioAnterior;
                FechaActualizar = Empleado.FechaActualizarHorario;
                TxtRetardosFalta.Text = Empleado.RetardosFalta.ToString();
                CbxSalidasLaborales.Checked = Empleado.SalidaLaboral;
                // The stored salary is hourly, the period of index 0.
                TxtSueldo.Text = Empleado.Sueldo.ToString("C2");
                TxtSueldo.Tag = Empleado.Sueldo.ToString();
                DdlPeriodoSueldo.SelectedIndex = 0;
                DdlFormaPago.SelectedIndex = Empleado.FormaPago;
                CbxTiempoExtra.Checked = Empleado.PagarTiempoExtra == 1;
                TxtPorcentajeSueldo.Text = Empleado.PorcentajePagarExtra.ToString();
                TxtLimiteHorasExtra.Text = Empleado.LimiteTiempoExtra.ToString();
                txtConciderarTiempoExtra.Text = Empleado.ConsiderarTiempoExtra.ToString();
                CbxSinPermiso.Checked = Empleado.ExtraSinPermiso;
                TxtComentarios.Text = Empleado.Comentarios;

                TxtVacaciones1.Text = Empleado.DiasInicioVacaciones.ToString();
                TxtVacaciones2.Text = Empleado.AnioInicioVacaciones.ToString();
                TxtVacaciones3.Text = Empleado.DiasVacacionesIncremento1.ToString();
                TxtVacaciones4.Text = Empleado.AplicarIncremento1Cada.ToString();
                TxtVacaciones5.Text = Empleado.AnioSegundoIncremento.ToString();
                TxtVacaciones6.Text = Empleado.DiasVacacionesIncremento2.ToString();
                TxtVacaciones7.Text = Empleado.AplicarIncremento2Cada.ToString();
                CbxBonoTemprano.Checked = Empleado.RecibeBonoTemprano;
                MarcarBono(DdlBonificacionTemprano, Empleado.TipoBonoTemprano);
                DtpMinutosBono.Value = Empleado.MinutosHolguraBonificacion;
                TxtMontoTemprano.Text = Empleado.MontoBonoTemprano.ToString();
                CbxBonoAsistencia.Checked = Empleado.RecibeBonoAsistencia;
                MarcarBono(DdlBonificacionAsistencia, Empleado.TipoBonoAsistencia);
                TxtMontoAsistencia.Text = Empleado.MontoBonoAsistencia.ToString();

                txtRFC.Text = Empleado.RFC;
                txtCurp.Text = Empleado.CURP;
                int Regimen;
                cmbRegimenFiscal.SelectedIndex = int.TryParse(Empleado.Regimen, out Regimen) ? Regimen - 2 : -1;
                txtClabe.Text = Empleado.Clabe;
                cmbBanco.SelectedIndex = cmbBanco.FindString(Empleado.Banco + "-");
                cmbTipoContrato.SelectedItem = Empleado.TipoContrato;
                cmbTipoJornada.SelectedItem = Empleado.TipoJornada;
                int Riesgo;
                cmbRiesgoPuesto.SelectedIndex = int.TryParse(Empleado.RiesgoPuesto, out Riesgo) ? Riesgo - 1 : -1;
                txtSueldoBase.Text = Empleado.SueldoBase.ToString("C2");
                txtSueldoDiario.Text = Empleado.SueldoDiario.ToString("C2");
                cmbPercepcion.SelectedIndex = -1;
                foreach (ElementoPercepcion Percepcion in cmbPercepcion.Items)
                    if (Percepcion.PercepcionID == Empleado.ClavePercepcion)
                        cmbPercepcion.SelectedItem = Percepcion;
                txtNumeroNomipaq.Text = Empleado.NumeroNomipaq;
                txtTipoPeriodoNomipaq.Text = Empleado.TipoPeriodoNomipaq;
                txtDiasPeriodoNomipaq.Text = Empleado.DiasPeriodoNomipaq.ToString();
                dtpInicioPeriodoNomipaq.Value = Empleado.InicioPeriodoNomipaq;

                DgvColaboradores.Rows.Clear();
                foreach (EmpleadoInfo Colaborador in EmpleadosCargados)
                    if (Colaborador.ClaveSupervisor == Empleado.ClaveEmpleado)
                        DgvColaboradores.Rows.Add(Colaborador.ClaveEmpleado, Colaborador.NumeroEmpleado, Colaborador.Nombre);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TabControlEmpleados_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabControlEmpleados.SelectedIndex == 1 && TipoOperacion == 0)
                DgvListaEmpleados_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// The bonus whose name the employee keeps goes first and checked, since AsignarValores
        /// takes the first item as the employee's bonus.
        /// </summary>
        private void MarcarBono(CheckBoxComboBox lista, string nombre)
        {
            foreach (ElementoBono Bono in new System.Collections.ArrayList(lista.Items))
                if (Bono.Nombre == nombre)
                {
                    lista.Items.Remove(Bono);
                    lista.Items.Insert(0, Bono);
                    lista.SelectedIndex = 0;
                }
            foreach (CheckBoxComboBoxItem Casilla in lista.CheckBoxItems)
                Casilla.Checked = Casilla.ComboBoxItem.ToString() == nombre;
        }

        /// <summary>
        /// The text of the list's first checked bonus; with none checked, its first item's. The
        /// list must have at least one item or this throws.
        /// </summary>
        private string BonoMarcado(CheckBoxComboBox lista)
        {
            List<CheckBoxComboBoxItem> Casillas = (List<CheckBoxComboBoxItem>)lista.CheckBoxItems;
            return (Casillas.Find(Casilla => Casilla.Checked) ?? Casillas[0]).ComboBoxItem.ToString();
        }

        /// <summary>
        /// The employees of the comma-separated keys get the supervisor; the others leave its team.
        /// </summary>
        private void ActualizarColaboradores(string claves, int claveSupervisor)
        {
            EmpleadoControl Control = new EmpleadoControl();
            Control.ActualizarSupervisor(new EmpleadoInfo { Claves = claves, ClaveSupervisor = claveSupervisor, NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario });
            Control.Dispose();
        }

        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            Busquedas Busqueda = new Busquedas(this, "empleados", false, "Empleados");
            Busqueda.ShowDialog(this);
            if (Tag != null)
                CargarBusqueda(int.Parse(((DataGridViewRow)Tag).Cells["Clave"].Value.ToString()));
            Busqueda.Dispose();
        }

        private void TxtHorario_DoubleClick(object sender, EventArgs e)
        {
            if (!TsbGuardar.Visible)
                return;
            Busquedas Busqueda = new Busquedas(this, "horarios", false, "Horarios");
            Busqueda.ShowDialog(this);
            if (Tag != null)
            {
                ClaveHorario = int.Parse(((DataGridViewRow)Tag).Cells["Clave"].Value.ToString());
                TxtHorario.Text = ((DataGridViewRow)Tag).Cells["Nombre"].Value.ToString();
            }
            Busqueda.Dispose();
        }

        private void PbxFotografia_Click(object sender, EventArgs e)
        {
            if (!TsbGuardar.Visible)
                return;
            OpenFileDialog Dialogo = new OpenFileDialog { Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
            if (Dialogo.ShowDialog(this) == DialogResult.OK)
            {
                Bitmap Imagen = new Bitmap(Dialogo.FileName);
                Fotografia = Funcion.FixedSize(Imagen, Ancho, Alto);
                Imagen.Dispose();
                PbxFotografia.Image = Fotografia;
            }
            Dialogo.Dispose();
        }

        private void CbxSupervisor_CheckedChanged(object sender, EventArgs e)
        {
            TabColaboradores.Parent = CbxSupervisor.Checked ? TabMetadatos : null;
        }

        private void BtnCargar_Click(object sender, EventArgs e)
        {
            Busquedas Busqueda = new Busquedas(this, "empleados", true, "Empleados");
            Busqueda.ShowDialog(this);
            if (Tag != null)
                foreach (DataGridViewRow Renglon in (DataGridViewSelectedRowCollection)Tag)
                {
                    // The employee itself is no member of its team (a new one has no key yet; txtClave holds the last loaded).
                    bool Existe = RegistroNuevo == 0 && Renglon.Cells["Clave"].Value.ToString() == txtClave.Text;
                    foreach (DataGridViewRow Colaborador in DgvColaboradores.Rows)
                        Existe |= Colaborador.Cells["ClaveEmpleado"].Value.ToString() == Renglon.Cells["Clave"].Value.ToString();
                    if (!Existe)
                        DgvColaboradores.Rows.Add(Renglon.Cells["Clave"].Value, Renglon.Cells["NumeroEmpleado"].Value, Renglon.Cells["Nombre"].Value);
                }
            Busqueda.Dispose();
        }

        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            DgvColaboradores.Rows.Clear();
        }

        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.tsbAltaRapida = new System.Windows.Forms.ToolStripButton();
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbBuscar = new System.Windows.Forms.ToolStripButton();
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.TabControlEmpleados = new System.Windows.Forms.TabControl();
            this.TabLista = new System.Windows.Forms.TabPage();
            this.TabDetalle = new System.Windows.Forms.TabPage();
            this.DgvListaEmpleados = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Departamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Puesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Horario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvColaboradores = new System.Windows.Forms.DataGridView();
            this.ClaveEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroColaborador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreColaborador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabMetadatos = new System.Windows.Forms.TabControl();
            this.ToolTipEmpleados = new System.Windows.Forms.ToolTip(this.components);
            this.TabGenerales = new System.Windows.Forms.TabPage();
            this.GbxEmpleado = new System.Windows.Forms.GroupBox();
            this.TlpEmpleado = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtNumeroEmpleado = new System.Windows.Forms.Label();
            this.TxtNumeroEmpleado = new System.Windows.Forms.TextBox();
            this.LblTxtNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblCbxEstado = new System.Windows.Forms.Label();
            this.CbxEstado = new System.Windows.Forms.CheckBox();
            this.LblDtpFechaInactivo = new System.Windows.Forms.Label();
            this.DtpFechaInactivo = new System.Windows.Forms.DateTimePicker();
            this.LblTxtPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.LblCbxUsarSoloClave = new System.Windows.Forms.Label();
            this.CbxUsarSoloClave = new System.Windows.Forms.CheckBox();
            this.LblCbxSupervisor = new System.Windows.Forms.Label();
            this.CbxSupervisor = new System.Windows.Forms.CheckBox();
            this.LblTxtClaveSupervisor = new System.Windows.Forms.Label();
            this.TxtClaveSupervisor = new System.Windows.Forms.TextBox();
            this.GbxFotografia = new System.Windows.Forms.GroupBox();
            this.TlpFotografia = new System.Windows.Forms.TableLayoutPanel();
            this.PbxFotografia = new System.Windows.Forms.PictureBox();
            this.GbxCodigoBarras = new System.Windows.Forms.GroupBox();
            this.TlpCodigoBarras = new System.Windows.Forms.TableLayoutPanel();
            this.pbxCodigoBarras = new System.Windows.Forms.PictureBox();
            this.btnGenerarCodigo = new System.Windows.Forms.Button();
            this.btnGuardarImagen = new System.Windows.Forms.Button();
            this.TabPersonales = new System.Windows.Forms.TabPage();
            this.GbxDomicilio = new System.Windows.Forms.GroupBox();
            this.TlpDomicilio = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtDireccion = new System.Windows.Forms.Label();
            this.TxtDireccion = new System.Windows.Forms.TextBox();
            this.LblTxtCiudad = new System.Windows.Forms.Label();
            this.TxtCiudad = new System.Windows.Forms.TextBox();
            this.LblDdlEstados = new System.Windows.Forms.Label();
            this.DdlEstados = new System.Windows.Forms.ComboBox();
            this.LblCboPaises = new System.Windows.Forms.Label();
            this.cboPaises = new System.Windows.Forms.ComboBox();
            this.LblTxtCodigoPostal = new System.Windows.Forms.Label();
            this.TxtCodigoPostal = new System.Windows.Forms.TextBox();
            this.LblTxtTelefono = new System.Windows.Forms.Label();
            this.TxtTelefono = new System.Windows.Forms.TextBox();
            this.LblTxtMovil = new System.Windows.Forms.Label();
            this.TxtMovil = new System.Windows.Forms.TextBox();
            this.LblTxtCorreo = new System.Windows.Forms.Label();
            this.TxtCorreo = new System.Windows.Forms.TextBox();
            this.GbxPersonales = new System.Windows.Forms.GroupBox();
            this.TlpPersonales = new System.Windows.Forms.TableLayoutPanel();
            this.LblDdlEstadoCivil = new System.Windows.Forms.Label();
            this.DdlEstadoCivil = new System.Windows.Forms.ComboBox();
            this.LblDdlSexo = new System.Windows.Forms.Label();
            this.DdlSexo = new System.Windows.Forms.ComboBox();
            this.LblDtpFechaNacimiento = new System.Windows.Forms.Label();
            this.DtpFechaNacimiento = new System.Windows.Forms.DateTimePicker();
            this.LblTxtSeguro = new System.Windows.Forms.Label();
            this.TxtSeguro = new System.Windows.Forms.TextBox();
            this.TabLaborales = new System.Windows.Forms.TabPage();
            this.GbxPuesto = new System.Windows.Forms.GroupBox();
            this.TlpPuesto = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtArea = new System.Windows.Forms.Label();
            this.TxtArea = new System.Windows.Forms.TextBox();
            this.LblTxtDepartamento = new System.Windows.Forms.Label();
            this.TxtDepartamento = new System.Windows.Forms.TextBox();
            this.LblTxtPuesto = new System.Windows.Forms.Label();
            this.TxtPuesto = new System.Windows.Forms.TextBox();
            this.LblDtpFechaIngreso = new System.Windows.Forms.Label();
            this.DtpFechaIngreso = new System.Windows.Forms.DateTimePicker();
            this.LblTxtHorario = new System.Windows.Forms.Label();
            this.TxtHorario = new System.Windows.Forms.TextBox();
            this.LblTxtRetardosFalta = new System.Windows.Forms.Label();
            this.TxtRetardosFalta = new System.Windows.Forms.TextBox();
            this.LblCbxSalidasLaborales = new System.Windows.Forms.Label();
            this.CbxSalidasLaborales = new System.Windows.Forms.CheckBox();
            this.GbxSueldo = new System.Windows.Forms.GroupBox();
            this.TlpSueldo = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtSueldo = new System.Windows.Forms.Label();
            this.TxtSueldo = new System.Windows.Forms.TextBox();
            this.LblDdlPeriodoSueldo = new System.Windows.Forms.Label();
            this.DdlPeriodoSueldo = new System.Windows.Forms.ComboBox();
            this.LblDdlFormaPago = new System.Windows.Forms.Label();
            this.DdlFormaPago = new System.Windows.Forms.ComboBox();
            this.LblCbxTiempoExtra = new System.Windows.Forms.Label();
            this.CbxTiempoExtra = new System.Windows.Forms.CheckBox();
            this.LblTxtPorcentajeSueldo = new System.Windows.Forms.Label();
            this.TxtPorcentajeSueldo = new System.Windows.Forms.TextBox();
            this.LblTxtLimiteHorasExtra = new System.Windows.Forms.Label();
            this.TxtLimiteHorasExtra = new System.Windows.Forms.TextBox();
            this.LblTxtConciderarTiempoExtra = new System.Windows.Forms.Label();
            this.txtConciderarTiempoExtra = new System.Windows.Forms.TextBox();
            this.LblCbxSinPermiso = new System.Windows.Forms.Label();
            this.CbxSinPermiso = new System.Windows.Forms.CheckBox();
            this.GbxComentarios = new System.Windows.Forms.GroupBox();
            this.TlpComentarios = new System.Windows.Forms.TableLayoutPanel();
            this.TxtComentarios = new System.Windows.Forms.TextBox();
            this.TabVacaciones = new System.Windows.Forms.TabPage();
            this.GbxVacaciones = new System.Windows.Forms.GroupBox();
            this.TlpVacaciones = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtVacaciones1 = new System.Windows.Forms.Label();
            this.TxtVacaciones1 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones2 = new System.Windows.Forms.Label();
            this.TxtVacaciones2 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones3 = new System.Windows.Forms.Label();
            this.TxtVacaciones3 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones4 = new System.Windows.Forms.Label();
            this.TxtVacaciones4 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones5 = new System.Windows.Forms.Label();
            this.TxtVacaciones5 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones6 = new System.Windows.Forms.Label();
            this.TxtVacaciones6 = new System.Windows.Forms.TextBox();
            this.LblTxtVacaciones7 = new System.Windows.Forms.Label();
            this.TxtVacaciones7 = new System.Windows.Forms.TextBox();
            this.GbxBonos = new System.Windows.Forms.GroupBox();
            this.TlpBonos = new System.Windows.Forms.TableLayoutPanel();
            this.LblCbxBonoTemprano = new System.Windows.Forms.Label();
            this.CbxBonoTemprano = new System.Windows.Forms.CheckBox();
            this.LblDdlBonificacionTemprano = new System.Windows.Forms.Label();
            this.DdlBonificacionTemprano = new PresentationControls.CheckBoxComboBox();
            this.LblDtpMinutosBono = new System.Windows.Forms.Label();
            this.DtpMinutosBono = new System.Windows.Forms.DateTimePicker();
            this.LblTxtMontoTemprano = new System.Windows.Forms.Label();
            this.TxtMontoTemprano = new System.Windows.Forms.TextBox();
            this.LblCbxBonoAsistencia = new System.Windows.Forms.Label();
            this.CbxBonoAsistencia = new System.Windows.Forms.CheckBox();
            this.LblDdlBonificacionAsistencia = new System.Windows.Forms.Label();
            this.DdlBonificacionAsistencia = new PresentationControls.CheckBoxComboBox();
            this.LblTxtMontoAsistencia = new System.Windows.Forms.Label();
            this.TxtMontoAsistencia = new System.Windows.Forms.TextBox();
            this.TabFiscales = new System.Windows.Forms.TabPage();
            this.GbxFiscales = new System.Windows.Forms.GroupBox();
            this.TlpFiscales = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtRFC = new System.Windows.Forms.Label();
            this.txtRFC = new System.Windows.Forms.TextBox();
            this.PbxRequeridoRFC = new System.Windows.Forms.PictureBox();
            this.LblTxtCurp = new System.Windows.Forms.Label();
            this.txtCurp = new System.Windows.Forms.TextBox();
            this.PbxRequeridoCURP = new System.Windows.Forms.PictureBox();
            this.LblCmbRegimenFiscal = new System.Windows.Forms.Label();
            this.cmbRegimenFiscal = new System.Windows.Forms.ComboBox();
            this.LblTxtClabe = new System.Windows.Forms.Label();
            this.txtClabe = new System.Windows.Forms.TextBox();
            this.LblCmbBanco = new System.Windows.Forms.Label();
            this.cmbBanco = new System.Windows.Forms.ComboBox();
            this.LblChkPagarPrima = new System.Windows.Forms.Label();
            this.chkPagarPrima = new System.Windows.Forms.CheckBox();
            this.GbxNomina = new System.Windows.Forms.GroupBox();
            this.TlpNomina = new System.Windows.Forms.TableLayoutPanel();
            this.LblCmbTipoContrato = new System.Windows.Forms.Label();
            this.cmbTipoContrato = new System.Windows.Forms.ComboBox();
            this.LblCmbTipoJornada = new System.Windows.Forms.Label();
            this.cmbTipoJornada = new System.Windows.Forms.ComboBox();
            this.LblCmbRiesgoPuesto = new System.Windows.Forms.Label();
            this.cmbRiesgoPuesto = new System.Windows.Forms.ComboBox();
            this.LblTxtSueldoBase = new System.Windows.Forms.Label();
            this.txtSueldoBase = new System.Windows.Forms.TextBox();
            this.LblTxtSueldoDiario = new System.Windows.Forms.Label();
            this.txtSueldoDiario = new System.Windows.Forms.TextBox();
            this.LblCmbPercepcion = new System.Windows.Forms.Label();
            this.cmbPercepcion = new System.Windows.Forms.ComboBox();
            this.PbxRequeridoPercepcion = new System.Windows.Forms.PictureBox();
            this.GbxNomipaq = new System.Windows.Forms.GroupBox();
            this.TlpNomipaq = new System.Windows.Forms.TableLayoutPanel();
            this.LblTxtNumeroNomipaq = new System.Windows.Forms.Label();
            this.txtNumeroNomipaq = new System.Windows.Forms.TextBox();
            this.LblTxtTipoPeriodoNomipaq = new System.Windows.Forms.Label();
            this.txtTipoPeriodoNomipaq = new System.Windows.Forms.TextBox();
            this.LblTxtDiasPeriodoNomipaq = new System.Windows.Forms.Label();
            this.txtDiasPeriodoNomipaq = new System.Windows.Forms.TextBox();
            this.LblDtpInicioPeriodoNomipaq = new System.Windows.Forms.Label();
            this.dtpInicioPeriodoNomipaq = new System.Windows.Forms.DateTimePicker();
            this.TabColaboradores = new System.Windows.Forms.TabPage();
            this.BtnCargar = new System.Windows.Forms.Button();
            this.BtnLimpiar = new System.Windows.Forms.Button();
            this.TsOperaciones.SuspendLayout();
            this.TabControlEmpleados.SuspendLayout();
            this.TabLista.SuspendLayout();
            this.TabDetalle.SuspendLayout();
            this.TabMetadatos.SuspendLayout();
            this.TabGenerales.SuspendLayout();
            this.GbxEmpleado.SuspendLayout();
            this.TlpEmpleado.SuspendLayout();
            this.GbxFotografia.SuspendLayout();
            this.TlpFotografia.SuspendLayout();
            this.GbxCodigoBarras.SuspendLayout();
            this.TlpCodigoBarras.SuspendLayout();
            this.TabPersonales.SuspendLayout();
            this.GbxDomicilio.SuspendLayout();
            this.TlpDomicilio.SuspendLayout();
            this.GbxPersonales.SuspendLayout();
            this.TlpPersonales.SuspendLayout();
            this.TabLaborales.SuspendLayout();
            this.GbxPuesto.SuspendLayout();
            this.TlpPuesto.SuspendLayout();
            this.GbxSueldo.SuspendLayout();
            this.TlpSueldo.SuspendLayout();
            this.GbxComentarios.SuspendLayout();
            this.TlpComentarios.SuspendLayout();
            this.TabVacaciones.SuspendLayout();
            this.GbxVacaciones.SuspendLayout();
            this.TlpVacaciones.SuspendLayout();
            this.GbxBonos.SuspendLayout();
            this.TlpBonos.SuspendLayout();
            this.TabFiscales.SuspendLayout();
            this.GbxFiscales.SuspendLayout();
            this.TlpFiscales.SuspendLayout();
            this.GbxNomina.SuspendLayout();
            this.TlpNomina.SuspendLayout();
            this.GbxNomipaq.SuspendLayout();
            this.TlpNomipaq.SuspendLayout();
            this.TabColaboradores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvColaboradores)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.tsbAltaRapida,
            this.TsbEditar,
            this.TsbGuardar,
            this.TsbCancelar,
            this.TsbEliminar,
            this.TsbBuscar,
            this.TsbReporte,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(760, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // tsbAltaRapida
            // 
            this.tsbAltaRapida.Name = "tsbAltaRapida";
            this.tsbAltaRapida.Text = "Alta rápida";
            this.tsbAltaRapida.Click += new System.EventHandler(this.tsbAltaRapida_Click);
            // 
            // TsbEditar
            // 
            this.TsbEditar.Name = "TsbEditar";
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.Click += new System.EventHandler(this.TsbEditar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbBuscar
            // 
            this.TsbBuscar.Name = "TsbBuscar";
            this.TsbBuscar.Text = "Buscar";
            this.TsbBuscar.Click += new System.EventHandler(this.TsbBuscar_Click);
            // 
            // TsbReporte
            // 
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // txtClave
            // 
            this.txtClave.Name = "txtClave";
            this.txtClave.Visible = false;
            // 
            // TabControlEmpleados
            // 
            this.TabControlEmpleados.Controls.Add(this.TabLista);
            this.TabControlEmpleados.Controls.Add(this.TabDetalle);
            this.TabControlEmpleados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlEmpleados.Name = "TabControlEmpleados";
            this.TabControlEmpleados.SelectedIndex = 0;
            this.TabControlEmpleados.TabIndex = 1;
            this.TabControlEmpleados.SelectedIndexChanged += new System.EventHandler(this.TabControlEmpleados_SelectedIndexChanged);
            // 
            // TabLista
            // 
            this.TabLista.Controls.Add(this.DgvListaEmpleados);
            this.TabLista.Name = "TabLista";
            this.TabLista.Text = "Lista de empleados";
            this.TabLista.UseVisualStyleBackColor = true;
            // 
            // TabDetalle
            // 
            this.TabDetalle.Controls.Add(this.TabMetadatos);
            this.TabDetalle.Name = "TabDetalle";
            this.TabDetalle.Text = "Datos del empleado";
            this.TabDetalle.UseVisualStyleBackColor = true;
            // 
            // DgvListaEmpleados
            // 
            this.DgvListaEmpleados.AllowUserToAddRows = false;
            this.DgvListaEmpleados.AllowUserToDeleteRows = false;
            this.DgvListaEmpleados.ReadOnly = true;
            this.DgvListaEmpleados.RowHeadersVisible = false;
            this.DgvListaEmpleados.MultiSelect = false;
            this.DgvListaEmpleados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvListaEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.NumeroEmpleado,
            this.Departamento,
            this.Puesto,
            this.Horario});
            this.DgvListaEmpleados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvListaEmpleados.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvListaEmpleados_MouseDoubleClick);
            this.DgvListaEmpleados.Name = "DgvListaEmpleados";
            // 
            // Clave
            // 
            this.Clave.DataPropertyName = "ClaveEmpleado";
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.Visible = false;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            // 
            // NumeroEmpleado
            // 
            this.NumeroEmpleado.DataPropertyName = "NumeroEmpleado";
            this.NumeroEmpleado.HeaderText = "Número";
            this.NumeroEmpleado.Name = "NumeroEmpleado";
            // 
            // Departamento
            // 
            this.Departamento.DataPropertyName = "Departamento";
            this.Departamento.HeaderText = "Departamento";
            this.Departamento.Name = "Departamento";
            // 
            // Puesto
            // 
            this.Puesto.DataPropertyName = "Puesto";
            this.Puesto.HeaderText = "Puesto";
            this.Puesto.Name = "Puesto";
            // 
            // Horario
            // 
            this.Horario.DataPropertyName = "NombreHorario";
            this.Horario.HeaderText = "Horario";
            this.Horario.Name = "Horario";
            // 
            // DgvColaboradores
            // 
            this.DgvColaboradores.AllowUserToAddRows = false;
            this.DgvColaboradores.AllowUserToDeleteRows = false;
            this.DgvColaboradores.ReadOnly = true;
            this.DgvColaboradores.RowHeadersVisible = false;
            this.DgvColaboradores.MultiSelect = true;
            this.DgvColaboradores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvColaboradores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvColaboradores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveEmpleado,
            this.NumeroColaborador,
            this.NombreColaborador});
            this.DgvColaboradores.Location = new System.Drawing.Point(6, 6);
            this.DgvColaboradores.Size = new System.Drawing.Size(600, 300);
            this.DgvColaboradores.Name = "DgvColaboradores";
            // 
            // ClaveEmpleado
            // 
            this.ClaveEmpleado.HeaderText = "Clave";
            this.ClaveEmpleado.Name = "ClaveEmpleado";
            this.ClaveEmpleado.Visible = false;
            // 
            // NumeroColaborador
            // 
            this.NumeroColaborador.HeaderText = "Número";
            this.NumeroColaborador.Name = "NumeroColaborador";
            // 
            // NombreColaborador
            // 
            this.NombreColaborador.HeaderText = "Nombre";
            this.NombreColaborador.Name = "NombreColaborador";
            // 
            // TabMetadatos
            // 
            this.TabMetadatos.Controls.Add(this.TabGenerales);
            this.TabMetadatos.Controls.Add(this.TabPersonales);
            this.TabMetadatos.Controls.Add(this.TabLaborales);
            this.TabMetadatos.Controls.Add(this.TabVacaciones);
            this.TabMetadatos.Controls.Add(this.TabFiscales);
            this.TabMetadatos.Controls.Add(this.TabColaboradores);
            this.TabMetadatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMetadatos.Name = "TabMetadatos";
            this.TabMetadatos.SelectedIndex = 0;
            // 
            // TabGenerales
            // 
            this.TabGenerales.Controls.Add(this.GbxCodigoBarras);
            this.TabGenerales.Controls.Add(this.GbxFotografia);
            this.TabGenerales.Controls.Add(this.GbxEmpleado);
            this.TabGenerales.AutoScroll = true;
            this.TabGenerales.Name = "TabGenerales";
            this.TabGenerales.Text = "Datos Generales";
            this.TabGenerales.UseVisualStyleBackColor = true;
            // 
            // GbxEmpleado
            // 
            this.GbxEmpleado.Controls.Add(this.TlpEmpleado);
            this.GbxEmpleado.AutoSize = true;
            this.GbxEmpleado.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxEmpleado.Name = "GbxEmpleado";
            this.GbxEmpleado.Text = "Empleado";
            // 
            // TlpEmpleado
            // 
            this.TlpEmpleado.AutoSize = true;
            this.TlpEmpleado.ColumnCount = 3;
            this.TlpEmpleado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpEmpleado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpEmpleado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpEmpleado.Controls.Add(this.LblTxtNumeroEmpleado, 0, 0);
            this.TlpEmpleado.Controls.Add(this.TxtNumeroEmpleado, 1, 0);
            this.TlpEmpleado.Controls.Add(this.LblTxtNombre, 0, 1);
            this.TlpEmpleado.Controls.Add(this.TxtNombre, 1, 1);
            this.TlpEmpleado.Controls.Add(this.LblCbxEstado, 0, 2);
            this.TlpEmpleado.Controls.Add(this.CbxEstado, 1, 2);
            this.TlpEmpleado.Controls.Add(this.LblDtpFechaInactivo, 0, 3);
            this.TlpEmpleado.Controls.Add(this.DtpFechaInactivo, 1, 3);
            this.TlpEmpleado.Controls.Add(this.LblTxtPassword, 0, 4);
            this.TlpEmpleado.Controls.Add(this.txtPassword, 1, 4);
            this.TlpEmpleado.Controls.Add(this.LblCbxUsarSoloClave, 0, 5);
            this.TlpEmpleado.Controls.Add(this.CbxUsarSoloClave, 1, 5);
            this.TlpEmpleado.Controls.Add(this.LblCbxSupervisor, 0, 6);
            this.TlpEmpleado.Controls.Add(this.CbxSupervisor, 1, 6);
            this.TlpEmpleado.Controls.Add(this.LblTxtClaveSupervisor, 0, 7);
            this.TlpEmpleado.Controls.Add(this.TxtClaveSupervisor, 1, 7);
            this.TlpEmpleado.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpEmpleado.Name = "TlpEmpleado";
            this.TlpEmpleado.RowCount = 8;
            // 
            // LblTxtNumeroEmpleado
            // 
            this.LblTxtNumeroEmpleado.AutoSize = true;
            this.LblTxtNumeroEmpleado.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtNumeroEmpleado.Name = "LblTxtNumeroEmpleado";
            this.LblTxtNumeroEmpleado.Text = "Número de empleado:";
            // 
            // TxtNumeroEmpleado
            // 
            this.TxtNumeroEmpleado.MaxLength = 9;
            this.TxtNumeroEmpleado.Size = new System.Drawing.Size(260, 20);
            this.TxtNumeroEmpleado.Name = "TxtNumeroEmpleado";
            this.TxtNumeroEmpleado.TabIndex = 0;
            this.TxtNumeroEmpleado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtNombre
            // 
            this.LblTxtNombre.AutoSize = true;
            this.LblTxtNombre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtNombre.Name = "LblTxtNombre";
            this.LblTxtNombre.Text = "Nombre:";
            // 
            // TxtNombre
            // 
            this.TxtNombre.MaxLength = 100;
            this.TxtNombre.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TxtNombre.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.TxtNombre.Size = new System.Drawing.Size(400, 20);
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 1;
            this.TxtNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblCbxEstado
            // 
            this.LblCbxEstado.AutoSize = true;
            this.LblCbxEstado.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxEstado.Name = "LblCbxEstado";
            this.LblCbxEstado.Text = "Activo:";
            // 
            // CbxEstado
            // 
            this.CbxEstado.Checked = true;
            this.CbxEstado.Name = "CbxEstado";
            this.CbxEstado.TabIndex = 2;
            // 
            // LblDtpFechaInactivo
            // 
            this.LblDtpFechaInactivo.AutoSize = true;
            this.LblDtpFechaInactivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDtpFechaInactivo.Name = "LblDtpFechaInactivo";
            this.LblDtpFechaInactivo.Text = "Fecha de baja:";
            // 
            // DtpFechaInactivo
            // 
            this.DtpFechaInactivo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFechaInactivo.Name = "DtpFechaInactivo";
            this.DtpFechaInactivo.TabIndex = 3;
            // 
            // LblTxtPassword
            // 
            this.LblTxtPassword.AutoSize = true;
            this.LblTxtPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtPassword.Name = "LblTxtPassword";
            this.LblTxtPassword.Text = "Contraseña:";
            // 
            // txtPassword
            // 
            this.txtPassword.MaxLength = 9;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Size = new System.Drawing.Size(260, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 4;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblCbxUsarSoloClave
            // 
            this.LblCbxUsarSoloClave.AutoSize = true;
            this.LblCbxUsarSoloClave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxUsarSoloClave.Name = "LblCbxUsarSoloClave";
            this.LblCbxUsarSoloClave.Text = "Usar sólo la contraseña:";
            // 
            // CbxUsarSoloClave
            // 
            this.CbxUsarSoloClave.Name = "CbxUsarSoloClave";
            this.CbxUsarSoloClave.TabIndex = 5;
            // 
            // LblCbxSupervisor
            // 
            this.LblCbxSupervisor.AutoSize = true;
            this.LblCbxSupervisor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxSupervisor.Name = "LblCbxSupervisor";
            this.LblCbxSupervisor.Text = "Supervisor:";
            // 
            // CbxSupervisor
            // 
            this.CbxSupervisor.Name = "CbxSupervisor";
            this.CbxSupervisor.TabIndex = 6;
            this.CbxSupervisor.CheckedChanged += new System.EventHandler(this.CbxSupervisor_CheckedChanged);
            // 
            // LblTxtClaveSupervisor
            // 
            this.LblTxtClaveSupervisor.AutoSize = true;
            this.LblTxtClaveSupervisor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtClaveSupervisor.Name = "LblTxtClaveSupervisor";
            this.LblTxtClaveSupervisor.Text = "Clave del supervisor:";
            // 
            // TxtClaveSupervisor
            // 
            this.TxtClaveSupervisor.MaxLength = 5;
            this.TxtClaveSupervisor.Size = new System.Drawing.Size(260, 20);
            this.TxtClaveSupervisor.Name = "TxtClaveSupervisor";
            this.TxtClaveSupervisor.TabIndex = 7;
            this.TxtClaveSupervisor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // GbxFotografia
            // 
            this.GbxFotografia.Controls.Add(this.TlpFotografia);
            this.GbxFotografia.AutoSize = true;
            this.GbxFotografia.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxFotografia.Name = "GbxFotografia";
            this.GbxFotografia.Text = "Fotografía";
            // 
            // TlpFotografia
            // 
            this.TlpFotografia.AutoSize = true;
            this.TlpFotografia.ColumnCount = 3;
            this.TlpFotografia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpFotografia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpFotografia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpFotografia.Controls.Add(this.PbxFotografia, 0, 0);
            this.TlpFotografia.SetColumnSpan(this.PbxFotografia, 3);
            this.TlpFotografia.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpFotografia.Name = "TlpFotografia";
            this.TlpFotografia.RowCount = 1;
            // 
            // PbxFotografia
            // 
            this.PbxFotografia.Size = new System.Drawing.Size(120, 150);
            this.PbxFotografia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PbxFotografia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PbxFotografia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbxFotografia.Name = "PbxFotografia";
            this.PbxFotografia.TabIndex = 0;
            this.PbxFotografia.Click += new System.EventHandler(this.PbxFotografia_Click);
            // 
            // GbxCodigoBarras
            // 
            this.GbxCodigoBarras.Controls.Add(this.TlpCodigoBarras);
            this.GbxCodigoBarras.AutoSize = true;
            this.GbxCodigoBarras.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxCodigoBarras.Name = "GbxCodigoBarras";
            this.GbxCodigoBarras.Text = "Código de barras";
            // 
            // TlpCodigoBarras
            // 
            this.TlpCodigoBarras.AutoSize = true;
            this.TlpCodigoBarras.ColumnCount = 3;
            this.TlpCodigoBarras.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpCodigoBarras.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpCodigoBarras.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpCodigoBarras.Controls.Add(this.pbxCodigoBarras, 0, 0);
            this.TlpCodigoBarras.SetColumnSpan(this.pbxCodigoBarras, 3);
            this.TlpCodigoBarras.Controls.Add(this.btnGenerarCodigo, 0, 1);
            this.TlpCodigoBarras.SetColumnSpan(this.btnGenerarCodigo, 3);
            this.TlpCodigoBarras.Controls.Add(this.btnGuardarImagen, 0, 2);
            this.TlpCodigoBarras.SetColumnSpan(this.btnGuardarImagen, 3);
            this.TlpCodigoBarras.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpCodigoBarras.Name = "TlpCodigoBarras";
            this.TlpCodigoBarras.RowCount = 3;
            // 
            // pbxCodigoBarras
            // 
            this.pbxCodigoBarras.Size = new System.Drawing.Size(200, 60);
            this.pbxCodigoBarras.Name = "pbxCodigoBarras";
            this.pbxCodigoBarras.TabIndex = 0;
            // 
            // btnGenerarCodigo
            // 
            this.btnGenerarCodigo.Text = "Generar código";
            this.btnGenerarCodigo.AutoSize = true;
            this.btnGenerarCodigo.Name = "btnGenerarCodigo";
            this.btnGenerarCodigo.TabIndex = 1;
            this.btnGenerarCodigo.Click += new System.EventHandler(this.btnGenerarCodigo_Click);
            // 
            // btnGuardarImagen
            // 
            this.btnGuardarImagen.Text = "Guardar imagen";
            this.btnGuardarImagen.AutoSize = true;
            this.btnGuardarImagen.Name = "btnGuardarImagen";
            this.btnGuardarImagen.TabIndex = 2;
            this.btnGuardarImagen.Click += new System.EventHandler(this.btnGuardarImagen_Click);
            // 
            // TabPersonales
            // 
            this.TabPersonales.Controls.Add(this.GbxPersonales);
            this.TabPersonales.Controls.Add(this.GbxDomicilio);
            this.TabPersonales.AutoScroll = true;
            this.TabPersonales.Name = "TabPersonales";
            this.TabPersonales.Text = "Datos Personales";
            this.TabPersonales.UseVisualStyleBackColor = true;
            // 
            // GbxDomicilio
            // 
            this.GbxDomicilio.Controls.Add(this.TlpDomicilio);
            this.GbxDomicilio.AutoSize = true;
            this.GbxDomicilio.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxDomicilio.Name = "GbxDomicilio";
            this.GbxDomicilio.Text = "Domicilio";
            // 
            // TlpDomicilio
            // 
            this.TlpDomicilio.AutoSize = true;
            this.TlpDomicilio.ColumnCount = 3;
            this.TlpDomicilio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpDomicilio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpDomicilio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpDomicilio.Controls.Add(this.LblTxtDireccion, 0, 0);
            this.TlpDomicilio.Controls.Add(this.TxtDireccion, 1, 0);
            this.TlpDomicilio.Controls.Add(this.LblTxtCiudad, 0, 1);
            this.TlpDomicilio.Controls.Add(this.TxtCiudad, 1, 1);
            this.TlpDomicilio.Controls.Add(this.LblDdlEstados, 0, 2);
            this.TlpDomicilio.Controls.Add(this.DdlEstados, 1, 2);
            this.TlpDomicilio.Controls.Add(this.LblCboPaises, 0, 3);
            this.TlpDomicilio.Controls.Add(this.cboPaises, 1, 3);
            this.TlpDomicilio.Controls.Add(this.LblTxtCodigoPostal, 0, 4);
            this.TlpDomicilio.Controls.Add(this.TxtCodigoPostal, 1, 4);
            this.TlpDomicilio.Controls.Add(this.LblTxtTelefono, 0, 5);
            this.TlpDomicilio.Controls.Add(this.TxtTelefono, 1, 5);
            this.TlpDomicilio.Controls.Add(this.LblTxtMovil, 0, 6);
            this.TlpDomicilio.Controls.Add(this.TxtMovil, 1, 6);
            this.TlpDomicilio.Controls.Add(this.LblTxtCorreo, 0, 7);
            this.TlpDomicilio.Controls.Add(this.TxtCorreo, 1, 7);
            this.TlpDomicilio.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpDomicilio.Name = "TlpDomicilio";
            this.TlpDomicilio.RowCount = 8;
            // 
            // LblTxtDireccion
            // 
            this.LblTxtDireccion.AutoSize = true;
            this.LblTxtDireccion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtDireccion.Name = "LblTxtDireccion";
            this.LblTxtDireccion.Text = "Dirección:";
            // 
            // TxtDireccion
            // 
            this.TxtDireccion.MaxLength = 200;
            this.TxtDireccion.Size = new System.Drawing.Size(400, 20);
            this.TxtDireccion.Name = "TxtDireccion";
            this.TxtDireccion.TabIndex = 0;
            // 
            // LblTxtCiudad
            // 
            this.LblTxtCiudad.AutoSize = true;
            this.LblTxtCiudad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtCiudad.Name = "LblTxtCiudad";
            this.LblTxtCiudad.Text = "Ciudad:";
            // 
            // TxtCiudad
            // 
            this.TxtCiudad.MaxLength = 100;
            this.TxtCiudad.Size = new System.Drawing.Size(260, 20);
            this.TxtCiudad.Name = "TxtCiudad";
            this.TxtCiudad.TabIndex = 1;
            // 
            // LblDdlEstados
            // 
            this.LblDdlEstados.AutoSize = true;
            this.LblDdlEstados.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlEstados.Name = "LblDdlEstados";
            this.LblDdlEstados.Text = "Estado:";
            // 
            // DdlEstados
            // 
            this.DdlEstados.Items.AddRange(new object[] {
            "Aguascalientes",
            "Baja California",
            "Baja California Sur",
            "Campeche",
            "Chiapas",
            "Chihuahua",
            "Ciudad de México",
            "Coahuila",
            "Colima",
            "Durango",
            "Estado de México",
            "Guanajuato",
            "Guerrero",
            "Hidalgo",
            "Jalisco",
            "Michoacán",
            "Morelos",
            "Nayarit",
            "Nuevo León",
            "Oaxaca",
            "Puebla",
            "Querétaro",
            "Quintana Roo",
            "San Luis Potosí",
            "Sinaloa",
            "Sonora",
            "Tabasco",
            "Tamaulipas",
            "Tlaxcala",
            "Veracruz",
            "Yucatán",
            "Zacatecas"});
            this.DdlEstados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlEstados.Size = new System.Drawing.Size(260, 21);
            this.DdlEstados.Name = "DdlEstados";
            this.DdlEstados.TabIndex = 2;
            // 
            // LblCboPaises
            // 
            this.LblCboPaises.AutoSize = true;
            this.LblCboPaises.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCboPaises.Name = "LblCboPaises";
            this.LblCboPaises.Text = "País:";
            // 
            // cboPaises
            // 
            this.cboPaises.Items.AddRange(new object[] {
            "México"});
            this.cboPaises.Size = new System.Drawing.Size(260, 21);
            this.cboPaises.Name = "cboPaises";
            this.cboPaises.TabIndex = 3;
            // 
            // LblTxtCodigoPostal
            // 
            this.LblTxtCodigoPostal.AutoSize = true;
            this.LblTxtCodigoPostal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtCodigoPostal.Name = "LblTxtCodigoPostal";
            this.LblTxtCodigoPostal.Text = "Código postal:";
            // 
            // TxtCodigoPostal
            // 
            this.TxtCodigoPostal.MaxLength = 5;
            this.TxtCodigoPostal.Size = new System.Drawing.Size(260, 20);
            this.TxtCodigoPostal.Name = "TxtCodigoPostal";
            this.TxtCodigoPostal.TabIndex = 4;
            this.TxtCodigoPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtTelefono
            // 
            this.LblTxtTelefono.AutoSize = true;
            this.LblTxtTelefono.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtTelefono.Name = "LblTxtTelefono";
            this.LblTxtTelefono.Text = "Teléfono:";
            // 
            // TxtTelefono
            // 
            this.TxtTelefono.MaxLength = 20;
            this.TxtTelefono.Size = new System.Drawing.Size(260, 20);
            this.TxtTelefono.Name = "TxtTelefono";
            this.TxtTelefono.TabIndex = 5;
            this.TxtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtMovil
            // 
            this.LblTxtMovil.AutoSize = true;
            this.LblTxtMovil.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtMovil.Name = "LblTxtMovil";
            this.LblTxtMovil.Text = "Móvil:";
            // 
            // TxtMovil
            // 
            this.TxtMovil.MaxLength = 20;
            this.TxtMovil.Size = new System.Drawing.Size(260, 20);
            this.TxtMovil.Name = "TxtMovil";
            this.TxtMovil.TabIndex = 6;
            this.TxtMovil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtCorreo
            // 
            this.LblTxtCorreo.AutoSize = true;
            this.LblTxtCorreo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtCorreo.Name = "LblTxtCorreo";
            this.LblTxtCorreo.Text = "Correo electrónico:";
            // 
            // TxtCorreo
            // 
            this.TxtCorreo.MaxLength = 100;
            this.TxtCorreo.Size = new System.Drawing.Size(260, 20);
            this.TxtCorreo.Name = "TxtCorreo";
            this.TxtCorreo.TabIndex = 7;
            // 
            // GbxPersonales
            // 
            this.GbxPersonales.Controls.Add(this.TlpPersonales);
            this.GbxPersonales.AutoSize = true;
            this.GbxPersonales.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxPersonales.Name = "GbxPersonales";
            this.GbxPersonales.Text = "Datos personales";
            // 
            // TlpPersonales
            // 
            this.TlpPersonales.AutoSize = true;
            this.TlpPersonales.ColumnCount = 3;
            this.TlpPersonales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpPersonales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpPersonales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpPersonales.Controls.Add(this.LblDdlEstadoCivil, 0, 0);
            this.TlpPersonales.Controls.Add(this.DdlEstadoCivil, 1, 0);
            this.TlpPersonales.Controls.Add(this.LblDdlSexo, 0, 1);
            this.TlpPersonales.Controls.Add(this.DdlSexo, 1, 1);
            this.TlpPersonales.Controls.Add(this.LblDtpFechaNacimiento, 0, 2);
            this.TlpPersonales.Controls.Add(this.DtpFechaNacimiento, 1, 2);
            this.TlpPersonales.Controls.Add(this.LblTxtSeguro, 0, 3);
            this.TlpPersonales.Controls.Add(this.TxtSeguro, 1, 3);
            this.TlpPersonales.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpPersonales.Name = "TlpPersonales";
            this.TlpPersonales.RowCount = 4;
            // 
            // LblDdlEstadoCivil
            // 
            this.LblDdlEstadoCivil.AutoSize = true;
            this.LblDdlEstadoCivil.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlEstadoCivil.Name = "LblDdlEstadoCivil";
            this.LblDdlEstadoCivil.Text = "Estado civil:";
            // 
            // DdlEstadoCivil
            // 
            this.DdlEstadoCivil.Items.AddRange(new object[] {
            "Soltero(a)",
            "Casado(a)",
            "Divorciado(a)",
            "Viudo(a)",
            "Unión libre"});
            this.DdlEstadoCivil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlEstadoCivil.Size = new System.Drawing.Size(260, 21);
            this.DdlEstadoCivil.Name = "DdlEstadoCivil";
            this.DdlEstadoCivil.TabIndex = 0;
            // 
            // LblDdlSexo
            // 
            this.LblDdlSexo.AutoSize = true;
            this.LblDdlSexo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlSexo.Name = "LblDdlSexo";
            this.LblDdlSexo.Text = "Sexo:";
            // 
            // DdlSexo
            // 
            this.DdlSexo.Items.AddRange(new object[] {
            "Masculino",
            "Femenino"});
            this.DdlSexo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlSexo.Size = new System.Drawing.Size(260, 21);
            this.DdlSexo.Name = "DdlSexo";
            this.DdlSexo.TabIndex = 1;
            // 
            // LblDtpFechaNacimiento
            // 
            this.LblDtpFechaNacimiento.AutoSize = true;
            this.LblDtpFechaNacimiento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDtpFechaNacimiento.Name = "LblDtpFechaNacimiento";
            this.LblDtpFechaNacimiento.Text = "Fecha de nacimiento:";
            // 
            // DtpFechaNacimiento
            // 
            this.DtpFechaNacimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFechaNacimiento.Name = "DtpFechaNacimiento";
            this.DtpFechaNacimiento.TabIndex = 2;
            // 
            // LblTxtSeguro
            // 
            this.LblTxtSeguro.AutoSize = true;
            this.LblTxtSeguro.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtSeguro.Name = "LblTxtSeguro";
            this.LblTxtSeguro.Text = "Seguro social:";
            // 
            // TxtSeguro
            // 
            this.TxtSeguro.MaxLength = 20;
            this.TxtSeguro.Size = new System.Drawing.Size(260, 20);
            this.TxtSeguro.Name = "TxtSeguro";
            this.TxtSeguro.TabIndex = 3;
            // 
            // TabLaborales
            // 
            this.TabLaborales.Controls.Add(this.GbxComentarios);
            this.TabLaborales.Controls.Add(this.GbxSueldo);
            this.TabLaborales.Controls.Add(this.GbxPuesto);
            this.TabLaborales.AutoScroll = true;
            this.TabLaborales.Name = "TabLaborales";
            this.TabLaborales.Text = "Datos Laborales";
            this.TabLaborales.UseVisualStyleBackColor = true;
            // 
            // GbxPuesto
            // 
            this.GbxPuesto.Controls.Add(this.TlpPuesto);
            this.GbxPuesto.AutoSize = true;
            this.GbxPuesto.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxPuesto.Name = "GbxPuesto";
            this.GbxPuesto.Text = "Puesto";
            // 
            // TlpPuesto
            // 
            this.TlpPuesto.AutoSize = true;
            this.TlpPuesto.ColumnCount = 3;
            this.TlpPuesto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpPuesto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpPuesto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpPuesto.Controls.Add(this.LblTxtArea, 0, 0);
            this.TlpPuesto.Controls.Add(this.TxtArea, 1, 0);
            this.TlpPuesto.Controls.Add(this.LblTxtDepartamento, 0, 1);
            this.TlpPuesto.Controls.Add(this.TxtDepartamento, 1, 1);
            this.TlpPuesto.Controls.Add(this.LblTxtPuesto, 0, 2);
            this.TlpPuesto.Controls.Add(this.TxtPuesto, 1, 2);
            this.TlpPuesto.Controls.Add(this.LblDtpFechaIngreso, 0, 3);
            this.TlpPuesto.Controls.Add(this.DtpFechaIngreso, 1, 3);
            this.TlpPuesto.Controls.Add(this.LblTxtHorario, 0, 4);
            this.TlpPuesto.Controls.Add(this.TxtHorario, 1, 4);
            this.TlpPuesto.Controls.Add(this.LblTxtRetardosFalta, 0, 5);
            this.TlpPuesto.Controls.Add(this.TxtRetardosFalta, 1, 5);
            this.TlpPuesto.Controls.Add(this.LblCbxSalidasLaborales, 0, 6);
            this.TlpPuesto.Controls.Add(this.CbxSalidasLaborales, 1, 6);
            this.TlpPuesto.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpPuesto.Name = "TlpPuesto";
            this.TlpPuesto.RowCount = 7;
            // 
            // LblTxtArea
            // 
            this.LblTxtArea.AutoSize = true;
            this.LblTxtArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtArea.Name = "LblTxtArea";
            this.LblTxtArea.Text = "Área:";
            // 
            // TxtArea
            // 
            this.TxtArea.MaxLength = 100;
            this.TxtArea.Size = new System.Drawing.Size(260, 20);
            this.TxtArea.Name = "TxtArea";
            this.TxtArea.TabIndex = 0;
            // 
            // LblTxtDepartamento
            // 
            this.LblTxtDepartamento.AutoSize = true;
            this.LblTxtDepartamento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtDepartamento.Name = "LblTxtDepartamento";
            this.LblTxtDepartamento.Text = "Departamento:";
            // 
            // TxtDepartamento
            // 
            this.TxtDepartamento.MaxLength = 100;
            this.TxtDepartamento.Size = new System.Drawing.Size(260, 20);
            this.TxtDepartamento.Name = "TxtDepartamento";
            this.TxtDepartamento.TabIndex = 1;
            // 
            // LblTxtPuesto
            // 
            this.LblTxtPuesto.AutoSize = true;
            this.LblTxtPuesto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtPuesto.Name = "LblTxtPuesto";
            this.LblTxtPuesto.Text = "Puesto:";
            // 
            // TxtPuesto
            // 
            this.TxtPuesto.MaxLength = 100;
            this.TxtPuesto.Size = new System.Drawing.Size(260, 20);
            this.TxtPuesto.Name = "TxtPuesto";
            this.TxtPuesto.TabIndex = 2;
            // 
            // LblDtpFechaIngreso
            // 
            this.LblDtpFechaIngreso.AutoSize = true;
            this.LblDtpFechaIngreso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDtpFechaIngreso.Name = "LblDtpFechaIngreso";
            this.LblDtpFechaIngreso.Text = "Fecha de ingreso:";
            // 
            // DtpFechaIngreso
            // 
            this.DtpFechaIngreso.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFechaIngreso.Name = "DtpFechaIngreso";
            this.DtpFechaIngreso.TabIndex = 3;
            // 
            // LblTxtHorario
            // 
            this.LblTxtHorario.AutoSize = true;
            this.LblTxtHorario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtHorario.Name = "LblTxtHorario";
            this.LblTxtHorario.Text = "Horario (doble clic para elegir):";
            // 
            // TxtHorario
            // 
            this.TxtHorario.ReadOnly = true;
            this.TxtHorario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TxtHorario.Size = new System.Drawing.Size(260, 20);
            this.TxtHorario.Name = "TxtHorario";
            this.TxtHorario.TabIndex = 4;
            this.TxtHorario.DoubleClick += new System.EventHandler(this.TxtHorario_DoubleClick);
            // 
            // LblTxtRetardosFalta
            // 
            this.LblTxtRetardosFalta.AutoSize = true;
            this.LblTxtRetardosFalta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtRetardosFalta.Name = "LblTxtRetardosFalta";
            this.LblTxtRetardosFalta.Text = "Retardos para una falta:";
            // 
            // TxtRetardosFalta
            // 
            this.TxtRetardosFalta.MaxLength = 2;
            this.TxtRetardosFalta.Size = new System.Drawing.Size(260, 20);
            this.TxtRetardosFalta.Name = "TxtRetardosFalta";
            this.TxtRetardosFalta.TabIndex = 5;
            this.TxtRetardosFalta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblCbxSalidasLaborales
            // 
            this.LblCbxSalidasLaborales.AutoSize = true;
            this.LblCbxSalidasLaborales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxSalidasLaborales.Name = "LblCbxSalidasLaborales";
            this.LblCbxSalidasLaborales.Text = "Salidas laborales:";
            // 
            // CbxSalidasLaborales
            // 
            this.CbxSalidasLaborales.Name = "CbxSalidasLaborales";
            this.CbxSalidasLaborales.TabIndex = 6;
            // 
            // GbxSueldo
            // 
            this.GbxSueldo.Controls.Add(this.TlpSueldo);
            this.GbxSueldo.AutoSize = true;
            this.GbxSueldo.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxSueldo.Name = "GbxSueldo";
            this.GbxSueldo.Text = "Sueldo";
            // 
            // TlpSueldo
            // 
            this.TlpSueldo.AutoSize = true;
            this.TlpSueldo.ColumnCount = 3;
            this.TlpSueldo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpSueldo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpSueldo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpSueldo.Controls.Add(this.LblTxtSueldo, 0, 0);
            this.TlpSueldo.Controls.Add(this.TxtSueldo, 1, 0);
            this.TlpSueldo.Controls.Add(this.LblDdlPeriodoSueldo, 0, 1);
            this.TlpSueldo.Controls.Add(this.DdlPeriodoSueldo, 1, 1);
            this.TlpSueldo.Controls.Add(this.LblDdlFormaPago, 0, 2);
            this.TlpSueldo.Controls.Add(this.DdlFormaPago, 1, 2);
            this.TlpSueldo.Controls.Add(this.LblCbxTiempoExtra, 0, 3);
            this.TlpSueldo.Controls.Add(this.CbxTiempoExtra, 1, 3);
            this.TlpSueldo.Controls.Add(this.LblTxtPorcentajeSueldo, 0, 4);
            this.TlpSueldo.Controls.Add(this.TxtPorcentajeSueldo, 1, 4);
            this.TlpSueldo.Controls.Add(this.LblTxtLimiteHorasExtra, 0, 5);
            this.TlpSueldo.Controls.Add(this.TxtLimiteHorasExtra, 1, 5);
            this.TlpSueldo.Controls.Add(this.LblTxtConciderarTiempoExtra, 0, 6);
            this.TlpSueldo.Controls.Add(this.txtConciderarTiempoExtra, 1, 6);
            this.TlpSueldo.Controls.Add(this.LblCbxSinPermiso, 0, 7);
            this.TlpSueldo.Controls.Add(this.CbxSinPermiso, 1, 7);
            this.TlpSueldo.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpSueldo.Name = "TlpSueldo";
            this.TlpSueldo.RowCount = 8;
            // 
            // LblTxtSueldo
            // 
            this.LblTxtSueldo.AutoSize = true;
            this.LblTxtSueldo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtSueldo.Name = "LblTxtSueldo";
            this.LblTxtSueldo.Text = "Sueldo:";
            // 
            // TxtSueldo
            // 
            this.TxtSueldo.Tag = "0";
            this.TxtSueldo.Size = new System.Drawing.Size(260, 20);
            this.TxtSueldo.Name = "TxtSueldo";
            this.TxtSueldo.TabIndex = 0;
            this.TxtSueldo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSueldo_KeyPress);
            this.TxtSueldo.Enter += new System.EventHandler(this.TxtSueldo_Enter);
            this.TxtSueldo.Leave += new System.EventHandler(this.TxtSueldo_Leave);
            this.TxtSueldo.TextChanged += new System.EventHandler(this.TxtSueldo_TextChanged);
            // 
            // LblDdlPeriodoSueldo
            // 
            this.LblDdlPeriodoSueldo.AutoSize = true;
            this.LblDdlPeriodoSueldo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlPeriodoSueldo.Name = "LblDdlPeriodoSueldo";
            this.LblDdlPeriodoSueldo.Text = "Periodo:";
            // 
            // DdlPeriodoSueldo
            // 
            this.DdlPeriodoSueldo.Items.AddRange(new object[] {
            "Por hora",
            "Diario",
            "Semanal",
            "Catorcenal",
            "Quincenal",
            "Mensual"});
            this.DdlPeriodoSueldo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlPeriodoSueldo.Size = new System.Drawing.Size(260, 21);
            this.DdlPeriodoSueldo.Name = "DdlPeriodoSueldo";
            this.DdlPeriodoSueldo.TabIndex = 1;
            this.DdlPeriodoSueldo.SelectedIndexChanged += new System.EventHandler(this.DdlPeriodoSueldo_SelectedIndexChanged);
            // 
            // LblDdlFormaPago
            // 
            this.LblDdlFormaPago.AutoSize = true;
            this.LblDdlFormaPago.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlFormaPago.Name = "LblDdlFormaPago";
            this.LblDdlFormaPago.Text = "Forma de pago:";
            // 
            // DdlFormaPago
            // 
            this.DdlFormaPago.Items.AddRange(new object[] {
            "Efectivo",
            "Cheque",
            "Transferencia",
            "Depósito"});
            this.DdlFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlFormaPago.Size = new System.Drawing.Size(260, 21);
            this.DdlFormaPago.Name = "DdlFormaPago";
            this.DdlFormaPago.TabIndex = 2;
            // 
            // LblCbxTiempoExtra
            // 
            this.LblCbxTiempoExtra.AutoSize = true;
            this.LblCbxTiempoExtra.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxTiempoExtra.Name = "LblCbxTiempoExtra";
            this.LblCbxTiempoExtra.Text = "Pagar tiempo extra:";
            // 
            // CbxTiempoExtra
            // 
            this.CbxTiempoExtra.Name = "CbxTiempoExtra";
            this.CbxTiempoExtra.TabIndex = 3;
            // 
            // LblTxtPorcentajeSueldo
            // 
            this.LblTxtPorcentajeSueldo.AutoSize = true;
            this.LblTxtPorcentajeSueldo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtPorcentajeSueldo.Name = "LblTxtPorcentajeSueldo";
            this.LblTxtPorcentajeSueldo.Text = "Porcentaje del tiempo extra:";
            // 
            // TxtPorcentajeSueldo
            // 
            this.TxtPorcentajeSueldo.MaxLength = 3;
            this.TxtPorcentajeSueldo.Size = new System.Drawing.Size(260, 20);
            this.TxtPorcentajeSueldo.Name = "TxtPorcentajeSueldo";
            this.TxtPorcentajeSueldo.TabIndex = 4;
            this.TxtPorcentajeSueldo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPorcentajeSueldo_KeyPress);
            // 
            // LblTxtLimiteHorasExtra
            // 
            this.LblTxtLimiteHorasExtra.AutoSize = true;
            this.LblTxtLimiteHorasExtra.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtLimiteHorasExtra.Name = "LblTxtLimiteHorasExtra";
            this.LblTxtLimiteHorasExtra.Text = "Límite de horas extra:";
            // 
            // TxtLimiteHorasExtra
            // 
            this.TxtLimiteHorasExtra.MaxLength = 4;
            this.TxtLimiteHorasExtra.Size = new System.Drawing.Size(260, 20);
            this.TxtLimiteHorasExtra.Name = "TxtLimiteHorasExtra";
            this.TxtLimiteHorasExtra.TabIndex = 5;
            this.TxtLimiteHorasExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtConciderarTiempoExtra
            // 
            this.LblTxtConciderarTiempoExtra.AutoSize = true;
            this.LblTxtConciderarTiempoExtra.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtConciderarTiempoExtra.Name = "LblTxtConciderarTiempoExtra";
            this.LblTxtConciderarTiempoExtra.Text = "Minutos para contar tiempo extra:";
            // 
            // txtConciderarTiempoExtra
            // 
            this.txtConciderarTiempoExtra.MaxLength = 4;
            this.txtConciderarTiempoExtra.Size = new System.Drawing.Size(260, 20);
            this.txtConciderarTiempoExtra.Name = "txtConciderarTiempoExtra";
            this.txtConciderarTiempoExtra.TabIndex = 6;
            this.txtConciderarTiempoExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblCbxSinPermiso
            // 
            this.LblCbxSinPermiso.AutoSize = true;
            this.LblCbxSinPermiso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxSinPermiso.Name = "LblCbxSinPermiso";
            this.LblCbxSinPermiso.Text = "Tiempo extra sin permiso:";
            // 
            // CbxSinPermiso
            // 
            this.CbxSinPermiso.Name = "CbxSinPermiso";
            this.CbxSinPermiso.TabIndex = 7;
            // 
            // GbxComentarios
            // 
            this.GbxComentarios.Controls.Add(this.TlpComentarios);
            this.GbxComentarios.AutoSize = true;
            this.GbxComentarios.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxComentarios.Name = "GbxComentarios";
            this.GbxComentarios.Text = "Comentarios";
            // 
            // TlpComentarios
            // 
            this.TlpComentarios.AutoSize = true;
            this.TlpComentarios.ColumnCount = 3;
            this.TlpComentarios.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpComentarios.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpComentarios.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpComentarios.Controls.Add(this.TxtComentarios, 0, 0);
            this.TlpComentarios.SetColumnSpan(this.TxtComentarios, 3);
            this.TlpComentarios.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpComentarios.Name = "TlpComentarios";
            this.TlpComentarios.RowCount = 1;
            // 
            // TxtComentarios
            // 
            this.TxtComentarios.Multiline = true;
            this.TxtComentarios.Size = new System.Drawing.Size(400, 60);
            this.TxtComentarios.MaxLength = 500;
            this.TxtComentarios.Name = "TxtComentarios";
            this.TxtComentarios.TabIndex = 0;
            // 
            // TabVacaciones
            // 
            this.TabVacaciones.Controls.Add(this.GbxBonos);
            this.TabVacaciones.Controls.Add(this.GbxVacaciones);
            this.TabVacaciones.AutoScroll = true;
            this.TabVacaciones.Name = "TabVacaciones";
            this.TabVacaciones.Text = "Vacaciones y Bonos";
            this.TabVacaciones.UseVisualStyleBackColor = true;
            // 
            // GbxVacaciones
            // 
            this.GbxVacaciones.Controls.Add(this.TlpVacaciones);
            this.GbxVacaciones.AutoSize = true;
            this.GbxVacaciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxVacaciones.Name = "GbxVacaciones";
            this.GbxVacaciones.Text = "Vacaciones";
            // 
            // TlpVacaciones
            // 
            this.TlpVacaciones.AutoSize = true;
            this.TlpVacaciones.ColumnCount = 3;
            this.TlpVacaciones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpVacaciones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpVacaciones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones1, 0, 0);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones1, 1, 0);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones2, 0, 1);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones2, 1, 1);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones3, 0, 2);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones3, 1, 2);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones4, 0, 3);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones4, 1, 3);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones5, 0, 4);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones5, 1, 4);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones6, 0, 5);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones6, 1, 5);
            this.TlpVacaciones.Controls.Add(this.LblTxtVacaciones7, 0, 6);
            this.TlpVacaciones.Controls.Add(this.TxtVacaciones7, 1, 6);
            this.TlpVacaciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpVacaciones.Name = "TlpVacaciones";
            this.TlpVacaciones.RowCount = 7;
            // 
            // LblTxtVacaciones1
            // 
            this.LblTxtVacaciones1.AutoSize = true;
            this.LblTxtVacaciones1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones1.Name = "LblTxtVacaciones1";
            this.LblTxtVacaciones1.Text = "Días de vacaciones al inicio:";
            // 
            // TxtVacaciones1
            // 
            this.TxtVacaciones1.MaxLength = 3;
            this.TxtVacaciones1.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones1.Name = "TxtVacaciones1";
            this.TxtVacaciones1.TabIndex = 0;
            this.TxtVacaciones1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones2
            // 
            this.LblTxtVacaciones2.AutoSize = true;
            this.LblTxtVacaciones2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones2.Name = "LblTxtVacaciones2";
            this.LblTxtVacaciones2.Text = "Años para el inicio:";
            // 
            // TxtVacaciones2
            // 
            this.TxtVacaciones2.MaxLength = 3;
            this.TxtVacaciones2.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones2.Name = "TxtVacaciones2";
            this.TxtVacaciones2.TabIndex = 1;
            this.TxtVacaciones2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones3
            // 
            this.LblTxtVacaciones3.AutoSize = true;
            this.LblTxtVacaciones3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones3.Name = "LblTxtVacaciones3";
            this.LblTxtVacaciones3.Text = "Días del primer incremento:";
            // 
            // TxtVacaciones3
            // 
            this.TxtVacaciones3.MaxLength = 3;
            this.TxtVacaciones3.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones3.Name = "TxtVacaciones3";
            this.TxtVacaciones3.TabIndex = 2;
            this.TxtVacaciones3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones4
            // 
            this.LblTxtVacaciones4.AutoSize = true;
            this.LblTxtVacaciones4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones4.Name = "LblTxtVacaciones4";
            this.LblTxtVacaciones4.Text = "Aplicar el primer incremento cada (años):";
            // 
            // TxtVacaciones4
            // 
            this.TxtVacaciones4.MaxLength = 3;
            this.TxtVacaciones4.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones4.Name = "TxtVacaciones4";
            this.TxtVacaciones4.TabIndex = 3;
            this.TxtVacaciones4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones5
            // 
            this.LblTxtVacaciones5.AutoSize = true;
            this.LblTxtVacaciones5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones5.Name = "LblTxtVacaciones5";
            this.LblTxtVacaciones5.Text = "Año del segundo incremento:";
            // 
            // TxtVacaciones5
            // 
            this.TxtVacaciones5.MaxLength = 3;
            this.TxtVacaciones5.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones5.Name = "TxtVacaciones5";
            this.TxtVacaciones5.TabIndex = 4;
            this.TxtVacaciones5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones6
            // 
            this.LblTxtVacaciones6.AutoSize = true;
            this.LblTxtVacaciones6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones6.Name = "LblTxtVacaciones6";
            this.LblTxtVacaciones6.Text = "Días del segundo incremento:";
            // 
            // TxtVacaciones6
            // 
            this.TxtVacaciones6.MaxLength = 3;
            this.TxtVacaciones6.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones6.Name = "TxtVacaciones6";
            this.TxtVacaciones6.TabIndex = 5;
            this.TxtVacaciones6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblTxtVacaciones7
            // 
            this.LblTxtVacaciones7.AutoSize = true;
            this.LblTxtVacaciones7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtVacaciones7.Name = "LblTxtVacaciones7";
            this.LblTxtVacaciones7.Text = "Aplicar el segundo incremento cada (años):";
            // 
            // TxtVacaciones7
            // 
            this.TxtVacaciones7.MaxLength = 3;
            this.TxtVacaciones7.Size = new System.Drawing.Size(260, 20);
            this.TxtVacaciones7.Name = "TxtVacaciones7";
            this.TxtVacaciones7.TabIndex = 6;
            this.TxtVacaciones7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // GbxBonos
            // 
            this.GbxBonos.Controls.Add(this.TlpBonos);
            this.GbxBonos.AutoSize = true;
            this.GbxBonos.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxBonos.Name = "GbxBonos";
            this.GbxBonos.Text = "Bonificaciones";
            // 
            // TlpBonos
            // 
            this.TlpBonos.AutoSize = true;
            this.TlpBonos.ColumnCount = 3;
            this.TlpBonos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpBonos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpBonos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpBonos.Controls.Add(this.LblCbxBonoTemprano, 0, 0);
            this.TlpBonos.Controls.Add(this.CbxBonoTemprano, 1, 0);
            this.TlpBonos.Controls.Add(this.LblDdlBonificacionTemprano, 0, 1);
            this.TlpBonos.Controls.Add(this.DdlBonificacionTemprano, 1, 1);
            this.TlpBonos.Controls.Add(this.LblDtpMinutosBono, 0, 2);
            this.TlpBonos.Controls.Add(this.DtpMinutosBono, 1, 2);
            this.TlpBonos.Controls.Add(this.LblTxtMontoTemprano, 0, 3);
            this.TlpBonos.Controls.Add(this.TxtMontoTemprano, 1, 3);
            this.TlpBonos.Controls.Add(this.LblCbxBonoAsistencia, 0, 4);
            this.TlpBonos.Controls.Add(this.CbxBonoAsistencia, 1, 4);
            this.TlpBonos.Controls.Add(this.LblDdlBonificacionAsistencia, 0, 5);
            this.TlpBonos.Controls.Add(this.DdlBonificacionAsistencia, 1, 5);
            this.TlpBonos.Controls.Add(this.LblTxtMontoAsistencia, 0, 6);
            this.TlpBonos.Controls.Add(this.TxtMontoAsistencia, 1, 6);
            this.TlpBonos.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpBonos.Name = "TlpBonos";
            this.TlpBonos.RowCount = 7;
            // 
            // LblCbxBonoTemprano
            // 
            this.LblCbxBonoTemprano.AutoSize = true;
            this.LblCbxBonoTemprano.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxBonoTemprano.Name = "LblCbxBonoTemprano";
            this.LblCbxBonoTemprano.Text = "Bono por llegar temprano:";
            // 
            // CbxBonoTemprano
            // 
            this.CbxBonoTemprano.Name = "CbxBonoTemprano";
            this.CbxBonoTemprano.TabIndex = 0;
            // 
            // LblDdlBonificacionTemprano
            // 
            this.LblDdlBonificacionTemprano.AutoSize = true;
            this.LblDdlBonificacionTemprano.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlBonificacionTemprano.Name = "LblDdlBonificacionTemprano";
            this.LblDdlBonificacionTemprano.Text = "Bonificación:";
            // 
            // DdlBonificacionTemprano
            // 
            this.DdlBonificacionTemprano.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlBonificacionTemprano.Size = new System.Drawing.Size(260, 21);
            this.DdlBonificacionTemprano.Name = "DdlBonificacionTemprano";
            this.DdlBonificacionTemprano.TabIndex = 1;
            // 
            // LblDtpMinutosBono
            // 
            this.LblDtpMinutosBono.AutoSize = true;
            this.LblDtpMinutosBono.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDtpMinutosBono.Name = "LblDtpMinutosBono";
            this.LblDtpMinutosBono.Text = "Minutos de holgura:";
            // 
            // DtpMinutosBono
            // 
            this.DtpMinutosBono.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpMinutosBono.CustomFormat = "HH:mm";
            this.DtpMinutosBono.ShowUpDown = true;
            this.DtpMinutosBono.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpMinutosBono.Name = "DtpMinutosBono";
            this.DtpMinutosBono.TabIndex = 2;
            // 
            // LblTxtMontoTemprano
            // 
            this.LblTxtMontoTemprano.AutoSize = true;
            this.LblTxtMontoTemprano.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtMontoTemprano.Name = "LblTxtMontoTemprano";
            this.LblTxtMontoTemprano.Text = "Monto:";
            // 
            // TxtMontoTemprano
            // 
            this.TxtMontoTemprano.Size = new System.Drawing.Size(260, 20);
            this.TxtMontoTemprano.Name = "TxtMontoTemprano";
            this.TxtMontoTemprano.TabIndex = 3;
            this.TxtMontoTemprano.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMontoTemprano_KeyPress);
            this.TxtMontoTemprano.TextChanged += new System.EventHandler(this.TxtMontoTemprano_TextChanged);
            // 
            // LblCbxBonoAsistencia
            // 
            this.LblCbxBonoAsistencia.AutoSize = true;
            this.LblCbxBonoAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCbxBonoAsistencia.Name = "LblCbxBonoAsistencia";
            this.LblCbxBonoAsistencia.Text = "Bono por asistencia:";
            // 
            // CbxBonoAsistencia
            // 
            this.CbxBonoAsistencia.Name = "CbxBonoAsistencia";
            this.CbxBonoAsistencia.TabIndex = 4;
            // 
            // LblDdlBonificacionAsistencia
            // 
            this.LblDdlBonificacionAsistencia.AutoSize = true;
            this.LblDdlBonificacionAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDdlBonificacionAsistencia.Name = "LblDdlBonificacionAsistencia";
            this.LblDdlBonificacionAsistencia.Text = "Bonificación:";
            // 
            // DdlBonificacionAsistencia
            // 
            this.DdlBonificacionAsistencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlBonificacionAsistencia.Size = new System.Drawing.Size(260, 21);
            this.DdlBonificacionAsistencia.Name = "DdlBonificacionAsistencia";
            this.DdlBonificacionAsistencia.TabIndex = 5;
            // 
            // LblTxtMontoAsistencia
            // 
            this.LblTxtMontoAsistencia.AutoSize = true;
            this.LblTxtMontoAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtMontoAsistencia.Name = "LblTxtMontoAsistencia";
            this.LblTxtMontoAsistencia.Text = "Monto:";
            // 
            // TxtMontoAsistencia
            // 
            this.TxtMontoAsistencia.Size = new System.Drawing.Size(260, 20);
            this.TxtMontoAsistencia.Name = "TxtMontoAsistencia";
            this.TxtMontoAsistencia.TabIndex = 6;
            this.TxtMontoAsistencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMontoAsistencia_KeyPress);
            this.TxtMontoAsistencia.TextChanged += new System.EventHandler(this.TxtMontoAsistencia_TextChanged);
            // 
            // TabFiscales
            // 
            this.TabFiscales.Controls.Add(this.GbxNomipaq);
            this.TabFiscales.Controls.Add(this.GbxNomina);
            this.TabFiscales.Controls.Add(this.GbxFiscales);
            this.TabFiscales.AutoScroll = true;
            this.TabFiscales.Name = "TabFiscales";
            this.TabFiscales.Text = "Datos Fiscales";
            this.TabFiscales.UseVisualStyleBackColor = true;
            // 
            // GbxFiscales
            // 
            this.GbxFiscales.Controls.Add(this.TlpFiscales);
            this.GbxFiscales.AutoSize = true;
            this.GbxFiscales.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxFiscales.Name = "GbxFiscales";
            this.GbxFiscales.Text = "Datos fiscales";
            // 
            // TlpFiscales
            // 
            this.TlpFiscales.AutoSize = true;
            this.TlpFiscales.ColumnCount = 3;
            this.TlpFiscales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpFiscales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpFiscales.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpFiscales.Controls.Add(this.LblTxtRFC, 0, 0);
            this.TlpFiscales.Controls.Add(this.txtRFC, 1, 0);
            this.TlpFiscales.Controls.Add(this.PbxRequeridoRFC, 2, 0);
            this.TlpFiscales.Controls.Add(this.LblTxtCurp, 0, 1);
            this.TlpFiscales.Controls.Add(this.txtCurp, 1, 1);
            this.TlpFiscales.Controls.Add(this.PbxRequeridoCURP, 2, 1);
            this.TlpFiscales.Controls.Add(this.LblCmbRegimenFiscal, 0, 2);
            this.TlpFiscales.Controls.Add(this.cmbRegimenFiscal, 1, 2);
            this.TlpFiscales.Controls.Add(this.LblTxtClabe, 0, 3);
            this.TlpFiscales.Controls.Add(this.txtClabe, 1, 3);
            this.TlpFiscales.Controls.Add(this.LblCmbBanco, 0, 4);
            this.TlpFiscales.Controls.Add(this.cmbBanco, 1, 4);
            this.TlpFiscales.Controls.Add(this.LblChkPagarPrima, 0, 5);
            this.TlpFiscales.Controls.Add(this.chkPagarPrima, 1, 5);
            this.TlpFiscales.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpFiscales.Name = "TlpFiscales";
            this.TlpFiscales.RowCount = 6;
            // 
            // LblTxtRFC
            // 
            this.LblTxtRFC.AutoSize = true;
            this.LblTxtRFC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtRFC.Name = "LblTxtRFC";
            this.LblTxtRFC.Text = "R.F.C.:";
            // 
            // txtRFC
            // 
            this.txtRFC.MaxLength = 13;
            this.txtRFC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRFC.Size = new System.Drawing.Size(260, 20);
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.TabIndex = 0;
            this.txtRFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRFC_KeyPress);
            // 
            // PbxRequeridoRFC
            // 
            this.PbxRequeridoRFC.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoRFC.Size = new System.Drawing.Size(16, 16);
            this.PbxRequeridoRFC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbxRequeridoRFC.Name = "PbxRequeridoRFC";
            // 
            // LblTxtCurp
            // 
            this.LblTxtCurp.AutoSize = true;
            this.LblTxtCurp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtCurp.Name = "LblTxtCurp";
            this.LblTxtCurp.Text = "C.U.R.P.:";
            // 
            // txtCurp
            // 
            this.txtCurp.MaxLength = 18;
            this.txtCurp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurp.Size = new System.Drawing.Size(260, 20);
            this.txtCurp.Name = "txtCurp";
            this.txtCurp.TabIndex = 1;
            // 
            // PbxRequeridoCURP
            // 
            this.PbxRequeridoCURP.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoCURP.Size = new System.Drawing.Size(16, 16);
            this.PbxRequeridoCURP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbxRequeridoCURP.Name = "PbxRequeridoCURP";
            // 
            // LblCmbRegimenFiscal
            // 
            this.LblCmbRegimenFiscal.AutoSize = true;
            this.LblCmbRegimenFiscal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbRegimenFiscal.Name = "LblCmbRegimenFiscal";
            this.LblCmbRegimenFiscal.Text = "Régimen fiscal:";
            // 
            // cmbRegimenFiscal
            // 
            this.cmbRegimenFiscal.Items.AddRange(new object[] {
            "Sueldos y Salarios",
            "Jubilados",
            "Pensionados",
            "Asimilados a Salarios, Miembros de las Sociedades Cooperativas de Producción",
            "Asimilados a Salarios, Integrantes de Sociedades y Asociaciones Civiles",
            "Asimilados a Salarios, Miembros de Consejos Directivos, Vigilancia, Consultivos, Honorarios a Administradores, Comisarios y Gerentes Generales",
            "Asimilados a Salarios, Actividad Empresarial (Comisionistas)",
            "Asimilados a Salarios, Honorarios Asimilados a Salarios",
            "Asimilados a Salarios, Ingresos Acciones o Títulos Valor"});
            this.cmbRegimenFiscal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegimenFiscal.Size = new System.Drawing.Size(400, 21);
            this.cmbRegimenFiscal.Name = "cmbRegimenFiscal";
            this.cmbRegimenFiscal.TabIndex = 2;
            // 
            // LblTxtClabe
            // 
            this.LblTxtClabe.AutoSize = true;
            this.LblTxtClabe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtClabe.Name = "LblTxtClabe";
            this.LblTxtClabe.Text = "Clabe:";
            // 
            // txtClabe
            // 
            this.txtClabe.MaxLength = 18;
            this.txtClabe.Size = new System.Drawing.Size(260, 20);
            this.txtClabe.Name = "txtClabe";
            this.txtClabe.TabIndex = 3;
            this.txtClabe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblCmbBanco
            // 
            this.LblCmbBanco.AutoSize = true;
            this.LblCmbBanco.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbBanco.Name = "LblCmbBanco";
            this.LblCmbBanco.Text = "Banco:";
            // 
            // cmbBanco
            // 
            this.cmbBanco.Items.AddRange(new object[] {
            "002-BANAMEX",
            "006-BANCOMEXT",
            "009-BANOBRAS",
            "012-BBVA BANCOMER",
            "014-SANTANDER",
            "019-BANJERCITO",
            "021-HSBC",
            "030-BAJIO",
            "032-IXE",
            "036-INBURSA",
            "037-INTERACCIONES",
            "042-MIFEL",
            "044-SCOTIABANK",
            "058-BANREGIO",
            "059-INVEX",
            "060-BANSI",
            "062-AFIRME",
            "072-BANORTE",
            "102-THE ROYAL BANK",
            "103-AMERICAN EXPRESS",
            "106-BAMSA",
            "108-TOKYO",
            "110-JP MORGAN",
            "112-BMONEX",
            "113-VE POR MAS",
            "116-ING",
            "124-DEUTSCHE",
            "126-CREDIT SUISSE",
            "127-AZTECA",
            "128-AUTOFIN",
            "129-BARCLAYS",
            "130-COMPARTAMOS",
            "131-BANCO FAMSA",
            "132-BMULTIVA",
            "133-ACTINVER",
            "134-WAL-MART",
            "135-NAFIN",
            "136-INTERBANCO",
            "137-BANCOPPEL",
            "138-ABC CAPITAL",
            "139-UBS BANK",
            "140-CONSUBANCO",
            "141-VOLKSWAGEN",
            "143-CIBANCO",
            "145-BBASE",
            "166-BANSEFI",
            "168-HIPOTECARIA FEDERAL",
            "600-MONEXCB",
            "601-GBM",
            "602-MASARI",
            "605-VALUE",
            "606-ESTRUCTURADORES",
            "607-TIBER",
            "608-VECTOR",
            "610-B&B",
            "614-ACCIVAL",
            "615-MERRILL LYNCH",
            "616-FINAMEX",
            "617-VALMEX",
            "618-UNICA",
            "619-MAPFRE",
            "620-PROFUTURO",
            "621-CB ACTINVER",
            "622-OACTIN",
            "623-SKANDIA",
            "626-CBDEUTSCHE",
            "627-ZURICH",
            "628-ZURICHVI",
            "629-SU CASITA",
            "630-CB INTERCAM",
            "631-CI BOLSA",
            "632-BULLTICK CB",
            "633-STERLING",
            "634-FINCOMUN",
            "636-HDI SEGUROS",
            "637-ORDER",
            "638-AKALA",
            "640-CB JPMORGAN",
            "642-REFORMA",
            "646-STP",
            "647-TELECOMM",
            "648-EVERCORE",
            "649-SKANDIA",
            "651-SEGMTY",
            "652-ASEA",
            "653-KUSPIT",
            "655-SOFIEXPRESS",
            "656-UNAGRA",
            "659-OPCIONES EMPRESARIALES DEL NOROESTE",
            "901-CLS",
            "902-INDEVAL",
            "670-LIBERTAD"});
            this.cmbBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanco.Size = new System.Drawing.Size(400, 21);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.TabIndex = 4;
            // 
            // LblChkPagarPrima
            // 
            this.LblChkPagarPrima.AutoSize = true;
            this.LblChkPagarPrima.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblChkPagarPrima.Name = "LblChkPagarPrima";
            this.LblChkPagarPrima.Text = "Pagar prima:";
            // 
            // chkPagarPrima
            // 
            this.chkPagarPrima.Name = "chkPagarPrima";
            this.chkPagarPrima.TabIndex = 5;
            // 
            // GbxNomina
            // 
            this.GbxNomina.Controls.Add(this.TlpNomina);
            this.GbxNomina.AutoSize = true;
            this.GbxNomina.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxNomina.Name = "GbxNomina";
            this.GbxNomina.Text = "Nómina electrónica";
            // 
            // TlpNomina
            // 
            this.TlpNomina.AutoSize = true;
            this.TlpNomina.ColumnCount = 3;
            this.TlpNomina.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpNomina.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpNomina.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpNomina.Controls.Add(this.LblCmbTipoContrato, 0, 0);
            this.TlpNomina.Controls.Add(this.cmbTipoContrato, 1, 0);
            this.TlpNomina.Controls.Add(this.LblCmbTipoJornada, 0, 1);
            this.TlpNomina.Controls.Add(this.cmbTipoJornada, 1, 1);
            this.TlpNomina.Controls.Add(this.LblCmbRiesgoPuesto, 0, 2);
            this.TlpNomina.Controls.Add(this.cmbRiesgoPuesto, 1, 2);
            this.TlpNomina.Controls.Add(this.LblTxtSueldoBase, 0, 3);
            this.TlpNomina.Controls.Add(this.txtSueldoBase, 1, 3);
            this.TlpNomina.Controls.Add(this.LblTxtSueldoDiario, 0, 4);
            this.TlpNomina.Controls.Add(this.txtSueldoDiario, 1, 4);
            this.TlpNomina.Controls.Add(this.LblCmbPercepcion, 0, 5);
            this.TlpNomina.Controls.Add(this.cmbPercepcion, 1, 5);
            this.TlpNomina.Controls.Add(this.PbxRequeridoPercepcion, 2, 5);
            this.TlpNomina.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpNomina.Name = "TlpNomina";
            this.TlpNomina.RowCount = 6;
            // 
            // LblCmbTipoContrato
            // 
            this.LblCmbTipoContrato.AutoSize = true;
            this.LblCmbTipoContrato.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbTipoContrato.Name = "LblCmbTipoContrato";
            this.LblCmbTipoContrato.Text = "Tipo de contrato:";
            // 
            // cmbTipoContrato
            // 
            this.cmbTipoContrato.Items.AddRange(new object[] {
            "Base",
            "Eventual",
            "Confianza",
            "Sindicalizado",
            "A prueba"});
            this.cmbTipoContrato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoContrato.Size = new System.Drawing.Size(260, 21);
            this.cmbTipoContrato.Name = "cmbTipoContrato";
            this.cmbTipoContrato.TabIndex = 0;
            // 
            // LblCmbTipoJornada
            // 
            this.LblCmbTipoJornada.AutoSize = true;
            this.LblCmbTipoJornada.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbTipoJornada.Name = "LblCmbTipoJornada";
            this.LblCmbTipoJornada.Text = "Tipo de jornada:";
            // 
            // cmbTipoJornada
            // 
            this.cmbTipoJornada.Items.AddRange(new object[] {
            "Diurna",
            "Nocturna",
            "Mixta",
            "Por hora",
            "Reducida",
            "Continuada",
            "Partida",
            "Por turnos"});
            this.cmbTipoJornada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoJornada.Size = new System.Drawing.Size(260, 21);
            this.cmbTipoJornada.Name = "cmbTipoJornada";
            this.cmbTipoJornada.TabIndex = 1;
            // 
            // LblCmbRiesgoPuesto
            // 
            this.LblCmbRiesgoPuesto.AutoSize = true;
            this.LblCmbRiesgoPuesto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbRiesgoPuesto.Name = "LblCmbRiesgoPuesto";
            this.LblCmbRiesgoPuesto.Text = "Riesgo de puesto:";
            // 
            // cmbRiesgoPuesto
            // 
            this.cmbRiesgoPuesto.Items.AddRange(new object[] {
            "Clase I",
            "Clase II",
            "Clase III",
            "Clase IV",
            "Clase V"});
            this.cmbRiesgoPuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRiesgoPuesto.Size = new System.Drawing.Size(260, 21);
            this.cmbRiesgoPuesto.Name = "cmbRiesgoPuesto";
            this.cmbRiesgoPuesto.TabIndex = 2;
            // 
            // LblTxtSueldoBase
            // 
            this.LblTxtSueldoBase.AutoSize = true;
            this.LblTxtSueldoBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtSueldoBase.Name = "LblTxtSueldoBase";
            this.LblTxtSueldoBase.Text = "Sueldo base:";
            // 
            // txtSueldoBase
            // 
            this.txtSueldoBase.Size = new System.Drawing.Size(260, 20);
            this.txtSueldoBase.Name = "txtSueldoBase";
            this.txtSueldoBase.TabIndex = 3;
            this.txtSueldoBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSueldoBase_KeyPress);
            this.txtSueldoBase.Enter += new System.EventHandler(this.txtSueldoBase_Enter);
            this.txtSueldoBase.Leave += new System.EventHandler(this.txtSueldoBase_Leave);
            this.txtSueldoBase.TextChanged += new System.EventHandler(this.txtSueldoBase_TextChanged);
            // 
            // LblTxtSueldoDiario
            // 
            this.LblTxtSueldoDiario.AutoSize = true;
            this.LblTxtSueldoDiario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtSueldoDiario.Name = "LblTxtSueldoDiario";
            this.LblTxtSueldoDiario.Text = "Sueldo diario:";
            // 
            // txtSueldoDiario
            // 
            this.txtSueldoDiario.Size = new System.Drawing.Size(260, 20);
            this.txtSueldoDiario.Name = "txtSueldoDiario";
            this.txtSueldoDiario.TabIndex = 4;
            this.txtSueldoDiario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSueldoDiario_KeyPress);
            this.txtSueldoDiario.Enter += new System.EventHandler(this.txtSueldoDiario_Enter);
            this.txtSueldoDiario.Leave += new System.EventHandler(this.txtSueldoDiario_Leave);
            this.txtSueldoDiario.TextChanged += new System.EventHandler(this.txtSueldoDiario_TextChanged);
            // 
            // LblCmbPercepcion
            // 
            this.LblCmbPercepcion.AutoSize = true;
            this.LblCmbPercepcion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblCmbPercepcion.Name = "LblCmbPercepcion";
            this.LblCmbPercepcion.Text = "Percepción:";
            // 
            // cmbPercepcion
            // 
            this.cmbPercepcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPercepcion.Size = new System.Drawing.Size(260, 21);
            this.cmbPercepcion.Name = "cmbPercepcion";
            this.cmbPercepcion.TabIndex = 5;
            // 
            // PbxRequeridoPercepcion
            // 
            this.PbxRequeridoPercepcion.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoPercepcion.Size = new System.Drawing.Size(16, 16);
            this.PbxRequeridoPercepcion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbxRequeridoPercepcion.Name = "PbxRequeridoPercepcion";
            // 
            // GbxNomipaq
            // 
            this.GbxNomipaq.Controls.Add(this.TlpNomipaq);
            this.GbxNomipaq.AutoSize = true;
            this.GbxNomipaq.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbxNomipaq.Name = "GbxNomipaq";
            this.GbxNomipaq.Text = "Nomipaq";
            // 
            // TlpNomipaq
            // 
            this.TlpNomipaq.AutoSize = true;
            this.TlpNomipaq.ColumnCount = 3;
            this.TlpNomipaq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpNomipaq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpNomipaq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TlpNomipaq.Controls.Add(this.LblTxtNumeroNomipaq, 0, 0);
            this.TlpNomipaq.Controls.Add(this.txtNumeroNomipaq, 1, 0);
            this.TlpNomipaq.Controls.Add(this.LblTxtTipoPeriodoNomipaq, 0, 1);
            this.TlpNomipaq.Controls.Add(this.txtTipoPeriodoNomipaq, 1, 1);
            this.TlpNomipaq.Controls.Add(this.LblTxtDiasPeriodoNomipaq, 0, 2);
            this.TlpNomipaq.Controls.Add(this.txtDiasPeriodoNomipaq, 1, 2);
            this.TlpNomipaq.Controls.Add(this.LblDtpInicioPeriodoNomipaq, 0, 3);
            this.TlpNomipaq.Controls.Add(this.dtpInicioPeriodoNomipaq, 1, 3);
            this.TlpNomipaq.Dock = System.Windows.Forms.DockStyle.Top;
            this.TlpNomipaq.Name = "TlpNomipaq";
            this.TlpNomipaq.RowCount = 4;
            // 
            // LblTxtNumeroNomipaq
            // 
            this.LblTxtNumeroNomipaq.AutoSize = true;
            this.LblTxtNumeroNomipaq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtNumeroNomipaq.Name = "LblTxtNumeroNomipaq";
            this.LblTxtNumeroNomipaq.Text = "Número en Nomipaq:";
            // 
            // txtNumeroNomipaq
            // 
            this.txtNumeroNomipaq.MaxLength = 20;
            this.txtNumeroNomipaq.Size = new System.Drawing.Size(260, 20);
            this.txtNumeroNomipaq.Name = "txtNumeroNomipaq";
            this.txtNumeroNomipaq.TabIndex = 0;
            // 
            // LblTxtTipoPeriodoNomipaq
            // 
            this.LblTxtTipoPeriodoNomipaq.AutoSize = true;
            this.LblTxtTipoPeriodoNomipaq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtTipoPeriodoNomipaq.Name = "LblTxtTipoPeriodoNomipaq";
            this.LblTxtTipoPeriodoNomipaq.Text = "Tipo de periodo:";
            // 
            // txtTipoPeriodoNomipaq
            // 
            this.txtTipoPeriodoNomipaq.MaxLength = 20;
            this.txtTipoPeriodoNomipaq.Size = new System.Drawing.Size(260, 20);
            this.txtTipoPeriodoNomipaq.Name = "txtTipoPeriodoNomipaq";
            this.txtTipoPeriodoNomipaq.TabIndex = 1;
            // 
            // LblTxtDiasPeriodoNomipaq
            // 
            this.LblTxtDiasPeriodoNomipaq.AutoSize = true;
            this.LblTxtDiasPeriodoNomipaq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblTxtDiasPeriodoNomipaq.Name = "LblTxtDiasPeriodoNomipaq";
            this.LblTxtDiasPeriodoNomipaq.Text = "Días del periodo:";
            // 
            // txtDiasPeriodoNomipaq
            // 
            this.txtDiasPeriodoNomipaq.MaxLength = 3;
            this.txtDiasPeriodoNomipaq.Size = new System.Drawing.Size(260, 20);
            this.txtDiasPeriodoNomipaq.Name = "txtDiasPeriodoNomipaq";
            this.txtDiasPeriodoNomipaq.TabIndex = 2;
            this.txtDiasPeriodoNomipaq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // LblDtpInicioPeriodoNomipaq
            // 
            this.LblDtpInicioPeriodoNomipaq.AutoSize = true;
            this.LblDtpInicioPeriodoNomipaq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDtpInicioPeriodoNomipaq.Name = "LblDtpInicioPeriodoNomipaq";
            this.LblDtpInicioPeriodoNomipaq.Text = "Inicio del periodo:";
            // 
            // dtpInicioPeriodoNomipaq
            // 
            this.dtpInicioPeriodoNomipaq.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicioPeriodoNomipaq.Name = "dtpInicioPeriodoNomipaq";
            this.dtpInicioPeriodoNomipaq.TabIndex = 3;
            // 
            // TabColaboradores
            // 
            this.TabColaboradores.Controls.Add(this.DgvColaboradores);
            this.TabColaboradores.Controls.Add(this.BtnCargar);
            this.TabColaboradores.Controls.Add(this.BtnLimpiar);
            this.TabColaboradores.Name = "TabColaboradores";
            this.TabColaboradores.Text = "Colaboradores";
            this.TabColaboradores.UseVisualStyleBackColor = true;
            // 
            // BtnCargar
            // 
            this.BtnCargar.Location = new System.Drawing.Point(6, 312);
            this.BtnCargar.Size = new System.Drawing.Size(88, 23);
            this.BtnCargar.Name = "BtnCargar";
            this.BtnCargar.Text = "Agregar";
            this.BtnCargar.Click += new System.EventHandler(this.BtnCargar_Click);
            // 
            // BtnLimpiar
            // 
            this.BtnLimpiar.Location = new System.Drawing.Point(100, 312);
            this.BtnLimpiar.Size = new System.Drawing.Size(88, 23);
            this.BtnLimpiar.Name = "BtnLimpiar";
            this.BtnLimpiar.Text = "Quitar todos";
            this.BtnLimpiar.Click += new System.EventHandler(this.BtnLimpiar_Click);
            // 
            // Empleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.TabControlEmpleados);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Empleados";
            this.Text = "Empleados";
            this.Load += new System.EventHandler(this.Empleados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvColaboradores)).EndInit();
            this.TabColaboradores.ResumeLayout(false);
            this.TlpNomipaq.ResumeLayout(false);
            this.TlpNomipaq.PerformLayout();
            this.GbxNomipaq.ResumeLayout(false);
            this.GbxNomipaq.PerformLayout();
            this.TlpNomina.ResumeLayout(false);
            this.TlpNomina.PerformLayout();
            this.GbxNomina.ResumeLayout(false);
            this.GbxNomina.PerformLayout();
            this.TlpFiscales.ResumeLayout(false);
            this.TlpFiscales.PerformLayout();
            this.GbxFiscales.ResumeLayout(false);
            this.GbxFiscales.PerformLayout();
            this.TabFiscales.ResumeLayout(false);
            this.TabFiscales.PerformLayout();
            this.TlpBonos.ResumeLayout(false);
            this.TlpBonos.PerformLayout();
            this.GbxBonos.ResumeLayout(false);
            this.GbxBonos.PerformLayout();
            this.TlpVacaciones.ResumeLayout(false);
            this.TlpVacaciones.PerformLayout();
            this.GbxVacaciones.ResumeLayout(false);
            this.GbxVacaciones.PerformLayout();
            this.TabVacaciones.ResumeLayout(false);
            this.TabVacaciones.PerformLayout();
            this.TlpComentarios.ResumeLayout(false);
            this.TlpComentarios.PerformLayout();
            this.GbxComentarios.ResumeLayout(false);
            this.GbxComentarios.PerformLayout();
            this.TlpSueldo.ResumeLayout(false);
            this.TlpSueldo.PerformLayout();
            this.GbxSueldo.ResumeLayout(false);
            this.GbxSueldo.PerformLayout();
            this.TlpPuesto.ResumeLayout(false);
            this.TlpPuesto.PerformLayout();
            this.GbxPuesto.ResumeLayout(false);
            this.GbxPuesto.PerformLayout();
            this.TabLaborales.ResumeLayout(false);
            this.TabLaborales.PerformLayout();
            this.TlpPersonales.ResumeLayout(false);
            this.TlpPersonales.PerformLayout();
            this.GbxPersonales.ResumeLayout(false);
            this.GbxPersonales.PerformLayout();
            this.TlpDomicilio.ResumeLayout(false);
            this.TlpDomicilio.PerformLayout();
            this.GbxDomicilio.ResumeLayout(false);
            this.GbxDomicilio.PerformLayout();
            this.TabPersonales.ResumeLayout(false);
            this.TabPersonales.PerformLayout();
            this.TlpCodigoBarras.ResumeLayout(false);
            this.TlpCodigoBarras.PerformLayout();
            this.GbxCodigoBarras.ResumeLayout(false);
            this.GbxCodigoBarras.PerformLayout();
            this.TlpFotografia.ResumeLayout(false);
            this.TlpFotografia.PerformLayout();
            this.GbxFotografia.ResumeLayout(false);
            this.GbxFotografia.PerformLayout();
            this.TlpEmpleado.ResumeLayout(false);
            this.TlpEmpleado.PerformLayout();
            this.GbxEmpleado.ResumeLayout(false);
            this.GbxEmpleado.PerformLayout();
            this.TabGenerales.ResumeLayout(false);
            this.TabGenerales.PerformLayout();
            this.TabMetadatos.ResumeLayout(false);
            this.TabDetalle.ResumeLayout(false);
            this.TabLista.ResumeLayout(false);
            this.TabControlEmpleados.ResumeLayout(false);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton tsbAltaRapida;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.TabControl TabControlEmpleados;
        private System.Windows.Forms.TabPage TabLista;
        private System.Windows.Forms.TabPage TabDetalle;
        private System.Windows.Forms.DataGridView DgvListaEmpleados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Departamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Puesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Horario;
        private System.Windows.Forms.DataGridView DgvColaboradores;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroColaborador;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreColaborador;
        private System.Windows.Forms.TabControl TabMetadatos;
        private System.Windows.Forms.ToolTip ToolTipEmpleados;
        private System.Windows.Forms.TabPage TabGenerales;
        private System.Windows.Forms.GroupBox GbxEmpleado;
        private System.Windows.Forms.TableLayoutPanel TlpEmpleado;
        private System.Windows.Forms.Label LblTxtNumeroEmpleado;
        private System.Windows.Forms.TextBox TxtNumeroEmpleado;
        private System.Windows.Forms.Label LblTxtNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblCbxEstado;
        private System.Windows.Forms.CheckBox CbxEstado;
        private System.Windows.Forms.Label LblDtpFechaInactivo;
        private System.Windows.Forms.DateTimePicker DtpFechaInactivo;
        private System.Windows.Forms.Label LblTxtPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label LblCbxUsarSoloClave;
        private System.Windows.Forms.CheckBox CbxUsarSoloClave;
        private System.Windows.Forms.Label LblCbxSupervisor;
        private System.Windows.Forms.CheckBox CbxSupervisor;
        private System.Windows.Forms.Label LblTxtClaveSupervisor;
        private System.Windows.Forms.TextBox TxtClaveSupervisor;
        private System.Windows.Forms.GroupBox GbxFotografia;
        private System.Windows.Forms.TableLayoutPanel TlpFotografia;
        private System.Windows.Forms.PictureBox PbxFotografia;
        private System.Windows.Forms.GroupBox GbxCodigoBarras;
        private System.Windows.Forms.TableLayoutPanel TlpCodigoBarras;
        private System.Windows.Forms.PictureBox pbxCodigoBarras;
        private System.Windows.Forms.Button btnGenerarCodigo;
        private System.Windows.Forms.Button btnGuardarImagen;
        private System.Windows.Forms.TabPage TabPersonales;
        private System.Windows.Forms.GroupBox GbxDomicilio;
        private System.Windows.Forms.TableLayoutPanel TlpDomicilio;
        private System.Windows.Forms.Label LblTxtDireccion;
        private System.Windows.Forms.TextBox TxtDireccion;
        private System.Windows.Forms.Label LblTxtCiudad;
        private System.Windows.Forms.TextBox TxtCiudad;
        private System.Windows.Forms.Label LblDdlEstados;
        private System.Windows.Forms.ComboBox DdlEstados;
        private System.Windows.Forms.Label LblCboPaises;
        private System.Windows.Forms.ComboBox cboPaises;
        private System.Windows.Forms.Label LblTxtCodigoPostal;
        private System.Windows.Forms.TextBox TxtCodigoPostal;
        private System.Windows.Forms.Label LblTxtTelefono;
        private System.Windows.Forms.TextBox TxtTelefono;
        private System.Windows.Forms.Label LblTxtMovil;
        private System.Windows.Forms.TextBox TxtMovil;
        private System.Windows.Forms.Label LblTxtCorreo;
        private System.Windows.Forms.TextBox TxtCorreo;
        private System.Windows.Forms.GroupBox GbxPersonales;
        private System.Windows.Forms.TableLayoutPanel TlpPersonales;
        private System.Windows.Forms.Label LblDdlEstadoCivil;
        private System.Windows.Forms.ComboBox DdlEstadoCivil;
        private System.Windows.Forms.Label LblDdlSexo;
        private System.Windows.Forms.ComboBox DdlSexo;
        private System.Windows.Forms.Label LblDtpFechaNacimiento;
        private System.Windows.Forms.DateTimePicker DtpFechaNacimiento;
        private System.Windows.Forms.Label LblTxtSeguro;
        private System.Windows.Forms.TextBox TxtSeguro;
        private System.Windows.Forms.TabPage TabLaborales;
        private System.Windows.Forms.GroupBox GbxPuesto;
        private System.Windows.Forms.TableLayoutPanel TlpPuesto;
        private System.Windows.Forms.Label LblTxtArea;
        private System.Windows.Forms.TextBox TxtArea;
        private System.Windows.Forms.Label LblTxtDepartamento;
        private System.Windows.Forms.TextBox TxtDepartamento;
        private System.Windows.Forms.Label LblTxtPuesto;
        private System.Windows.Forms.TextBox TxtPuesto;
        private System.Windows.Forms.Label LblDtpFechaIngreso;
        private System.Windows.Forms.DateTimePicker DtpFechaIngreso;
        private System.Windows.Forms.Label LblTxtHorario;
        private System.Windows.Forms.TextBox TxtHorario;
        private System.Windows.Forms.Label LblTxtRetardosFalta;
        private System.Windows.Forms.TextBox TxtRetardosFalta;
        private System.Windows.Forms.Label LblCbxSalidasLaborales;
        private System.Windows.Forms.CheckBox CbxSalidasLaborales;
        private System.Windows.Forms.GroupBox GbxSueldo;
        private System.Windows.Forms.TableLayoutPanel TlpSueldo;
        private System.Windows.Forms.Label LblTxtSueldo;
        private System.Windows.Forms.TextBox TxtSueldo;
        private System.Windows.Forms.Label LblDdlPeriodoSueldo;
        private System.Windows.Forms.ComboBox DdlPeriodoSueldo;
        private System.Windows.Forms.Label LblDdlFormaPago;
        private System.Windows.Forms.ComboBox DdlFormaPago;
        private System.Windows.Forms.Label LblCbxTiempoExtra;
        private System.Windows.Forms.CheckBox CbxTiempoExtra;
        private System.Windows.Forms.Label LblTxtPorcentajeSueldo;
        private System.Windows.Forms.TextBox TxtPorcentajeSueldo;
        private System.Windows.Forms.Label LblTxtLimiteHorasExtra;
        private System.Windows.Forms.TextBox TxtLimiteHorasExtra;
        private System.Windows.Forms.Label LblTxtConciderarTiempoExtra;
        private System.Windows.Forms.TextBox txtConciderarTiempoExtra;
        private System.Windows.Forms.Label LblCbxSinPermiso;
        private System.Windows.Forms.CheckBox CbxSinPermiso;
        private System.Windows.Forms.GroupBox GbxComentarios;
        private System.Windows.Forms.TableLayoutPanel TlpComentarios;
        private System.Windows.Forms.TextBox TxtComentarios;
        private System.Windows.Forms.TabPage TabVacaciones;
        private System.Windows.Forms.GroupBox GbxVacaciones;
        private System.Windows.Forms.TableLayoutPanel TlpVacaciones;
        private System.Windows.Forms.Label LblTxtVacaciones1;
        private System.Windows.Forms.TextBox TxtVacaciones1;
        private System.Windows.Forms.Label LblTxtVacaciones2;
        private System.Windows.Forms.TextBox TxtVacaciones2;
        private System.Windows.Forms.Label LblTxtVacaciones3;
        private System.Windows.Forms.TextBox TxtVacaciones3;
        private System.Windows.Forms.Label LblTxtVacaciones4;
        private System.Windows.Forms.TextBox TxtVacaciones4;
        private System.Windows.Forms.Label LblTxtVacaciones5;
        private System.Windows.Forms.TextBox TxtVacaciones5;
        private System.Windows.Forms.Label LblTxtVacaciones6;
        private System.Windows.Forms.TextBox TxtVacaciones6;
        private System.Windows.Forms.Label LblTxtVacaciones7;
        private System.Windows.Forms.TextBox TxtVacaciones7;
        private System.Windows.Forms.GroupBox GbxBonos;
        private System.Windows.Forms.TableLayoutPanel TlpBonos;
        private System.Windows.Forms.Label LblCbxBonoTemprano;
        private System.Windows.Forms.CheckBox CbxBonoTemprano;
        private System.Windows.Forms.Label LblDdlBonificacionTemprano;
        private PresentationControls.CheckBoxComboBox DdlBonificacionTemprano;
        private System.Windows.Forms.Label LblDtpMinutosBono;
        private System.Windows.Forms.DateTimePicker DtpMinutosBono;
        private System.Windows.Forms.Label LblTxtMontoTemprano;
        private System.Windows.Forms.TextBox TxtMontoTemprano;
        private System.Windows.Forms.Label LblCbxBonoAsistencia;
        private System.Windows.Forms.CheckBox CbxBonoAsistencia;
        private System.Windows.Forms.Label LblDdlBonificacionAsistencia;
        private PresentationControls.CheckBoxComboBox DdlBonificacionAsistencia;
        private System.Windows.Forms.Label LblTxtMontoAsistencia;
        private System.Windows.Forms.TextBox TxtMontoAsistencia;
        private System.Windows.Forms.TabPage TabFiscales;
        private System.Windows.Forms.GroupBox GbxFiscales;
        private System.Windows.Forms.TableLayoutPanel TlpFiscales;
        private System.Windows.Forms.Label LblTxtRFC;
        private System.Windows.Forms.TextBox txtRFC;
        private System.Windows.Forms.PictureBox PbxRequeridoRFC;
        private System.Windows.Forms.Label LblTxtCurp;
        private System.Windows.Forms.TextBox txtCurp;
        private System.Windows.Forms.PictureBox PbxRequeridoCURP;
        private System.Windows.Forms.Label LblCmbRegimenFiscal;
        private System.Windows.Forms.ComboBox cmbRegimenFiscal;
        private System.Windows.Forms.Label LblTxtClabe;
        private System.Windows.Forms.TextBox txtClabe;
        private System.Windows.Forms.Label LblCmbBanco;
        private System.Windows.Forms.ComboBox cmbBanco;
        private System.Windows.Forms.Label LblChkPagarPrima;
        private System.Windows.Forms.CheckBox chkPagarPrima;
        private System.Windows.Forms.GroupBox GbxNomina;
        private System.Windows.Forms.TableLayoutPanel TlpNomina;
        private System.Windows.Forms.Label LblCmbTipoContrato;
        private System.Windows.Forms.ComboBox cmbTipoContrato;
        private System.Windows.Forms.Label LblCmbTipoJornada;
        private System.Windows.Forms.ComboBox cmbTipoJornada;
        private System.Windows.Forms.Label LblCmbRiesgoPuesto;
        private System.Windows.Forms.ComboBox cmbRiesgoPuesto;
        private System.Windows.Forms.Label LblTxtSueldoBase;
        private System.Windows.Forms.TextBox txtSueldoBase;
        private System.Windows.Forms.Label LblTxtSueldoDiario;
        private System.Windows.Forms.TextBox txtSueldoDiario;
        private System.Windows.Forms.Label LblCmbPercepcion;
        private System.Windows.Forms.ComboBox cmbPercepcion;
        private System.Windows.Forms.PictureBox PbxRequeridoPercepcion;
        private System.Windows.Forms.GroupBox GbxNomipaq;
        private System.Windows.Forms.TableLayoutPanel TlpNomipaq;
        private System.Windows.Forms.Label LblTxtNumeroNomipaq;
        private System.Windows.Forms.TextBox txtNumeroNomipaq;
        private System.Windows.Forms.Label LblTxtTipoPeriodoNomipaq;
        private System.Windows.Forms.TextBox txtTipoPeriodoNomipaq;
        private System.Windows.Forms.Label LblTxtDiasPeriodoNomipaq;
        private System.Windows.Forms.TextBox txtDiasPeriodoNomipaq;
        private System.Windows.Forms.Label LblDtpInicioPeriodoNomipaq;
        private System.Windows.Forms.DateTimePicker dtpInicioPeriodoNomipaq;
        private System.Windows.Forms.TabPage TabColaboradores;
        private System.Windows.Forms.Button BtnCargar;
        private System.Windows.Forms.Button BtnLimpiar;
    }
}
