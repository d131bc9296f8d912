/*
 * Runs the Windows Forms screen where an employee's sanctions are listed, created, edited,
 * deleted, searched and reported. An employee is picked through a modal search dialog whose choice
 * is read back from the form's Tag. RefrescarDatos then fills the grid and SancionesCargados, and
 * opening the Datos tab loads the selected row into the fields. Before saving, a chain of checks
 * (weekday and holiday rules, the employee's schedule from CalcularFechas, permissions and
 * existing sanctions) each overwrite the shared DatosValidos flag and the one tooltip.
 * AsignarValores then rechecks the fields in order, builds a SancionInfo and saves it, while
 * TipoOperacion and the visibility of Save mark edit mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Data.SqlClient;

namespace PribeZa
{
    /// <summary>
    /// Screen for an employee's sanctions. The type of a sanction is the DdlTipo index, stored as
    /// TipoSancion. DdlTipo's item order, the tipoSancion array in SancionExistente and the stored
    /// codes must therefore stay aligned.
    /// </summary>
    public class Sanciones : Form
    {
        //Movimiento del formulario
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Both constants are sent through SendMessage by PicBarra_MouseDown. WM_SYSCOMMAND is the
        /// Windows system command message, and the second value is passed as its command argument.
        /// </summary>
        private const int MOUSE_MOVE = 0xF012;

        //Controles del formulario
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The fields below are created, placed and wired to handlers in InitializeComponent.
        /// Habilitar_Deshabilitar switches the editable ones between read-only browsing and
        /// editing, and the type handler shows or hides the time pickers and their labels.
        /// </summary>
        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador1;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador2;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TableLayoutPanel TlpEmpleados;
        private System.Windows.Forms.TabControl TabControlSanciones;
        private System.Windows.Forms.TabPage TabSanciones;
        private System.Windows.Forms.DataGridView DgvListaSanciones;
        private System.Windows.Forms.TabPage TabDatos;
        private System.Windows.Forms.GroupBox GbxDatos;
        private System.Windows.Forms.TableLayoutPanel TlpDatos;
        private System.Windows.Forms.PictureBox PbxRequeridoMotivo;
        private System.Windows.Forms.Label LblMotivo;
        private System.Windows.Forms.TextBox TxtMotivo;
        private System.Windows.Forms.Label LblTipo;
        /// <summary>
        /// The selected index of this list is the sanction type everywhere in the form. It is saved
        /// as TipoSancion and picks the branch in each check. RefrescarDatos uses it in reverse,
        /// turning a stored code back into the item text shown in the grid.
        /// </summary>
        private System.Windows.Forms.ComboBox DdlTipo;
        private System.Windows.Forms.Label LblTiempo;
        /// <summary>
        /// Holds a length of time for types 0, 1 and 5 and a clock start for type 4. The type
        /// handler switches its format, and AsignarValores reads it either as minutes past its own
        /// midnight or as the stored start.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DtpInicio;
        private System.Windows.Forms.Label LblFin;
        /// <summary>
        /// Single-day calendar, since MaxSelectionCount is 1. Its SelectionStart is the sanction
        /// date saved by AsignarValores and the day that every check evaluates, and its
        /// DateSelected event starts the date checks.
        /// </summary>
        private System.Windows.Forms.MonthCalendar McaFecha;
        private System.Windows.Forms.Label LblPersona;
        private System.Windows.Forms.TextBox TxtPersona;
        private System.Windows.Forms.DateTimePicker DtpFin;
        private System.Windows.Forms.PictureBox PbxRequeridoPersona;
        private System.Windows.Forms.ToolStrip TsNavegacion;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Motivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoPermiso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.Label LblLimite;
        /// <summary>
        /// Shown for types 0, 1 and 4, but saved as Limite only for type 4. The Datos tab loads a
        /// stored Limite into it for every type.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DtpLimite;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Button BtnBuscarEmpleados;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblCargar;
        private System.Windows.Forms.Label lblComentario;
        private System.Windows.Forms.TextBox txtComentario;

        //Manejo de registros
        private int RegistroNuevo;
        /// <summary>
        /// TipoOperacion is 1 while a new or edited sanction is open on Datos and 0 while browsing.
        /// The tab handler holds the user on Datos while it is 1.
        /// </summary>
        private int TipoOperacion;
        /// <summary>
        /// Date of the sanction loaded for editing, compared in SancionExistente.
        /// </summary>
        private DateTime FechaInicioActual;
        /// <summary>
        /// Employee key taken from the search row. While it is 0, McaFecha_DateSelected returns at
        /// once and RefrescarDatos leaves the grid empty. Nuevo and Buscar also show a tooltip on
        /// the name field instead of going on.
        /// </summary>
        private int ClaveEmpleado;
        /// <summary>
        /// The schedule read by CalcularFechas. It is reassigned from ClaveHorarioActual or
        /// ClaveHorarioAnterior by the selected day before each check.
        /// </summary>
        private int ClaveHorario;
        /// <summary>
        /// Both schedule keys are read from the same employee search row. The checks copy one of
        /// them into ClaveHorario according to whether the selected day falls before
        /// FechaActualizacion.
        /// </summary>
        private int ClaveHorarioActual;
        private int ClaveHorarioAnterior;
        /// <summary>
        /// Days before this date use ClaveHorarioAnterior; this date and later use
        /// ClaveHorarioActual.
        /// </summary>
        private DateTime FechaActualizacion;
        /// <summary>
        /// Key of the sanction shown on Datos. The tab handler sets it from the row and Nuevo
        /// resets it to 0. BuscarSancionSalidaComer compares against it, so the sanction being
        /// edited is not counted as a duplicate of itself.
        /// </summary>
        private int ClaveSancion;
        /// <summary>
        /// Outputs of DiferenciaFechas. Callers read them right after the call, because the next
        /// call overwrites them.
        /// </summary>
        private int MinutosIntermedios;
        /// <summary>
        /// Only CalcularFechas reads this, for the weekly rotation, where it holds the whole number
        /// of days between two week starts.
        /// </summary>
        private int DiasIntermedios;
        /// <summary>
        /// The single tooltip that every check uses for its refusal message. Checks switch it on or
        /// off and show text on their own control, so a later check can hide or replace what an
        /// earlier one showed.
        /// </summary>
        private ToolTip ToolTipSanciones = new ToolTip();
        /// <summary>
        /// Helper object used throughout for message boxes, tooltip resets, weekday numbering and
        /// form setup.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// A shared verdict that every check overwrites. Only the last check run before it is read
        /// decides.
        /// </summary>
        private Boolean DatosValidos;
        /// <summary>
        /// Sanctions behind the grid rows, looked up by key in BuscarSancion and CargarBusqueda.
        /// </summary>
        private List<SancionInfo> SancionesCargados;
        /// <summary>
        /// The employee's schedule type from the search row. CalcularFechas declares a local of the
        /// same name that hides this field.
        /// </summary>
        private String TipoHorario = String.Empty;
        /// <summary>
        /// Filled by CargarDatos and searched by CalcularFechas for the last record before a day.
        /// </summary>
        private List<RegistroInfo> RegistrosCargadosNoMostrar;

        /// <summary>
        /// Native calls used only by PicBarra_MouseDown, so that pressing on the picture bar starts
        /// a window move.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// InitializeComponent leaves components null, so the base class does all disposal of the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets layout and styles, and wires events. Other code depends on
        /// several of these settings. DdlTipo's item order is the type code order. DtpInicio,
        /// DtpFin and DtpLimite start at 1900-01-01 00:00. McaFecha allows a one-day selection. The
        /// grid's first column is the hidden Clave. KeyPreview lets Sanciones_KeyDown see shortcuts
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TlsSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbBuscar = new System.Windows.Forms.ToolStripButton();
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TlsSeparador2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TlpEmpleados = new System.Windows.Forms.TableLayoutPanel();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.BtnBuscarEmpleados = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.LblCargar = new System.Windows.Forms.Label();
            this.TabControlSanciones = new System.Windows.Forms.TabControl();
            this.TabSanciones = new System.Windows.Forms.TabPage();
            this.DgvListaSanciones = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Motivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoPermiso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.GbxDatos = new System.Windows.Forms.GroupBox();
            this.TlpDatos = new System.Windows.Forms.TableLayoutPanel();
            this.LblLimite = new System.Windows.Forms.Label();
            this.PbxRequeridoMotivo = new System.Windows.Forms.PictureBox();
            this.LblMotivo = new System.Windows.Forms.Label();
            this.TxtMotivo = new System.Windows.Forms.TextBox();
            this.LblTipo = new System.Windows.Forms.Label();
            this.DdlTipo = new System.Windows.Forms.ComboBox();
            this.LblTiempo = new System.Windows.Forms.Label();
            this.DtpInicio = new System.Windows.Forms.DateTimePicker();
            this.LblFin = new System.Windows.Forms.Label();
            this.DtpFin = new System.Windows.Forms.DateTimePicker();
            this.DtpLimite = new System.Windows.Forms.DateTimePicker();
            this.LblPersona = new System.Windows.Forms.Label();
            this.TxtPersona = new System.Windows.Forms.TextBox();
            this.PbxRequeridoPersona = new System.Windows.Forms.PictureBox();
            this.txtComentario = new System.Windows.Forms.TextBox();
            this.lblComentario = new System.Windows.Forms.Label();
            this.McaFecha = new System.Windows.Forms.MonthCalendar();
            this.TsNavegacion = new System.Windows.Forms.ToolStrip();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsOperaciones.SuspendLayout();
            this.TlpEmpleados.SuspendLayout();
            this.TabControlSanciones.SuspendLayout();
            this.TabSanciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaSanciones)).BeginInit();
            this.TabDatos.SuspendLayout();
            this.GbxDatos.SuspendLayout();
            this.TlpDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoPersona)).BeginInit();
            this.TsNavegacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // PicBarra
            // 
            this.PicBarra.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.PicBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.PicBarra.ErrorImage = null;
            this.PicBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.PicBarra.InitialImage = null;
            this.PicBarra.Location = new System.Drawing.Point(0, 0);
            this.PicBarra.Margin = new System.Windows.Forms.Padding(4);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(825, 22);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 11;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblTitulo,
            this.TlsSeparador1,
            this.TsbNuevo,
            this.TsbEditar,
            this.TsbEliminar,
            this.TsbBuscar,
            this.TsbReporte,
            this.TlsSeparador2,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 22);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(825, 58);
            this.TsOperaciones.TabIndex = 12;
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(108, 55);
            this.LblTitulo.Text = "Sanciones";
            // 
            // TlsSeparador1
            // 
            this.TlsSeparador1.AutoSize = false;
            this.TlsSeparador1.Name = "TlsSeparador1";
            this.TlsSeparador1.Size = new System.Drawing.Size(6, 51);
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbNuevo.ForeColor = System.Drawing.Color.Black;
            this.TsbNuevo.Image = global::PribeZa.Properties.Resources.nuevo;
            this.TsbNuevo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbNuevo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Size = new System.Drawing.Size(46, 55);
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbNuevo.ToolTipText = "Nuevo(F2)";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbEditar
            // 
            this.TsbEditar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbEditar.ForeColor = System.Drawing.Color.Black;
            this.TsbEditar.Image = global::PribeZa.Properties.Resources.editar;
            this.TsbEditar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbEditar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbEditar.Name = "TsbEditar";
            this.TsbEditar.Size = new System.Drawing.Size(44, 55);
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbEditar.ToolTipText = "Editar(F3)";
            this.TsbEditar.Click += new System.EventHandler(this.TsbEditar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbEliminar.ForeColor = System.Drawing.Color.Black;
            this.TsbEliminar.Image = global::PribeZa.Properties.Resources.eliminar;
            this.TsbEliminar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbEliminar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Size = new System.Drawing.Size(57, 55);
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbEliminar.ToolTipText = "Eliminar(F4)";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbBuscar
            // 
            this.TsbBuscar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbBuscar.ForeColor = System.Drawing.Color.Black;
            this.TsbBuscar.Image = global::PribeZa.Properties.Resources.buscar;
            this.TsbBuscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbBuscar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbBuscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbBuscar.Name = "TsbBuscar";
            this.TsbBuscar.Size = new System.Drawing.Size(52, 55);
            this.TsbBuscar.Text = "Buscar";
            this.TsbBuscar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbBuscar.ToolTipText = "Buscar(F5)";
            this.TsbBuscar.Click += new System.EventHandler(this.TsbBuscar_Click);
            // 
            // TsbReporte
            // 
            this.TsbReporte.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbReporte.ForeColor = System.Drawing.Color.Black;
            this.TsbReporte.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsbReporte.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbReporte.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbReporte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Size = new System.Drawing.Size(56, 55);
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbReporte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbReporte.ToolTipText = "Reporte(f6)";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TlsSeparador2
            // 
            this.TlsSeparador2.Name = "TlsSeparador2";
            this.TlsSeparador2.Size = new System.Drawing.Size(6, 58);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbSalir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbSalir.ForeColor = System.Drawing.Color.Black;
            this.TsbSalir.Image = global::PribeZa.Properties.Resources.salir;
            this.TsbSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Size = new System.Drawing.Size(37, 55);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir(ESC)";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // TlpEmpleados
            // 
            this.TlpEmpleados.ColumnCount = 3;
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 537F));
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.TlpEmpleados.Controls.Add(this.TxtNombre, 1, 0);
            this.TlpEmpleados.Controls.Add(this.BtnBuscarEmpleados, 2, 0);
            this.TlpEmpleados.Controls.Add(this.label3, 0, 0);
            this.TlpEmpleados.Controls.Add(this.LblCargar, 2, 1);
            this.TlpEmpleados.ForeColor = System.Drawing.Color.Black;
            this.TlpEmpleados.Location = new System.Drawing.Point(12, 86);
            this.TlpEmpleados.Name = "TlpEmpleados";
            this.TlpEmpleados.RowCount = 2;
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpEmpleados.Size = new System.Drawing.Size(791, 66);
            this.TlpEmpleados.TabIndex = 13;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtNombre.Location = new System.Drawing.Point(164, 11);
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(531, 22);
            this.TxtNombre.TabIndex = 0;
            this.TxtNombre.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtNombre.Enter += new System.EventHandler(this.Control_Enter);
            this.TxtNombre.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTexto_Validating);
            // 
            // BtnBuscarEmpleados
            // 
            this.BtnBuscarEmpleados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnBuscarEmpleados.Image = global::PribeZa.Properties.Resources.cargar;
            this.BtnBuscarEmpleados.Location = new System.Drawing.Point(726, 4);
            this.BtnBuscarEmpleados.Name = "BtnBuscarEmpleados";
            this.BtnBuscarEmpleados.Size = new System.Drawing.Size(37, 36);
            this.BtnBuscarEmpleados.TabIndex = 0;
            this.BtnBuscarEmpleados.UseVisualStyleBackColor = true;
            this.BtnBuscarEmpleados.Click += new System.EventHandler(this.BtnBuscarEmpleados_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nombre del empelado:";
            // 
            // LblCargar
            // 
            this.LblCargar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblCargar.AutoSize = true;
            this.LblCargar.Location = new System.Drawing.Point(719, 47);
            this.LblCargar.Name = "LblCargar";
            this.LblCargar.Size = new System.Drawing.Size(51, 16);
            this.LblCargar.TabIndex = 6;
            this.LblCargar.Text = "Cargar";
            // 
            // TabControlSanciones
            // 
            this.TabControlSanciones.Controls.Add(this.TabSanciones);
            this.TabControlSanciones.Controls.Add(this.TabDatos);
            this.TabControlSanciones.Location = new System.Drawing.Point(12, 158);
            this.TabControlSanciones.Name = "TabControlSanciones";
            this.TabControlSanciones.SelectedIndex = 0;
            this.TabControlSanciones.Size = new System.Drawing.Size(801, 421);
            this.TabControlSanciones.TabIndex = 20;
            this.TabControlSanciones.Tag = "-1";
            this.TabControlSanciones.SelectedIndexChanged += new System.EventHandler(this.TabControlSanciones_SelectedIndexChanged);
            // 
            // TabSanciones
            // 
            this.TabSanciones.BackColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.TabSanciones.Controls.Add(this.DgvListaSanciones);
            this.TabSanciones.Location = new System.Drawing.Point(4, 25);
            this.TabSanciones.Name = "TabSanciones";
            this.TabSanciones.Padding = new System.Windows.Forms.Padding(3);
            this.TabSanciones.Size = new System.Drawing.Size(793, 392);
            this.TabSanciones.TabIndex = 2;
            this.TabSanciones.Text = "Sanciones";
            // 
            // DgvListaSanciones
            // 
            this.DgvListaSanciones.AllowUserToAddRows = false;
            this.DgvListaSanciones.AllowUserToDeleteRows = false;
            this.DgvListaSanciones.AllowUserToResizeRows = false;
            this.DgvListaSanciones.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DgvListaSanciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvListaSanciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Motivo,
            this.TipoPermiso,
            this.Fecha});
            this.DgvListaSanciones.GridColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.DgvListaSanciones.Location = new System.Drawing.Point(17, 22);
            this.DgvListaSanciones.MultiSelect = false;
            this.DgvListaSanciones.Name = "DgvListaSanciones";
            this.DgvListaSanciones.ReadOnly = true;
            this.DgvListaSanciones.RowHeadersVisible = false;
            this.DgvListaSanciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvListaSanciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaSanciones.Size = new System.Drawing.Size(770, 328);
            this.DgvListaSanciones.TabIndex = 0;
            this.DgvListaSanciones.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvListaSanciones_MouseDoubleClick);
            this.DgvListaSanciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvListaElementos_KeyDown);
            // 
            // Clave
            // 
            this.Clave.DataPropertyName = "ClavePermiso";
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            this.Clave.Width = 50;
            // 
            // Motivo
            // 
            this.Motivo.DataPropertyName = "Motivo";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.Motivo.DefaultCellStyle = dataGridViewCellStyle1;
            this.Motivo.FillWeight = 133.1179F;
            this.Motivo.HeaderText = "Motivo";
            this.Motivo.Name = "Motivo";
            this.Motivo.ReadOnly = true;
            this.Motivo.Width = 300;
            // 
            // TipoPermiso
            // 
            this.TipoPermiso.DataPropertyName = "TipoPermiso";
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.TipoPermiso.DefaultCellStyle = dataGridViewCellStyle2;
            this.TipoPermiso.FillWeight = 193.8654F;
            this.TipoPermiso.HeaderText = "Tipo";
            this.TipoPermiso.Name = "TipoPermiso";
            this.TipoPermiso.ReadOnly = true;
            this.TipoPermiso.Width = 300;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Fecha.DefaultCellStyle = dataGridViewCellStyle3;
            this.Fecha.FillWeight = 61.18386F;
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 160;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.TabDatos.Controls.Add(this.GbxDatos);
            this.TabDatos.Location = new System.Drawing.Point(4, 25);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(793, 392);
            this.TabDatos.TabIndex = 4;
            this.TabDatos.Text = "Datos";
            // 
            // GbxDatos
            // 
            this.GbxDatos.Controls.Add(this.TlpDatos);
            this.GbxDatos.ForeColor = System.Drawing.Color.Black;
            this.GbxDatos.Location = new System.Drawing.Point(19, 6);
            this.GbxDatos.Name = "GbxDatos";
            this.GbxDatos.Size = new System.Drawing.Size(756, 380);
            this.GbxDatos.TabIndex = 0;
            this.GbxDatos.TabStop = false;
            this.GbxDatos.Text = "Datos generales";
            // 
            // TlpDatos
            // 
            this.TlpDatos.ColumnCount = 8;
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.TlpDatos.Controls.Add(this.LblLimite, 5, 3);
            this.TlpDatos.Controls.Add(this.PbxRequeridoMotivo, 7, 0);
            this.TlpDatos.Controls.Add(this.LblMotivo, 0, 0);
            this.TlpDatos.Controls.Add(this.TxtMotivo, 1, 0);
            this.TlpDatos.Controls.Add(this.LblTipo, 0, 2);
            this.TlpDatos.Controls.Add(this.DdlTipo, 1, 2);
            this.TlpDatos.Controls.Add(this.LblTiempo, 0, 3);
            this.TlpDatos.Controls.Add(this.DtpInicio, 1, 3);
            this.TlpDatos.Controls.Add(this.LblFin, 2, 3);
            this.TlpDatos.Controls.Add(this.DtpFin, 3, 3);
            this.TlpDatos.Controls.Add(this.DtpLimite, 6, 3);
            this.TlpDatos.Controls.Add(this.LblPersona, 0, 4);
            this.TlpDatos.Controls.Add(this.TxtPersona, 2, 4);
            this.TlpDatos.Controls.Add(this.PbxRequeridoPersona, 5, 4);
            this.TlpDatos.Controls.Add(this.txtComentario, 2, 5);
            this.TlpDatos.Controls.Add(this.lblComentario, 0, 5);
            this.TlpDatos.Controls.Add(this.McaFecha, 4, 1);
            this.TlpDatos.Location = new System.Drawing.Point(19, 27);
            this.TlpDatos.Name = "TlpDatos";
            this.TlpDatos.RowCount = 6;
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpDatos.Size = new System.Drawing.Size(718, 343);
            this.TlpDatos.TabIndex = 0;
            // 
            // LblLimite
            // 
            this.LblLimite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblLimite.AutoSize = true;
            this.LblLimite.Location = new System.Drawing.Point(501, 255);
            this.LblLimite.Name = "LblLimite";
            this.LblLimite.Size = new System.Drawing.Size(137, 16);
            this.LblLimite.TabIndex = 22;
            this.LblLimite.Text = "Tiempo de holgura :";
            this.LblLimite.Visible = false;
            // 
            // PbxRequeridoMotivo
            // 
            this.PbxRequeridoMotivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoMotivo.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoMotivo.Location = new System.Drawing.Point(695, 4);
            this.PbxRequeridoMotivo.Name = "PbxRequeridoMotivo";
            this.PbxRequeridoMotivo.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoMotivo.TabIndex = 16;
            this.PbxRequeridoMotivo.TabStop = false;
            // 
            // LblMotivo
            // 
            this.LblMotivo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblMotivo.AutoSize = true;
            this.LblMotivo.Location = new System.Drawing.Point(16, 5);
            this.LblMotivo.Name = "LblMotivo";
            this.LblMotivo.Size = new System.Drawing.Size(58, 16);
            this.LblMotivo.TabIndex = 0;
            this.LblMotivo.Text = "Motivo :";
            // 
            // TxtMotivo
            // 
            this.TxtMotivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.TxtMotivo, 6);
            this.TxtMotivo.Location = new System.Drawing.Point(80, 3);
            this.TxtMotivo.MaxLength = 99;
            this.TxtMotivo.Name = "TxtMotivo";
            this.TxtMotivo.Size = new System.Drawing.Size(604, 22);
            this.TxtMotivo.TabIndex = 0;
            this.TxtMotivo.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtMotivo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // LblTipo
            // 
            this.LblTipo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTipo.AutoSize = true;
            this.LblTipo.Location = new System.Drawing.Point(30, 228);
            this.LblTipo.Name = "LblTipo";
            this.LblTipo.Size = new System.Drawing.Size(44, 16);
            this.LblTipo.TabIndex = 18;
            this.LblTipo.Text = "Tipo :";
            // 
            // DdlTipo
            // 
            this.TlpDatos.SetColumnSpan(this.DdlTipo, 4);
            this.DdlTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipo.FormattingEnabled = true;
            this.DdlTipo.Items.AddRange(new object[] {
            "Entrada antes del horario asignado",
            "Salida después del horario asignado",
            "No tener horario de comida",
            "No asistir a laborar",
            "Venir en día de descanso",
            "Asistir horas adicionales (H. Variable)"});
            this.DdlTipo.Location = new System.Drawing.Point(80, 226);
            this.DdlTipo.Name = "DdlTipo";
            this.DdlTipo.Size = new System.Drawing.Size(300, 24);
            this.DdlTipo.TabIndex = 2;
            this.DdlTipo.SelectedIndexChanged += new System.EventHandler(this.DdlTipo_SelectedIndexChanged);
            this.DdlTipo.Leave += new System.EventHandler(this.Control_Leave);
            this.DdlTipo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // LblTiempo
            // 
            this.LblTiempo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTiempo.AutoSize = true;
            this.LblTiempo.Location = new System.Drawing.Point(6, 255);
            this.LblTiempo.Name = "LblTiempo";
            this.LblTiempo.Size = new System.Drawing.Size(68, 16);
            this.LblTiempo.TabIndex = 22;
            this.LblTiempo.Text = "Tiempo  :";
            // 
            // DtpInicio
            // 
            this.DtpInicio.CustomFormat = "hh:mm tt";
            this.DtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpInicio.Location = new System.Drawing.Point(80, 253);
            this.DtpInicio.Name = "DtpInicio";
            this.DtpInicio.ShowUpDown = true;
            this.DtpInicio.Size = new System.Drawing.Size(89, 22);
            this.DtpInicio.TabIndex = 3;
            this.DtpInicio.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpInicio.ValueChanged += new System.EventHandler(this.DtpGenerico_ValueChanged);
            // 
            // LblFin
            // 
            this.LblFin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblFin.AutoSize = true;
            this.LblFin.Location = new System.Drawing.Point(179, 255);
            this.LblFin.Name = "LblFin";
            this.LblFin.Size = new System.Drawing.Size(36, 16);
            this.LblFin.TabIndex = 26;
            this.LblFin.Text = "Fin :";
            // 
            // DtpFin
            // 
            this.TlpDatos.SetColumnSpan(this.DtpFin, 2);
            this.DtpFin.CustomFormat = "hh:mm tt";
            this.DtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFin.Location = new System.Drawing.Point(221, 253);
            this.DtpFin.Name = "DtpFin";
            this.DtpFin.ShowUpDown = true;
            this.DtpFin.Size = new System.Drawing.Size(88, 22);
            this.DtpFin.TabIndex = 4;
            this.DtpFin.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpFin.ValueChanged += new System.EventHandler(this.DtpGenerico_ValueChanged);
            this.DtpFin.Validating += new System.ComponentModel.CancelEventHandler(this.DtpHorarios_Validating);
            // 
            // DtpLimite
            // 
            this.TlpDatos.SetColumnSpan(this.DtpLimite, 2);
            this.DtpLimite.CustomFormat = "HH:mm";
            this.DtpLimite.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpLimite.Location = new System.Drawing.Point(644, 253);
            this.DtpLimite.Name = "DtpLimite";
            this.DtpLimite.ShowUpDown = true;
            this.DtpLimite.Size = new System.Drawing.Size(68, 22);
            this.DtpLimite.TabIndex = 5;
            this.DtpLimite.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpLimite.Visible = false;
            // 
            // LblPersona
            // 
            this.LblPersona.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPersona.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.LblPersona, 2);
            this.LblPersona.Location = new System.Drawing.Point(17, 281);
            this.LblPersona.Name = "LblPersona";
            this.LblPersona.Size = new System.Drawing.Size(152, 16);
            this.LblPersona.TabIndex = 27;
            this.LblPersona.Text = "Persona que autoriza :";
            // 
            // TxtPersona
            // 
            this.TxtPersona.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.TxtPersona, 3);
            this.TxtPersona.Location = new System.Drawing.Point(175, 279);
            this.TxtPersona.MaxLength = 99;
            this.TxtPersona.Name = "TxtPersona";
            this.TxtPersona.Size = new System.Drawing.Size(314, 22);
            this.TxtPersona.TabIndex = 6;
            this.TxtPersona.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtPersona.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // PbxRequeridoPersona
            // 
            this.PbxRequeridoPersona.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoPersona.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoPersona.Location = new System.Drawing.Point(495, 281);
            this.PbxRequeridoPersona.Name = "PbxRequeridoPersona";
            this.PbxRequeridoPersona.Size = new System.Drawing.Size(17, 16);
            this.PbxRequeridoPersona.TabIndex = 17;
            this.PbxRequeridoPersona.TabStop = false;
            // 
            // txtComentario
            // 
            this.TlpDatos.SetColumnSpan(this.txtComentario, 6);
            this.txtComentario.Location = new System.Drawing.Point(175, 305);
            this.txtComentario.MaxLength = 500;
            this.txtComentario.Multiline = true;
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentario.Size = new System.Drawing.Size(537, 35);
            this.txtComentario.TabIndex = 29;
            this.txtComentario.Leave += new System.EventHandler(this.txtComentario_Leave);
            this.txtComentario.Enter += new System.EventHandler(this.txtComentario_Enter);
            // 
            // lblComentario
            // 
            this.lblComentario.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblComentario.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.lblComentario, 2);
            this.lblComentario.Location = new System.Drawing.Point(73, 314);
            this.lblComentario.Name = "lblComentario";
            this.lblComentario.Size = new System.Drawing.Size(96, 16);
            this.lblComentario.TabIndex = 28;
            this.lblComentario.Text = "Comentarios :";
            // 
            // McaFecha
            // 
            this.McaFecha.BackColor = System.Drawing.Color.OldLace;
            this.McaFecha.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.McaFecha.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.McaFecha.ForeColor = System.Drawing.Color.Black;
            this.McaFecha.Location = new System.Drawing.Point(269, 36);
            this.McaFecha.MaxSelectionCount = 1;
            this.McaFecha.Name = "McaFecha";
            this.McaFecha.ShowToday = false;
            this.McaFecha.ShowTodayCircle = false;
            this.McaFecha.TabIndex = 1;
            this.McaFecha.TitleBackColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.McaFecha.TitleForeColor = System.Drawing.Color.Blue;
            this.McaFecha.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.McaFecha_DateSelected);
            // 
            // TsNavegacion
            // 
            this.TsNavegacion.AutoSize = false;
            this.TsNavegacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsNavegacion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsNavegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCancelar,
            this.TsbGuardar});
            this.TsNavegacion.Location = new System.Drawing.Point(0, 582);
            this.TsNavegacion.Name = "TsNavegacion";
            this.TsNavegacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsNavegacion.Size = new System.Drawing.Size(825, 58);
            this.TsNavegacion.TabIndex = 21;
            this.TsNavegacion.Tag = "1";
            this.TsNavegacion.Text = "toolStrip1";
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbCancelar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbCancelar.ForeColor = System.Drawing.Color.Black;
            this.TsbCancelar.Image = global::PribeZa.Properties.Resources.cancelar;
            this.TsbCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbCancelar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Size = new System.Drawing.Size(62, 55);
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbCancelar.ToolTipText = "Cancelar(ESC)";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbGuardar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbGuardar.ForeColor = System.Drawing.Color.Black;
            this.TsbGuardar.Image = global::PribeZa.Properties.Resources.guardar;
            this.TsbGuardar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbGuardar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Size = new System.Drawing.Size(59, 55);
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbGuardar.ToolTipText = "Guardar(F12)";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // Sanciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.ClientSize = new System.Drawing.Size(825, 640);
            this.ControlBox = false;
            this.Controls.Add(this.TsNavegacion);
            this.Controls.Add(this.TabControlSanciones);
            this.Controls.Add(this.TlpEmpleados);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.PicBarra);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sanciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Sanciones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sanciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.TlpEmpleados.ResumeLayout(false);
            this.TlpEmpleados.PerformLayout();
            this.TabControlSanciones.ResumeLayout(false);
            this.TabSanciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaSanciones)).EndInit();
            this.TabDatos.ResumeLayout(false);
            this.GbxDatos.ResumeLayout(false);
            this.TlpDatos.ResumeLayout(false);
            this.TlpDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoMotivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoPersona)).EndInit();
            this.TsNavegacion.ResumeLayout(false);
            this.TsNavegacion.PerformLayout();
            this.ResumeLayout(false);
        }

        //Metodos constructor de la clase
        public Sanciones()
        {
            // Controls must exist before the grid setting and the list below are touched.
            this.InitializeComponent();

            // Rows are added by hand in RefrescarDatos, so only the designer's columns may exist.
            this.DgvListaSanciones.AutoGenerateColumns = false;
            // Starts empty so that BuscarSancion and CargarBusqueda have a list to search before
            // any employee is loaded.
            this.SancionesCargados = new List<SancionInfo>();
            Funcion.CambiarColores(this);
            // The form opens in browse mode with no record and no employee chosen, which keeps the
            // date checks inactive.
            RegistroNuevo = 0;
            TipoOperacion = 0;
            ClaveEmpleado = 0;
            MinutosIntermedios = 0;
        }

        //Controles de formulario
        private void BtnBuscarEmpleados_Click(object sender, EventArgs e)
        {
            try
            {
                // The employees dialog is modal. After it closes, the choice is read from this
                // form's Tag as the grid row that was picked, and a null Tag leaves everything
                // unchanged.
                Cursor = Cursors.WaitCursor;
                Busquedas ControlBusquedas = new Busquedas(this, "empleados", false, "Empleados");
                ControlBusquedas.ShowDialog();
                if (Tag != null)
                {
                    DataGridViewRow rowSeleccionado = (DataGridViewRow)Tag;
                    // Keys are parsed as short, so a value above 32767 throws and is reported by
                    // the catch below.
                    ClaveEmpleado = short.Parse(rowSeleccionado.Cells["Clave"].Value.ToString());
                    // This first value is provisional. Before CalcularFechas reads ClaveHorario,
                    // the checks replace it with the current or previous key for the selected day.
                    ClaveHorario = short.Parse(rowSeleccionado.Cells["Horario"].Value.ToString());
                    // This form field is compared with "Variable" by the type handler,
                    // ValidarHorario and AsignarValores.
                    TipoHorario = rowSeleccionado.Cells["TipoHorario"].Value.ToString();
                    TxtNombre.Text = rowSeleccionado.Cells["Nombre"].Value.ToString();

                    ClaveHorarioActual = short.Parse(rowSeleccionado.Cells["Horario"].Value.ToString());
                    ClaveHorarioAnterior = short.Parse(rowSeleccionado.Cells["ClaveHorarioAnterior"].Value.ToString());
                    // Drives which schedule key is used for days before and after this date.
                    FechaActualizacion = Convert.ToDateTime(rowSeleccionado.Cells["FechaActualizar"].Value.ToString());
                    // An open edit is cancelled, which also reloads the list for the newly chosen
                    // employee.
                    if (TsbCancelar.Visible)
                    {
                        TsbCancelar_Click(TsbCancelar, null);
                    }
                    else
                    {
                        RefrescarDatos();
                        TabControlSanciones.SelectedIndex = 0;
                    }

                }
                ControlBusquedas.Dispose();
            }
            catch (Exception error)
            {
                // Any failure here, such as a key beyond the short range or a column missing from
                // the row, is shown as an unexpected error. Fields assigned before the failure
                // keep their new values.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Clears only the displayed name. ClaveEmpleado, the schedule keys and the grid still
        /// belong to the current employee.
        /// </summary>
        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                TxtNombre.Text = String.Empty;
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Restores white when focus leaves a field, undoing the color that Control_Enter applied
        /// in either mode.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control control = (Control)sender;
                control.BackColor = System.Drawing.Color.White;
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        private void Control_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control control = (Control)sender;
                // The entered field shows the editable color only while saving is possible.
                // TxtNombre always shows the non-editable color.
                if (TsbGuardar.Visible)
                {
                    if (!control.Name.Equals("TxtNombre"))
                    {
                        control.BackColor = Properties.Settings.Default.ColorEditable;
                    }
                    else
                    {
                        control.BackColor = Properties.Settings.Default.ColorNoEditable;
                    }
                }
                else
                {
                    control.BackColor = Properties.Settings.Default.ColorNoEditable;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the time pickers that fit the chosen type and sets DatosValidos. Types 0 and 1
        /// take a duration in DtpInicio and are refused for variable schedules. Type 4 takes clock
        /// start and end times. Type 5 takes a duration and only suits variable schedules. Types 2
        /// and 3 take no time. It is also called directly with null arguments to rerun these
        /// checks.
        /// </summary>
        private void DdlTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                // Picks the schedule in force on the selected day before anything reads
                // ClaveHorario. The string round trip drops the time of day.
                if (Convert.ToDateTime(McaFecha.SelectionEnd.ToString("dd-MM-yyyy")) < FechaActualizacion)
                {
                    ClaveHorario = ClaveHorarioAnterior;
                }
                else
                {
                    ClaveHorario = ClaveHorarioActual;
                }
                Cursor = Cursors.WaitCursor;
                // Keeps the selection to a single day, since later checks read SelectionStart and
                // SelectionEnd as the same day.
                McaFecha.SelectionEnd = McaFecha.SelectionStart;
                // The limit picker is hidden first and shown again only in the branches for types
                // 0, 1 and 4.
                LblLimite.Visible = false;
                DtpLimite.Visible = false;
                // DtpInicio is re-enabled only in edit mode, since Habilitar_Deshabilitar keeps it
                // disabled while browsing. A refusal further down may disable it again.
                if (TsbGuardar.Visible)
                {
                    DtpInicio.Enabled = true;
                }
                // Types 0 and 1 take a single duration plus the limit picker, and both are refused
                // for variable schedules while editing.
                if (DdlTipo.SelectedIndex < 2)
                {
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;
                    LblLimite.Visible = true;
                    DtpLimite.Visible = true;
                    // In this mode DtpInicio holds a length of time, read as minutes past midnight
                    // of 1900-01-01. For example, 01:30 means 90 minutes.
                    DtpInicio.CustomFormat = "HH:mm";
                    // The refusal applies only while saving is possible. Browsing a stored
                    // sanction on a variable schedule just displays it.
                    if (TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                    {
                        ToolTipSanciones.Active = true;
                        // Each balloon in the form is shown twice, first with empty text and then
                        // with the message, anchored at the right edge and half the height of the
                        // target control.
                        ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        ToolTipSanciones.Show("No aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        DtpInicio.Enabled = false;
                        DatosValidos = false;
                    }
                    else
                    {
                        ToolTipSanciones.Active = false;
                        DatosValidos = true;
                        DtpInicio.Enabled = true;
                    }
                }
                else if (DdlTipo.SelectedIndex == 4)
                {
                    // Type 4 uses both clock pickers. The end-after-start rule lives in
                    // DtpHorarios_Validating, and the day-off and overlap rules live in
                    // ValidarHorario.
                    DtpFin.Visible = true;
                    LblFin.Visible = true;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;
                    LblLimite.Visible = true;
                    DtpLimite.Visible = true;
                    // Here DtpInicio is a clock time paired with DtpFin.
                    DtpInicio.CustomFormat = "hh:mm tt";
                    ToolTipSanciones.Active = false;
                    DatosValidos = true;
                }
                else if (DdlTipo.SelectedIndex == 5)
                {
                    // Type 5 shows only the duration picker with no limit. Its refusal is the
                    // reverse of types 0 and 1: it is refused unless the schedule is variable.
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;
                    DtpInicio.CustomFormat = "HH:mm";
                    if (!TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                    {
                        ToolTipSanciones.Active = true;
                        ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        ToolTipSanciones.Show("Solo aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        DtpInicio.Enabled = false;
                        DatosValidos = false;
                    }
                    else
                    {
                        ToolTipSanciones.Active = false;
                        DatosValidos = true;
                        DtpInicio.Enabled = true;
                    }
                }
                else
                {
                    // Types 2 and 3 take no time, so the pickers and the time label are hidden and
                    // the verdict starts as valid. Type 3 gets no further test in this handler.
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = false;
                    DtpInicio.Visible = false;
                    ToolTipSanciones.Active = false;
                    DatosValidos = true;
                    if (DdlTipo.SelectedIndex == 2)
                    {
                        // A second type 2 sanction is refused for the same day. Otherwise the
                        // schedule check also requires a meal break.
                        if (BuscarSancionSalidaComer())
                        {
                            ToolTipSanciones.Active = true;
                            ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            ToolTipSanciones.Show("Ya existe la sanción", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            DtpInicio.Enabled = false;
                            DatosValidos = false;
                        }
                        else
                        {
                            ValidarHorario();
                            if (TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                            {
                                ToolTipSanciones.Active = true;
                                ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                                ToolTipSanciones.Show("No aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                                DtpInicio.Enabled = false;
                                DatosValidos = false;
                            }
                            else
                            {
                                ToolTipSanciones.Active = false;
                                DatosValidos = true;
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Failures from the schedule or sanction queries called by this handler are
                // reported here and leave DatosValidos as it was last set.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        private void DgvListaSanciones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opening Datos raises the tab handler, which fills the fields from the selected row
            // unless an edit is open.
            TabControlSanciones.SelectedIndex = 1;
        }
        /// <summary>
        /// Type 4 requires the end to be strictly later than the start. Full DateTime values are
        /// compared, so the date part of both pickers counts.
        /// </summary>
        private void DtpHorarios_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                Cursor = Cursors.WaitCursor;
                // sender is the end picker, both when its Validating event raises this and when
                // AsignarValores calls it for type 4.
                DateTimePicker temporal = (DateTimePicker)sender;
                DateTime horaFinal = new DateTime();
                DateTime horaInicio = new DateTime();
                horaFinal = temporal.Value;
                horaInicio = DtpInicio.Value;
                if (DateTime.Compare(horaFinal, horaInicio) <= 0)
                {
                    ToolTipSanciones.Show("", temporal, temporal.Width, temporal.Height / 2, 3000);
                    ToolTipSanciones.Show("Por favor verifique que la hora final sea mayo que la inicial.", temporal, temporal.Width, temporal.Height / 2, 3000);
                    // e.Cancel is not set. The refusal is carried only by the tooltip, the
                    // returned focus and DatosValidos, which AsignarValores checks right after
                    // calling this.
                    temporal.Focus();
                    DatosValidos = false;
                }
                else
                {
                    DatosValidos = true;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Each time change reruns the type handler and then the schedule check, so the schedule
        /// check's verdict is the one left. Each run loads the schedule and four months of records.
        /// </summary>
        private void DtpGenerico_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The type handler never reads its arguments, so null is passed. It reassigns
                // ClaveHorario for the selected day before ValidarHorario uses it.
                DdlTipo_SelectedIndexChanged(null, null);
                ValidarHorario();
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs the date checks in order and returns at the first failure: blocked weekday,
        /// holiday, schedule, permission, and finally existing sanction. It is also called directly
        /// with null arguments; sender and e are never read. It does nothing until an employee is
        /// chosen.
        /// </summary>
        private void McaFecha_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Without an employee there is no schedule to read, so DatosValidos keeps whatever the
            // previous check left.
            if (ClaveEmpleado == 0)
            {
                return;
            }
            // The schedule key is chosen by day exactly as in the type handler, because the
            // schedule check further down calls CalcularFechas.
            DateTime date = this.McaFecha.SelectionEnd;
            if (Convert.ToDateTime(date.ToString("dd-MM-yyyy")) < FechaActualizacion)
            {
                ClaveHorario = ClaveHorarioAnterior;
            }
            else
            {
                ClaveHorario = ClaveHorarioActual;
            }
            Boolean selecionInvalida;
            String mensaje;
            //VALIDAMOS EL RANGO DE FECHAS
            Funcion.ReiniciarToolTip(ref ToolTipSanciones);
            // Message for a blocked weekday. mensaje is reassigned before each later check, so
            // each refusal names its own reason.
            mensaje = "Por favor, verifique que la selección no empiece o termine en días no laborales";
            selecionInvalida = false;
            // Type 4 is work on a day of rest, so the weekday and holiday rules skip it. The
            // Settings weekday flags mark days on which no sanction may be placed.
            // MaxSelectionCount is 1, so start and end are the same day and one branch decides.
            if (DdlTipo.SelectedIndex != 4)
            {
                if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Friday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Friday)
                {
                    // Example: with the Viernes setting true, any Friday is refused for every type
                    // except 4. With Martes false, a Tuesday passes on to the holiday check.
                    if (Properties.Settings.Default.Viernes)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Monday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Monday)
                {
                    if (Properties.Settings.Default.Lunes)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Saturday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Saturday)
                {
                    if (Properties.Settings.Default.Sabado)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Sunday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (Properties.Settings.Default.Domingo)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Thursday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Thursday)
                {
                    if (Properties.Settings.Default.Jueves)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Tuesday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Tuesday)
                {
                    if (Properties.Settings.Default.Martes)
                    {
                        selecionInvalida = true;
                    }
                }
                else if (this.McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Wednesday || this.McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Wednesday)
                {
                    if (Properties.Settings.Default.Miercoles)
                    {
                        selecionInvalida = true;
                    }
                }
            }
            if (selecionInvalida)
            {
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                ToolTipSanciones.Show(mensaje, this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                DatosValidos = false;
                return;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            // The whole holiday list is loaded on every call, with a new, unfilled
            // DiasFeriadosInfo as the filter.
            DiasFeriadosControl ControlDiasFestivos = new DiasFeriadosControl();
            List<DiasFeriadosInfo> ListaDiasFeriados = ControlDiasFestivos.Cargar(new DiasFeriadosInfo());
            mensaje = "Por favor, verifique que la fecha no se empalme con un día festivo";
            foreach (DiasFeriadosInfo DiasFeriados in ListaDiasFeriados)
            {
                // Holidays are matched on the exact DateTime. MonthCalendar selections carry no
                // time of day, so only holidays stored at midnight match.
                if (DdlTipo.SelectedIndex != 4 && DateTime.Compare(this.McaFecha.SelectionStart, DiasFeriados.Fecha) == 0)
                {
                    selecionInvalida = true;
                    break;
                }
            }
            if (selecionInvalida)
            {
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                ToolTipSanciones.Show(mensaje, this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                DatosValidos = false;
                return;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            // ValidarHorario shows its own tooltip and sets DatosValidos, so only its result is
            // needed here.
            selecionInvalida = ValidarHorario();
            if (selecionInvalida)
            {
                return;
            }
            // VALIDAMOS SI EL EMPLEADO TIENE OTROS PERMISOS ASIGNADOS PARA ESA FECHA
            PermisoControl ControlPermiso = new PermisoControl();
            // The filter carries the window bounds in FechaCreacion and FechaActualizacion, the
            // same way the sanction queries in this form do.
            PermisoInfo Filtro = new PermisoInfo();
            {
                // Loads permissions from one month before to one month after the selection. Only
                // those whose range fully contains the selected day block it.
                Filtro.FechaCreacion = this.McaFecha.SelectionStart.AddMonths(-1);
                Filtro.FechaActualizacion = this.McaFecha.SelectionEnd.AddMonths(1);
                Filtro.ClaveEmpleado = ClaveEmpleado;
            }
            List<PermisoInfo> ListaPermiso = ControlPermiso.Cargar(Filtro);
            Filtro.Dispose();
            ControlPermiso.Dispose();
            // Indexed by Permiso.TipoPermiso, so its order must follow the stored permission
            // codes. Codes not listed in the switch below neither block nor add text.
            string[] tipoPermiso = new string[] {
                        "Llegar tarde",
                        "Salir temprano",
                        "Salida personal",
                        "No asistir al trabajo sin goce de sueldo",
                        "No asistir al trabajo con goce de sueldo",
                        "Tiempo Extra",
                        "Tiempo Extra (H. Variable)",
                        "Incapacidad",
                        "Periodo de vacaciones",
                        "Acumular tiempo laboral (H. Variable)",
                        "Acumular tiempo laboral (H. Variable)",
                        "Tomar tiempo de comida como laboral",
                        ""
                };
            mensaje = "Por favor, verifique que la selección no se empalme con un permiso: \n";
            // Appending midnight to the short date drops the time of day, so only whole days are
            // compared.
            DateTime fechaInicio = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " 00:00:00");
            DateTime fechaFinal = Convert.ToDateTime(this.McaFecha.SelectionEnd.ToShortDateString() + " 00:00:00");
            // With no permissions in the window, DatosValidos stays true from the holiday step and
            // the chain goes straight to SancionExistente.
            if (ListaPermiso.Count > 0)
            {
                foreach (PermisoInfo Permiso in ListaPermiso)
                {
                    // Every overlapping permission is appended to the message before it is shown.
                    if (DateTime.Compare(fechaInicio, Permiso.FechaInicio) >= 0 && DateTime.Compare(fechaFinal, Permiso.FechaFin) <= 0)
                    {
                        // Example: a code 8 permission from the 1st to the 10th of a month, with
                        // the 5th selected, appends "Periodo de vacaciones" and its two short
                        // dates. The day is then refused once the loop ends.
                        switch (Permiso.TipoPermiso)
                        {
                            case 0:
                            mensaje += tipoPermiso[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                            selecionInvalida = true;
                            break;
                            case 1:
                            mensaje += tipoPermiso[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                            selecionInvalida = true;
                            break;
                            case 2:
                            mensaje += tipoPermiso[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                            selecionInvalida = true;
                            break;
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            mensaje += tipoPermiso[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                            selecionInvalida = true;
                            break;
                            case 11:
                            mensaje += "" + tipoPermiso[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                            selecionInvalida = true;
                            break;
                        }
                    }
                }
                if (selecionInvalida)
                {
                    ToolTipSanciones.Active = true;
                    ToolTipSanciones.Show("", this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                    ToolTipSanciones.Show(mensaje, this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                    DatosValidos = false;
                    return;
                }
                else
                {
                    DatosValidos = true;
                    ToolTipSanciones.Active = false;
                }
            }
            // This is the last check, and its verdict is what remains in DatosValidos.
            SancionExistente();
        }
        /// <summary>
        /// While TipoOperacion is 1 the user stays on Datos. Otherwise opening Datos fills the
        /// fields from the selected grid row. Assigning SelectedIndex its current value raises no
        /// event, so other code sets 0 then 1 to force this reload.
        /// </summary>
        private void TabControlSanciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TipoOperacion == 1)
            {
                TabControlSanciones.SelectedIndex = 1;
                return;
            }
            // The Datos page is recognised by its caption, so its text must stay "Datos" for the
            // fields to load.
            if (TabControlSanciones.SelectedTab.Text.Equals("Datos"))
            {
                if (TipoOperacion == 0 || RegistroNuevo == 0)
                {
                    if (DgvListaSanciones.SelectedRows.Count == 1)
                    {
                        // BuscarSancion returns null for a key missing from SancionesCargados.
                        // Reading Motivo then throws out of this handler.
                        SancionInfo sancion = BuscarSancion();
                        this.TxtMotivo.Text = sancion.Motivo;
                        ClaveSancion = sancion.ClaveSancion;
                        this.McaFecha.SelectionRange = new SelectionRange(sancion.Fecha, sancion.Fecha);
                        // Kept so that SancionExistente can skip the clash test when an edit keeps
                        // this same date.
                        FechaInicioActual = sancion.Fecha;
                        // Setting the index runs the type handler before the times below are
                        // filled in.
                        this.DdlTipo.SelectedIndex = sancion.TipoSancion;
                        // The stored start goes in first. For types 0 and 1 it is replaced below
                        // by the duration, shown as a time of day.
                        DtpInicio.Value = sancion.HoraInicio;
                        DateTime TiempoSancionada = new DateTime(1900, 1, 1, 0, 0, 0);
                        // Types 0 and 1 store only a duration, shown in DtpInicio as time past
                        // midnight; Duracion 90 shows 01:30. Other types show HoraInicio plus
                        // Duracion as the end time.
                        if (sancion.TipoSancion < 2)
                        {
                            TiempoSancionada = new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(sancion.Duracion);
                            this.DtpInicio.Value = TiempoSancionada;
                        }
                        else
                        {
                            TiempoSancionada = sancion.HoraInicio.AddMinutes(sancion.Duracion);
                            this.DtpFin.Value = TiempoSancionada;
                        }
                        DtpLimite.Value = sancion.Limite;
                        // DtpFin ends up holding TiempoSancionada for every type, but it is
                        // visible only for type 4, where it shows HoraInicio plus Duracion. For
                        // example, 09:00 with Duracion 270 shows 13:30.
                        this.DtpFin.Value = TiempoSancionada;
                        this.TxtPersona.Text = sancion.PersonaAutoriza;
                        this.txtComentario.Text = sancion.Comentario;
                        sancion.Dispose();

                    }
                }
            }
        }
        private void DgvListaElementos_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Enter on the grid opens Datos the same way a double click does.
                if (e.KeyCode == Keys.Enter)
                {
                    this.TabControlSanciones.SelectedIndex = 1;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //Controles de barra de operaciones
        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Searching needs a chosen employee, and the search is limited to that employee. The
            // chosen row's first cell is the sanction key.
            if (ClaveEmpleado < 1)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                ToolTipSanciones.Show("Por favor ingrese el nombre del empleado", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                return;
            }
            else
            {
                // As with the employee search, the pick is read back from this form's Tag once the
                // modal dialog closes.
                Busquedas ControlBusquedas = new Busquedas(this, "sanciones", false, "Sanciones", ClaveEmpleado);
                ControlBusquedas.ShowDialog();
                if (this.Tag != null)
                {
                    DataGridViewRow rowSeleccionado = (DataGridViewRow)Tag;
                    // short.Parse caps the key at 32767, and a larger value throws out of this
                    // handler.
                    CargarBusqueda(short.Parse(rowSeleccionado.Cells[0].Value.ToString()));
                }
                ControlBusquedas.Dispose();
            }
            Cursor.Current = Cursors.Arrow;
        }
        /// <summary>
        /// Leaves edit mode, reloads the list and returns to the list tab.
        /// </summary>
        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            TipoOperacion = 0;
            TipoOperacion = 0;
            // Returns to browse mode before reloading. RefrescarDatos calls
            // Habilitar_Deshabilitar(true) again at its end.
            Habilitar_Deshabilitar(true);
            ToolTipSanciones.Active = false;
            RefrescarDatos();
            // TipoOperacion is already 0, so the tab handler does not hold the user on Datos.
            TabControlSanciones.SelectedIndex = 0;
        }
        private void TsbEditar_Click(object sender, EventArgs e)
        {
            if (this.DgvListaSanciones.SelectedRows.Count == 1)
            {
                RegistroNuevo = 0;
                // The tab switch must come before TipoOperacion becomes 1, because the tab handler
                // loads the selected row only while it is not 1.
                TabControlSanciones.SelectedIndex = 1;
                // RegistroNuevo 0 keeps Habilitar_Deshabilitar from clearing the fields that the
                // tab switch just loaded.
                Habilitar_Deshabilitar(false);
                TipoOperacion = 1;
            }
            else
            {
                Funcion.MensajeCronox("Por favor, seleccione la sanción", MensajeTipoCronox.Alerta);
            }
        }
        /// <summary>
        /// Asks for confirmation first. A failed parse of the hidden Clave cell or a failed delete
        /// both show the same message.
        /// </summary>
        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.DgvListaSanciones.SelectedRows.Count == 1)
                {
                    if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        SancionControl Control = new SancionControl();
                        SancionInfo Filtro = new SancionInfo();
                        // The hidden Clave cell holds the key as text, written by RefrescarDatos
                        // from ClaveSancion.
                        Filtro.ClaveSancion = short.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());
                        Control.Borrar(Filtro);
                        Funcion.MensajeCronox("Se ha eliminado con éxito la sanción.", MensajeTipoCronox.Información);
                        // The reload drops the deleted row, and returning to the list keeps Datos
                        // from showing it.
                        RefrescarDatos();
                        TabControlSanciones.SelectedIndex = 0;
                    }
                }
                else
                {
                    Funcion.MensajeCronox("Debes seleccionar el nombre de la sanción", MensajeTipoCronox.Alerta);
                }
            }
            catch (SystemException)
            {
                Funcion.MensajeCronox("No es posible eliminar el sanción", MensajeTipoCronox.Alerta);
            }
        }
        /// <summary>
        /// Each of the three calls overwrites DatosValidos, so the type handler's verdict is tested
        /// together with a fresh SancionExistente. AsignarValores then repeats the field checks one
        /// at a time.
        /// </summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                TxtTexto_Validating(this.TxtNombre, new CancelEventArgs());
                McaFecha_DateSelected(null, null);
                DdlTipo_SelectedIndexChanged(null, null);
                if (DatosValidos && !SancionExistente())
                {
                    if (AsignarValores())
                    {
                        int RegistroSeleccionado = 0;
                        Funcion.MensajeCronox("Se ha guardado con éxito la sanción.", MensajeTipoCronox.Información);
                        ToolTipSanciones.Active = false;
                        // The position is read before RefrescarDatos reloads the grid, and the row
                        // at that position is reselected.
                        if (RegistroNuevo == 0)
                        {
                            RegistroSeleccionado = this.DgvListaSanciones.SelectedRows[0].Index;
                        }
                        RefrescarDatos();
                        // A new record returns to the list. An edit reselects its row position and
                        // reopens Datos so the saved values are shown.
                        if (RegistroNuevo == 1)
                        {
                            TipoOperacion = 0;
                            TabControlSanciones.SelectedIndex = 0;
                        }
                        else
                        {
                            TipoOperacion = 0;
                            this.DgvListaSanciones.Rows[RegistroSeleccionado].Cells[1].Selected = true;
                            // Switching to 0 and then 1 forces the tab handler to reload the saved
                            // values.
                            TabControlSanciones.SelectedIndex = 0;
                            TabControlSanciones.SelectedIndex = 1;
                        }
                    }
                    else if (DatosValidos)
                    {
                        // Reached only when the checks passed but AsignarValores still returned
                        // false, which happens when the save itself threw. Failed checks have
                        // already shown their own tooltip.
                        Funcion.MensajeCronox(" No ha sido posible guardar el sanción.", MensajeTipoCronox.Alerta);
                    }
                }
            }
            catch (System.SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            if (ClaveEmpleado < 1)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                ToolTipSanciones.Show("Por favor ingrese el nombre del empleado", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                return;
            }
            // TipoOperacion is set before the tab switch, so no grid row is loaded into the
            // fields. ClaveSancion 0 and RegistroNuevo 1 mark a new record.
            TipoOperacion = 1;
            ClaveSancion = 0;
            RegistroNuevo = 1;
            // A new sanction starts on today's date. The type handler later copies SelectionStart
            // into SelectionEnd anyway.
            McaFecha.SelectionStart = DateTime.Today;
            McaFecha.SelectionEnd = DateTime.Today;
            // Control_Enter ran before edit mode began and gave the focused field the non-editable
            // color, so the field is recolored here.
            if (TxtMotivo.Focused)
            {
                TxtMotivo.BackColor = Properties.Settings.Default.ColorEditable;
            }
            if (TxtPersona.Focused)
            {
                TxtPersona.BackColor = Properties.Settings.Default.ColorEditable;
            }
            TabControlSanciones.SelectedIndex = 1;
            // Runs after the tab switch. With RegistroNuevo 1 it clears the fields and resets the
            // type to 0, which raises the type handler if the index changes.
            Habilitar_Deshabilitar(false);
        }
        private void TsbReporte_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Opens the report filter dialog modally with this form as owner. Nothing is read
                // back from it.
                Filtros ReporteFiltros = new Filtros("Sanciones", false);
                ReporteFiltros.ShowDialog(this);
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while unsaved edits are possible.
            if (this.TsbGuardar.Visible)
            {
                if (Funcion.MensajeCronox("Los cambios se perderán, ¿está seguro de salir?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    Dispose();
                    Close();
                }
            }
            else
            {
                Dispose();
                Close();
            }
        }

        //Controles de formulario
        private void Sanciones_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes these keys to the form first. Toolbar shortcuts act only while
            // browsing and F12 only while editing. Escape cancels an open edit, otherwise it
            // exits.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // A disabled Nuevo button is taken to mean edit mode, so Escape cancels the
                    // edit. Otherwise it runs the exit path with its confirmation rule.
                    if (!TsbNuevo.Enabled)
                    {
                        TsbCancelar_Click(this.TsbCancelar, e);
                    }
                    else
                    {
                        TsbSalir_Click(TsbSalir, e);
                    }
                    break;
                case Keys.F1:
                    Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;
                case Keys.F2:
                    if (!TsbGuardar.Visible && this.TsbNuevo.Enabled)
                    {
                        TsbNuevo_Click(TsbNuevo, e);
                    }
                    break;
                case Keys.F3:
                    if (!TsbGuardar.Visible && TsbEditar.Enabled)
                    {
                        TsbEditar_Click(TsbEditar, e);
                    }
                    break;
                case Keys.F4:
                    if (!TsbGuardar.Visible && TsbEliminar.Enabled)
                    {
                        TsbEliminar_Click(TsbEliminar, e);
                    }
                    break;
                case Keys.F5:
                    if (!TsbGuardar.Visible && TsbBuscar.Enabled)
                    {
                        TsbBuscar_Click(TsbBuscar, e);
                    }
                    break;
                case Keys.F6:
                    if (!TsbGuardar.Visible && TsbReporte.Enabled)
                    {
                        TsbReporte_Click(TsbReporte, e);
                    }
                    break;
                case Keys.F12:
                    if (TsbGuardar.Visible)
                    {
                        TsbGuardar_Click(TsbGuardar, e);
                    }
                    break;
            }
        }
        private void Sanciones_Load(object sender, EventArgs e)
        {
            this.ToolTipSanciones.IsBalloon = true;
            this.ToolTipSanciones.ToolTipIcon = ToolTipIcon.Error;
            this.ToolTipSanciones.ToolTipTitle = "Campo Obligatorio";
            // Browse mode comes first: toolbar on, Save and Cancel hidden, fields read-only.
            Habilitar_Deshabilitar(true);
            Funcion.Restricciones(this, "Sanciones");
            // Raises the type handler. Index 0 never reaches CalcularFechas, which needs an
            // employee's schedule.
            this.DdlTipo.SelectedIndex = 0;
            this.TxtMotivo.BackColor = System.Drawing.Color.White;
            this.TxtPersona.BackColor = System.Drawing.Color.White;
            this.DdlTipo.BackColor = System.Drawing.Color.White;
            this.DtpInicio.BackColor = System.Drawing.Color.White;
            this.DtpFin.BackColor = System.Drawing.Color.White;
        }
        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            //Con PicBarra_MouseDown se obtiene la barra de titulo para realizar cambios a la posicion del Formulario
            ReleaseCapture();
            // The picture box holds mouse capture after MouseDown. Releasing it first lets the
            // system move loop take over, so dragging the bar moves the form.
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
        /// <summary>
        /// Wired to TxtNombre's Validating event, and called directly by AsignarValores and
        /// TsbGuardar_Click for the other boxes. sender must be a TextBox, since it is cast and its
        /// Name picks the message.
        /// </summary>
        private void TxtTexto_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                String Mensaje = "";
                TextBox TxtSeleccionado = (TextBox)sender;
                // The message is chosen by control name, so any other name leaves it empty and the
                // balloon shows no text.
                switch (TxtSeleccionado.Name)
                {
                    case "TxtNombre":
                        Mensaje = "Por favor ingrese el nombre del empleado";
                        break;
                    case "TxtPersona":
                        Mensaje = "Por favor ingrese el nombre de la persona que atoriza la sanción";
                        break;
                    case "TxtMotivo":
                        Mensaje = "Por favor ingrese el motivo por el cual se extiende la sanción";
                        break;
                    case "txtComentario":
                        Mensaje = "Por favor ingrese un comentario por el cual se extiende la sanción";
                        break;
                }
                // Empty text counts as missing only while TipoOperacion is 1. TxtNombre is
                // read-only, so focus is not moved to it.
                if (TxtSeleccionado.Text == String.Empty && TipoOperacion == 1)
                {
                    ToolTipSanciones.Active = true;
                    ToolTipSanciones.Show("", TxtSeleccionado, TxtSeleccionado.Width, TxtSeleccionado.Height / 2, 3000);
                    ToolTipSanciones.Show(Mensaje, TxtSeleccionado, TxtSeleccionado.Width, TxtSeleccionado.Height / 2, 3000);
                    if (!TxtSeleccionado.Name.Equals("TxtNombre"))
                    {
                        TxtSeleccionado.Focus();
                    }
                    DatosValidos = false;
                }
                else
                {
                    ToolTipSanciones.Active = false;
                    // Non-empty text, or any text while browsing, counts as valid and hides the
                    // tooltip.
                    DatosValidos = true;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }
        /// <summary>
        /// Same as Control_Leave, but wired only to txtComentario.
        /// </summary>
        private void txtComentario_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control control = (Control)sender;
                control.BackColor = System.Drawing.Color.White;
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same coloring rule as Control_Enter, wired only to txtComentario.
        /// </summary>
        private void txtComentario_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control control = (Control)sender;
                if (TsbGuardar.Visible)
                {
                    if (!control.Name.Equals("TxtNombre"))
                    {
                        control.BackColor = Properties.Settings.Default.ColorEditable;
                    }
                    else
                    {
                        control.BackColor = Properties.Settings.Default.ColorNoEditable;
                    }
                }
                else
                {
                    control.BackColor = Properties.Settings.Default.ColorNoEditable;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //Implementacion de los metodos de la accion a la base de datos
        public bool AsignarValores()
        {
            // Builds the sanction from the form and saves it. It returns false at the first failed
            // check, leaving that check's tooltip showing, or when saving throws. ClaveSancion 0
            // marks a new record.
            SancionInfo sancion = new SancionInfo();
            if (RegistroNuevo == 1)
            {
                sancion.ClaveSancion = 0;
            }
            else
            {
                // For an edit, the key is read from the selected grid row rather than from
                // ClaveSancion. Both come from the same row when Datos was opened.
                sancion.ClaveSancion = short.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());
            }
            TxtTexto_Validating(this.TxtNombre, new CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            sancion.ClaveEmpleado = ClaveEmpleado;
            TxtTexto_Validating(this.TxtMotivo, new CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            sancion.Motivo = TxtMotivo.Text;
            TxtTexto_Validating(this.txtComentario, new CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            sancion.Comentario = this.txtComentario.Text;
            // Reruns the whole date chain, ending with SancionExistente, so a blocked day,
            // holiday, schedule conflict, permission or clash stops the save here.
            McaFecha_DateSelected(this.McaFecha, null);
            if (!DatosValidos)
            {
                return false;
            }
            // SelectionStart is stored, and the type handler keeps SelectionEnd equal to it.
            sancion.Fecha = this.McaFecha.SelectionStart;
            sancion.TipoSancion = this.DdlTipo.SelectedIndex;
            ArrayList fechas;
            DateTime fechaInicio;
            DateTime fechaFinal;
            DateTime horarioInicial;
            DateTime horarioFinal;
            DateTime HorarioNuevoInicial;
            DateTime HorarioNuevoFinal;
            //VALIDAMOS SI LA SANCION ES ENTRADA, SALIDA U HORAS ADICIONALES (H. VARIABLE)
            if (DdlTipo.SelectedIndex < 2 || DdlTipo.SelectedIndex==5)
            {
                fechas = CalcularFechas(true);
                // Variable schedules reach only the type 5 branch here, since the type handler
                // refuses types 0 and 1 for them.
                if (!TipoHorario.Equals("Variable"))
                {
                    if (DdlTipo.SelectedIndex == 0)
                    {
                        fechaInicio = (DateTime)fechas[0];
                        // fechas[0] is the shift start on the selected day. For example, 08:00
                        // with 01:30 stores HoraInicio 06:29 and Duracion 90.
                        DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaInicio.AddMinutes(-1).ToShortTimeString());
                        // Turns the duration in DtpInicio into minutes from its own midnight. For
                        // example, 1900-01-01 02:15 gives 135.
                        DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                        HorarioNuevoInicial = fechaHorario.AddMinutes(-MinutosIntermedios);
                        sancion.HoraInicio = HorarioNuevoInicial;
                        sancion.Duracion = MinutosIntermedios;
                    }
                    else if (DdlTipo.SelectedIndex == 1)
                    {
                        // The local names do not follow the slots. horarioInicial is [1], the
                        // selected day's end, and horarioFinal is [2], the previous day's start.
                        fechaFinal = (DateTime)fechas[0];
                        horarioInicial = (DateTime)fechas[1];
                        horarioFinal = (DateTime)fechas[2];
                        HorarioNuevoFinal = (DateTime)fechas[3];
                        // fechas[5] is 1 when the previous day had a shift. If that shift ended on
                        // a later day than it began, the start counts from its end (fechas[3])
                        // rather than from the selected day's end.
                        if (((int)fechas[5]) == 1)
                        {
                            // Only the Day numbers are compared, so equal days mean the previous
                            // shift ended on its own date. ValidarHorario applies the same split.
                            if (HorarioNuevoFinal.Day - horarioFinal.Day == 0)
                            {
                                // fechas[1] is the end of the selected day's shift; the sanction
                                // starts one minute after it.
                                sancion.HoraInicio = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + horarioInicial.AddMinutes(1).ToShortTimeString());
                                DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                                sancion.Duracion = MinutosIntermedios;
                            }
                            else
                            {
                                sancion.HoraInicio = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + HorarioNuevoFinal.AddMinutes(1).ToShortTimeString());
                                DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                                sancion.Duracion = MinutosIntermedios;
                            }
                        }
                        else
                        {
                            // With no shift the day before, the start is one minute after the
                            // selected day's end. For example, an end of 17:00 with 02:00 stores
                            // HoraInicio 17:01 and Duracion 120.
                            sancion.HoraInicio = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + horarioInicial.AddMinutes(1).ToShortTimeString());
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            sancion.Duracion = MinutosIntermedios;
                        }
                    }
                }
                else if (DdlTipo.SelectedIndex == 5)
                {
                    // Type 5 stores only the duration.
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    sancion.Duracion = MinutosIntermedios;
                }
            }//VALIDAMOS SI LA SANCION ES VENIR EN DIA DE DESCANSO
            else if (DdlTipo.SelectedIndex == 4)
            {
                DtpHorarios_Validating(this.DtpFin, new CancelEventArgs());
                if (!DatosValidos)
                {
                    return false;
                }
                // Type 4 keeps clock times. The duration is the gap between the pickers, and
                // Limite comes from DtpLimite.
                sancion.HoraInicio = DtpInicio.Value;
                DateTime horaFin = DtpFin.Value;
                // Example: 09:00 to 13:30 on the same date gives Duracion 270.
                DiferenciaFechas(sancion.HoraInicio, horaFin);
                sancion.Duracion = MinutosIntermedios;
                sancion.Limite = DtpLimite.Value;
            }
            // The authorizer is checked last, after the type-specific values, so an empty name
            // still stops the save with its own tooltip.
            TxtTexto_Validating(this.TxtPersona, new CancelEventArgs());
            if (!DatosValidos)
            {
                return false;
            }
            sancion.PersonaAutoriza = this.TxtPersona.Text;
            // Creator and updater names both come from the same setting on every save.
            sancion.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
            sancion.NombreUsuarioActualizo = Properties.Settings.Default.NombreUsuario;
            try
            {
                SancionControl Control = new SancionControl();
                // A throw from Guardar is reported and turned into false. finally disposes the
                // SancionInfo on every path that reaches the try.
                Control.Guardar(sancion);
                Control.Dispose();
                return true;
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
            finally
            {
                sancion.Dispose();
            }
        }
        /// <summary>
        /// Find returns null when the selected key is not in SancionesCargados.
        /// </summary>
        private SancionInfo BuscarSancion()
        {
            SancionInfo RegistroEncontrado = SancionesCargados.Find(
               delegate (SancionInfo sancion)
               {
                   // The selected key cell is parsed for each item compared, so a non-numeric cell
                   // throws out of Find.
                   return sancion.ClaveSancion == int.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());
               }
               );
            return RegistroEncontrado;
        }
        /// <summary>
        /// True when a type 2 sanction exists for the employee with fechasHorario[1], the end of
        /// the selected day's shift, as both bounds. With no shift that slot holds today.
        /// </summary>
        private Boolean BuscarSancionSalidaComer()
        {
            // Needs ClaveHorario already set for the selected day, as the type handler does before
            // calling this. Only slot [1] of the result is used.
            ArrayList fechasHorario = CalcularFechas(true);
            SancionControl ControlSancion = new SancionControl();
            SancionInfo Filtro = new SancionInfo();
            // As in the other sanction queries here, FechaCreacion and FechaActualizacion of the
            // filter carry the date bounds.
            Filtro.FechaCreacion = (DateTime)fechasHorario[1];
            Filtro.FechaActualizacion = (DateTime)fechasHorario[1];
            Filtro.ClaveEmpleado = ClaveEmpleado;
            Filtro.TipoSancion = 2;
            List<SancionInfo> ListaSanciones = ControlSancion.Cargar(Filtro);
            Filtro.Dispose();
            ControlSancion.Dispose();
            // The sanction being edited does not count against itself.
            if (ListaSanciones.Exists(delegate (SancionInfo sancion) { return sancion.ClaveSancion != ClaveSancion; }))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the schedule around one day, read by position. [0] and [1] are the start and end
        /// on the evaluated day, and [2] and [3] are the same for the day before. [4] and [5] are 1
        /// when each of those days has an enabled entry; otherwise they are 0 and the matching
        /// dates stay at today. [6] is the schedule type, [7] whether the evaluated day has a meal
        /// break, and [8] is FinDia. limiteInicial picks SelectionStart, otherwise SelectionEnd.
        /// Every call reloads the schedule and the attendance records.
        /// </summary>
        private ArrayList CalcularFechas(Boolean limiteInicial)
        {
            // Slots hold mixed types, so callers must cast each one to the type it was added with.
            // [0] to [3] are DateTime, [4], [5] and [8] are int, [6] is String and [7] is Boolean.
            ArrayList FechasSeleccionadas = new ArrayList();
            int NumeroHorario = 0;
            int Indice = 0;
            int ControlDiaActual = 0;
            int ControlDiaFecha=0;
            int IntervaloHorario = 0;
            // Index 0 of ExisteHorario, and of HorarioFecha's first dimension, is the evaluated
            // day; index 1 is the day before.
            int[] ExisteHorario = new int[2];
            String TipoHorario = String.Empty;
            Boolean TieneComida = false;
            int FinDia = 0;
            DateTime FechaActual;
            DateTime FechaEvaluar = new DateTime();
            DateTime[,] HorarioFecha = new DateTime[2, 2];
            for (Indice = 0; Indice < 2; Indice++)
            {
                HorarioFecha[Indice, 0] = DateTime.Today;
                HorarioFecha[Indice, 1] = DateTime.Today;
                ExisteHorario[Indice] = 0;
            }
            if (limiteInicial)
            {
                FechaEvaluar = McaFecha.SelectionStart;
            }
            else
            {
                FechaEvaluar = McaFecha.SelectionEnd;
            }
            // The schedule is looked up by ClaveHorario, so the caller's choice of current or
            // previous key decides which schedule is read.
            HorarioControl ControlHorario = new HorarioControl();
            HorarioInfo FiltroHorario = new HorarioInfo();
            FiltroHorario.CargarTiemposHorario = 1;
            FiltroHorario.ClaveHorario = ClaveHorario;
            List<HorarioInfo> ListaHorario = ControlHorario.Cargar(FiltroHorario);
            // The schedule query must return at least one row; an empty list throws here.
            TipoHorario = ListaHorario[0].TipoHorario;
            CargarDatos();
            // Two passes: Indice 0 tests the evaluated day and Indice 1 the day before, each as
            // FechaEvaluar.AddDays(-Indice).
            for (Indice = 0; Indice < 2; Indice++)
            {
                // Takes the last record in list order that is dated strictly before the day and
                // has TipoEvento 0. Its NumeroHorarioActual is the rotation number to count from.
                // With no such record the rotation number falls back to 1.
                RegistroInfo RegistroI = RegistrosCargadosNoMostrar.FindLast(registroI => DateTime.Compare(registroI.Fecha, FechaEvaluar.AddDays(-Indice)) < 0 && registroI.TipoEvento == 0);
                // FechaActual serves as a scratch date. It first holds the record's date and later
                // rebuilds start and end on the day under test.
                if (RegistroI != null)
                {
                    FechaActual = RegistroI.Fecha;
                    // Only schedules typed "Rotativo" advance the rotation. Any other type with a
                    // record uses number 1.
                    if (ListaHorario[0].TipoHorario.Equals("Rotativo"))
                    {
                        // A rotating schedule advances NumeroHorario one step per period elapsed
                        // since that record, wrapping to 1 after NumeroHorarios. CuandoRotar 0
                        // rotates weekly, 1 by half month, and any other value monthly.
                        if (ListaHorario[0].CuandoRotar == 0)
                        {
                            // Both dates are moved back by their weekday numbers, the evaluated
                            // day by one less. DiferenciaFechas then counts the whole days between
                            // them.
                            ControlDiaActual = Funcion.NumeroDiaSemana(FechaActual.DayOfWeek);
                            ControlDiaFecha = Funcion.NumeroDiaSemana(FechaEvaluar.AddDays(-Indice).DayOfWeek);
                            if (ControlDiaActual > 0)
                            {
                                HorarioFecha[Indice, 0] = Convert.ToDateTime(FechaActual.AddDays(-ControlDiaActual).ToShortDateString() + " 00:00:00");
                            }
                            else
                            {
                                HorarioFecha[Indice, 0] = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");
                            }
                            HorarioFecha[Indice, 1] = Convert.ToDateTime(FechaEvaluar.AddDays(-ControlDiaFecha + 1).ToShortDateString() + " 00:00:00");
                            DiferenciaFechas(HorarioFecha[Indice, 0], HorarioFecha[Indice, 1]);
                            // Seven days or fewer is treated as the same rotation week, so the
                            // record's number is used unchanged.
                            if (DiasIntermedios <= 7)
                            {
                                NumeroHorario = RegistroI.NumeroHorarioActual;
                            }
                            else
                            {
                                // Example: 15 days between the week starts gives 2 steps. Starting
                                // from 2 with NumeroHorarios 3, the steps give 3, then wrap to 1.
                                IntervaloHorario = DiasIntermedios / 7;
                                if (IntervaloHorario == 0)
                                {
                                    IntervaloHorario = 1;
                                }
                                NumeroHorario = RegistroI.NumeroHorarioActual;
                                for (int i = 0; i < IntervaloHorario; i++)
                                {
                                    NumeroHorario++;
                                    if (NumeroHorario > ListaHorario[0].NumeroHorarios)
                                    {
                                        NumeroHorario = 1;
                                    }
                                }
                            }
                        }
                        else if (ListaHorario[0].CuandoRotar == 1)
                        {
                            // Half months run from the 1st to the 15th and from the 16th to month
                            // end. The loop walks forward one half at a time until the evaluated
                            // day falls inside, advancing the rotation at each step.
                            ControlDiaActual = FechaActual.Day;
                            ControlDiaFecha = FechaEvaluar.AddDays(-Indice).Day;
                            if (ControlDiaActual >= 1 && ControlDiaActual <= 15)
                            {
                                HorarioFecha[Indice, 0] = new DateTime(FechaActual.Year, FechaActual.Month, 1, 0, 0, 0);
                                HorarioFecha[Indice, 1] = new DateTime(FechaActual.Year, FechaActual.Month, 15, 23, 59, 0);
                            }
                            else
                            {
                                HorarioFecha[Indice, 0] = new DateTime(FechaActual.Year, FechaActual.Month, 16, 0, 0, 0);
                                // The month end is the first day of the next month minus
                                // start.Day. For example, a start of 16 Feb 2023 gives 16 Mar
                                // minus 16 days, which is 28 Feb.
                                HorarioFecha[Indice, 1] = Convert.ToDateTime(HorarioFecha[Indice, 0].AddMonths(1).AddDays(-HorarioFecha[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                            }
                            NumeroHorario = RegistroI.NumeroHorarioActual;
                            // Example: a record on 10 March with number 2 and NumeroHorarios 3,
                            // evaluating 20 April. The halves 16 to 31 March, 1 to 15 April and 16
                            // to 30 April give 3, 1 and 2, so 2 is used.
                            do
                            {
                                if (DateTime.Compare(FechaEvaluar.AddDays(-Indice), HorarioFecha[Indice, 0]) >= 0 && DateTime.Compare(FechaEvaluar.AddDays(-Indice), HorarioFecha[Indice, 1]) <= 0)
                                {
                                    break;
                                }
                                if (HorarioFecha[Indice, 0].Day == 1)
                                {
                                    // From a first half, the next half runs from the 16th to month
                                    // end. From a second half, it runs 15 days from the next 1st.
                                    HorarioFecha[Indice, 0] = Convert.ToDateTime(HorarioFecha[Indice, 1].AddDays(1).ToShortDateString() + " 00:00:00");
                                    HorarioFecha[Indice, 1] = Convert.ToDateTime(HorarioFecha[Indice, 0].AddMonths(1).AddDays(-HorarioFecha[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                                }
                                else
                                {
                                    HorarioFecha[Indice, 0] = Convert.ToDateTime(HorarioFecha[Indice, 1].AddDays(1).ToShortDateString() + " 00:00:00");
                                    HorarioFecha[Indice, 1] = Convert.ToDateTime(HorarioFecha[Indice, 0].AddDays(14).ToShortDateString() + " 23:59:00");
                                }
                                NumeroHorario++;
                                if (NumeroHorario > ListaHorario[0].NumeroHorarios)
                                {
                                    NumeroHorario = 1;
                                }
                            } while (DateTime.Compare(HorarioFecha[Indice, 0], FechaEvaluar.AddDays(-Indice)) < 0);
                        }
                        else
                        {
                            ControlDiaActual = FechaActual.Day;
                            ControlDiaFecha = FechaEvaluar.AddDays(-Indice).Day;
                            // Monthly rotation walks whole months forward from the record's month,
                            // one rotation step per month.
                            HorarioFecha[Indice, 0] = new DateTime(FechaActual.Year, FechaActual.Month, 1, 0, 0, 0);
                            HorarioFecha[Indice, 1] = Convert.ToDateTime(HorarioFecha[Indice, 0].AddMonths(1).AddDays(-HorarioFecha[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                            NumeroHorario = RegistroI.NumeroHorarioActual;
                            // Example: a record in January with number 1 and NumeroHorarios 2,
                            // evaluating a day in March. February gives 2, and March wraps to 1.
                            do
                            {
                                if (DateTime.Compare(FechaEvaluar.AddDays(-Indice), HorarioFecha[Indice, 0]) >= 0 && DateTime.Compare(FechaEvaluar.AddDays(-Indice), HorarioFecha[Indice, 1]) <= 0)
                                {
                                    break;
                                }
                                HorarioFecha[Indice, 0] = HorarioFecha[Indice, 0].AddMonths(1);
                                HorarioFecha[Indice, 1] = Convert.ToDateTime(HorarioFecha[Indice, 0].AddMonths(1).AddDays(-HorarioFecha[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                                NumeroHorario++;
                                if (NumeroHorario > ListaHorario[0].NumeroHorarios)
                                {
                                    NumeroHorario = 1;
                                }
                            } while (DateTime.Compare(HorarioFecha[Indice, 0], FechaEvaluar.AddDays(-Indice)) < 0);
                        }
                    }
                    else
                    {
                        NumeroHorario = 1;
                    }
                }
                else
                {
                    NumeroHorario = 1;
                }
                // The entry must match the weekday number of the evaluated day, the rotation
                // number, and DiaHabilitado 1. With no match, that day counts as having no
                // schedule.
                TiemposHorarioInfo tiempoHorario = ListaHorario[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == Funcion.NumeroDiaSemana(FechaEvaluar.AddDays(-Indice).DayOfWeek) && tiemposHorario.NumeroHorario == NumeroHorario && tiemposHorario.DiaHabilitado == 1);
                if (tiempoHorario != null)
                {
                    if (!TipoHorario.Equals("Variable"))
                    {
                        if (Indice == 0)
                        {
                            // The meal flag is taken only from the evaluated day, never from the
                            // day before.
                            TieneComida = tiempoHorario.Comida;
                        }
                        // Salida is added to Entrada as minutes, so it acts as the shift length.
                        // For non-variable schedules it is also what FinDia reports.
                        HorarioFecha[Indice, 0] = tiempoHorario.Entrada;
                        HorarioFecha[Indice, 1] = tiempoHorario.Entrada.AddMinutes(tiempoHorario.Salida);
                        FinDia = tiempoHorario.Salida;
                        // A Day above 1 is read as the shift ending past midnight. This holds when
                        // Entrada is stored on the first day of a month. For example, Entrada
                        // 22:00 with Salida 480 gives 06:00 on day 2, so the end is moved to the
                        // calendar day after the evaluated day.
                        if (HorarioFecha[Indice, 1].Day>1)
                        {
                            FechaActual = FechaEvaluar.AddDays(-Indice).AddDays(1);
                            FechaActual = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + HorarioFecha[Indice, 1].ToShortTimeString());
                            HorarioFecha[Indice, 1] = FechaActual;
                        }
                        else
                        {
                            FechaActual = FechaEvaluar.AddDays(-Indice);
                            FechaActual = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + HorarioFecha[Indice, 1].ToShortTimeString());
                            HorarioFecha[Indice, 1] = FechaActual;
                        }
                        // The start is placed on the day under test whatever date Entrada is
                        // stored with, while the end may land on the next day as above.
                        FechaActual = FechaEvaluar.AddDays(-Indice);
                        FechaActual = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + HorarioFecha[Indice, 0].ToShortTimeString());
                        HorarioFecha[Indice, 0] = FechaActual;
                        ExisteHorario[Indice] = 1;
                    }
                    else
                    {
                        // Variable schedules keep the end on the same date, with no midnight roll,
                        // and take FinDia from the entry itself.
                        HorarioFecha[Indice, 0] = tiempoHorario.Entrada;
                        HorarioFecha[Indice, 1] = tiempoHorario.Entrada.AddMinutes(tiempoHorario.Salida);
                        FechaActual = FechaEvaluar.AddDays(-Indice);
                        FechaActual = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + HorarioFecha[Indice, 1].ToShortTimeString());
                        HorarioFecha[Indice, 1] = FechaActual;
                        FechaActual = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).ToShortDateString() + " " + HorarioFecha[Indice, 0].ToShortTimeString());
                        HorarioFecha[Indice, 0] = FechaActual;
                        ExisteHorario[Indice] = 1;
                        FinDia = tiempoHorario.FinDia;
                        // Stops at the first day with an entry. For variable schedules, the
                        // previous-day slots are therefore filled only when the evaluated day has
                        // none.
                        break;
                    }
                }
            }
            // Callers read these by index, so the order of the Add calls is part of the contract.
            FechasSeleccionadas.Add(HorarioFecha[0,0]);
            FechasSeleccionadas.Add(HorarioFecha[0,1]);
            FechasSeleccionadas.Add(HorarioFecha[1,0]);
            FechasSeleccionadas.Add(HorarioFecha[1,1]);
            FechasSeleccionadas.Add(ExisteHorario[0]);
            FechasSeleccionadas.Add(ExisteHorario[1]);
            FechasSeleccionadas.Add(TipoHorario);
            FechasSeleccionadas.Add(TieneComida);
            FechasSeleccionadas.Add(FinDia);
            return FechasSeleccionadas;
        }
        /// <summary>
        /// Selects the row for the key and opens it. A key missing from SancionesCargados leaves
        /// sancion null, and the resulting exception is reported by the catch.
        /// </summary>
        public void CargarBusqueda(int clave)
        {
            try
            {
                if (clave != 0)
                {
                    SancionInfo sancion = SancionesCargados.Find(sancionB => sancionB.ClaveSancion == clave);
                    // Rows are matched by comparing the hidden first cell's text with the key.
                    // With no match, no row is newly selected before Datos opens.
                    for (int Consecutivo = 0; Consecutivo < DgvListaSanciones.Rows.Count; Consecutivo++)
                    {
                        if (DgvListaSanciones.Rows[Consecutivo].Cells[0].Value.ToString().Equals(sancion.ClaveSancion.ToString()))
                        {
                            DgvListaSanciones.Rows[Consecutivo].Cells[1].Selected = true;
                            break;
                        }
                    }
                    // Setting 0 and then 1 forces the tab handler to load the row just selected,
                    // as TsbGuardar_Click does.
                    TabControlSanciones.SelectedIndex = 0;
                    TabControlSanciones.SelectedIndex = 1;
                }
                else
                {
                    if (TipoOperacion == 1)
                    {
                        this.TsbNuevo.Enabled = true;
                    }
                    else
                    {
                        this.TsbNuevo.Enabled = false;
                    }
                    this.TsbEditar.Enabled = false;
                    this.TsbEliminar.Enabled = false;
                    this.TsbReporte.Enabled = false;
                    this.TsbBuscar.Enabled = false;
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs on every path, including after a reported error, and leaves the form in browse
            // mode.
            Habilitar_Deshabilitar(true);
        }
        /// <summary>
        /// Loads records from four months before the selection to the day after it. A rotation
        /// whose last record is older than that starts from number 1.
        /// </summary>
        public void CargarDatos()
        {
            // Called by CalcularFechas on every run, so each check that reads the schedule also
            // queries the attendance records again.
            RegistroControl Control = new RegistroControl();
            RegistroInfo FiltroRegistro = new RegistroInfo();
            FiltroRegistro.ClaveEmpleado = ClaveEmpleado;
            // The date range travels in the JustificacionI part of the filter. It is built from
            // the current McaFecha selection, so the selection must be set before CalcularFechas
            // runs.
            FiltroRegistro.JustificacionI.FechaHoraReal = McaFecha.SelectionStart.AddMonths(-4);
            FiltroRegistro.JustificacionI.FechaActualizacion = McaFecha.SelectionEnd.AddDays(1);
            RegistrosCargadosNoMostrar = Control.Cargar(FiltroRegistro);
            FiltroRegistro.Dispose();
            Control.Dispose();
        }
        /// <summary>
        /// Works on the absolute difference and stores its results in fields instead of returning
        /// them. DiasIntermedios gets whole days. MinutosIntermedios gets hours times 60 plus
        /// minutes, with 24 hours added once when Days is above 0, and seconds are dropped.
        /// Examples: 1900-01-01 00:00 to 01:30 gives 90; 1 day, 2 h and 5 min gives 1565.
        /// </summary>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            // Subtract gives a signed span and each part is made absolute, so the order of the
            // arguments does not change the result.
            TimeSpan Diferencia = fechaInicio.Subtract(fechaFin);
            int Days = Math.Abs(Diferencia.Days);
            DiasIntermedios = Days;
            int Horas = Math.Abs(Diferencia.Hours);
            if (Days > 0)
            {
                Horas = Horas + 24;
            }
            Horas = Horas * 60;
            // Seconds and smaller parts of the span are dropped. For example, 1 h 30 min 45 s
            // gives 90.
            MinutosIntermedios = Math.Abs(Diferencia.Minutes);
            MinutosIntermedios = MinutosIntermedios + Horas;
        }
        /// <summary>
        /// Returns true when the selected day clashes with another sanction of the employee, within
        /// a window of one month either side. Types 0 to 2 clash with the same type on that day, or
        /// with any type above 2 on that day. Types 3 to 5 clash with any sanction that day. On an
        /// exception it reports it and returns false.
        /// </summary>
        public Boolean SancionExistente()
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                String Mensaje = "";
                Boolean selecionInvalida = false;
                // Only SelectionStart is compared with each sanction's Fecha, as an exact
                // DateTime.
                DateTime fecha = this.McaFecha.SelectionStart;
                // An edit that keeps its original date is not checked, so the sanction does not
                // clash with itself.
                if (RegistroNuevo == 0 && FechaInicioActual == this.McaFecha.SelectionStart)
                {
                    return false;
                }
                else
                {
                    SancionControl Control = new SancionControl();
                    SancionInfo Filtro = new SancionInfo();
                    // Loads one month either side. The exact-date tests below do the matching, so
                    // the window only limits the query.
                    Filtro.FechaCreacion = this.McaFecha.SelectionStart.AddMonths(-1);
                    Filtro.FechaActualizacion = this.McaFecha.SelectionEnd.AddMonths(1);
                    Filtro.ClaveEmpleado = ClaveEmpleado;
                    List<SancionInfo> ListaSanciones = Control.Cargar(Filtro);
                    // Indexed by the stored TipoSancion, in the same order as DdlTipo's items.
                    string[] tipoSancion = new string[] {
                        "Entrada antes del horario asignado",
                        "Salida después del horario asignado",
                        "No tener horario de comida",
                        "No asistir a laborar",
                        "Venir en día de descanso",
                        "Asistir horas adicionales (H. Variable)"
                };
                    foreach (SancionInfo Sancion in ListaSanciones)
                    {
                        // Mensaje is rebuilt for each sanction, so at a break it names the
                        // clashing one, and the same-type case replaces it with its own text. A
                        // stored code above 5 throws here and ends in the catch, which returns
                        // false.
                        Mensaje = "Favor de verificar que las fechas no se empalmen: " + tipoSancion[Sancion.TipoSancion] + " (" + Sancion.Fecha.ToShortDateString() + ")";
                        // Example: a new type 0 on a day that already has a type 1 passes, but a
                        // day holding a type 3 clashes. A new type 3 clashes with any sanction on
                        // that day.
                        if (DdlTipo.SelectedIndex < 3)
                        {
                            if (DateTime.Compare(fecha, Sancion.Fecha) == 0)
                            {
                                if (Sancion.TipoSancion == DdlTipo.SelectedIndex)
                                {
                                    selecionInvalida = true;
                                    Mensaje = "Ya existe una sanción de este tipo, por favor seleccione una sanción diferente.";
                                    break;
                                }
                                else if (Sancion.TipoSancion > 2)
                                {
                                    selecionInvalida = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (DateTime.Compare(fecha, Sancion.Fecha) == 0)
                            {
                                selecionInvalida = true;
                                break;
                            }
                        }
                    }
                    if (selecionInvalida)
                    {
                        ToolTipSanciones.Show("", this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                        ToolTipSanciones.Show(Mensaje, this.McaFecha, this.McaFecha.Width, this.McaFecha.Height / 2, 5000);
                        DatosValidos = false;
                    }
                    else
                    {
                        DatosValidos = true;
                        // Hide targets McaFecha only. A balloon that an earlier check showed on
                        // another control is left as it is.
                        ToolTipSanciones.Hide(this.McaFecha);
                    }
                    return selecionInvalida;
                }
            }

            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }
        /// <summary>
        /// true means browsing: toolbar on, save and cancel hidden, fields read-only. false means
        /// editing. TxtNombre stays read-only because the employee is set only through the search.
        /// Fields are cleared only while RegistroNuevo is 1.
        /// </summary>
        private void Habilitar_Deshabilitar(Boolean opcion)
        {
            this.TsbNuevo.Enabled = opcion;
            this.TsbEditar.Enabled = opcion;
            this.TsbEliminar.Enabled = opcion;
            this.TsbReporte.Enabled = opcion;
            this.TsbBuscar.Enabled = opcion;
            // Other handlers read the visibility of Save and Cancel as edit mode.
            TsbGuardar.Visible = !opcion;
            TsbCancelar.Visible = !opcion;
            TxtNombre.ReadOnly = true;
            TxtNombre.BackColor = Properties.Settings.Default.ColorNoEditable;
            TxtMotivo.ReadOnly = opcion;
            TxtPersona.ReadOnly = opcion;
            txtComentario.ReadOnly = opcion;
            DdlTipo.Enabled = !opcion;
            DtpFin.Enabled = !opcion;
            DtpInicio.Enabled = !opcion;
            McaFecha.Enabled = !opcion;
            if (RegistroNuevo == 1)
            {
                TxtMotivo.Text = String.Empty;
                TxtPersona.Text = String.Empty;
                txtComentario.Text = String.Empty;
                // Setting the index raises the type handler only when the index actually changes.
                // Otherwise the pickers keep their current layout.
                DdlTipo.SelectedIndex = 0;
            }
        }
        private void RefrescarDatos()
        {
            try
            {
                // The hidden first column holds the key as text and is read back through the Clave
                // cell.
                DgvListaSanciones.Rows.Clear();
                // With no employee, the grid stays empty and SancionesCargados keeps its previous
                // contents.
                if (ClaveEmpleado > 0)
                {
                    SancionControl Control = new SancionControl();
                    SancionInfo Filtro = new SancionInfo();
                    Filtro.ClaveEmpleado = ClaveEmpleado;
                    Filtro.ConsultaNormal = 1;
                    // Replaces the list searched by BuscarSancion and CargarBusqueda, so the grid
                    // rows and the list are built from the same query.
                    SancionesCargados = Control.Cargar(Filtro);
                    if (SancionesCargados.Count > 0)
                    {
                        foreach (SancionInfo sancion in SancionesCargados)
                        {
                            Object[] Fila = new Object[4];
                            Fila[0] = sancion.ClaveSancion.ToString();
                            Fila[1] = sancion.Motivo.ToString();
                            // The stored type code indexes DdlTipo.Items, so a code beyond the
                            // list throws.
                            Fila[2] = DdlTipo.Items[sancion.TipoSancion].ToString();
                            Fila[3] = sancion.Fecha.ToShortDateString();
                            this.DgvListaSanciones.Rows.Add(Fila);
                        }
                    }
                    else
                    {
                        if (TipoOperacion == 1)
                        {
                            this.TsbNuevo.Enabled = true;
                        }
                        else
                        {
                            this.TsbNuevo.Enabled = false;
                        }
                        this.TsbEditar.Enabled = false;
                        this.TsbEliminar.Enabled = false;
                        this.TsbReporte.Enabled = false;
                        this.TsbBuscar.Enabled = false;
                    }
                    Control.Dispose();
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs on every path, including after a reported error, and returns the form to browse
            // mode.
            Habilitar_Deshabilitar(true);
        }
        /// <summary>
        /// Checks the selected day and time against the employee's schedule and returns true when
        /// they do not fit. The tooltip and DatosValidos false appear only while editing. Otherwise
        /// DatosValidos is set true whatever is returned.
        /// </summary>
        private Boolean ValidarHorario()
        {
            Boolean horarioInvalido = false;
            // controlNotificar is where the balloon points. Every path that can refuse assigns a
            // real control to it first.
            Control controlNotificar = new Control();
            String mensaje = "Por favor, verifique que la selección no empiece o termine en días fuera del horario del empleado";

            //VALIDA LAS SANCIONES QUE NO CORRESPONDEN A VENIR EN DIA DE DESCANSO
            if (DdlTipo.SelectedIndex != 4)
            {
                controlNotificar = McaFecha;
                // Relies on ClaveHorario already being set for the selected day. The callers
                // choose it before calling this.
                ArrayList seleccion = CalcularFechas(true);
                // A day with no enabled schedule entry cannot take any sanction except type 4.
                if (((int)seleccion[4]) == 0)
                {
                    horarioInvalido = true;
                }
                else if (DdlTipo.SelectedIndex == 0)
                {
                    controlNotificar = DtpInicio;
                    DateTime fechaInicioHorario = (DateTime)seleccion[0];
                    DateTime fechaFinHorario = (DateTime)seleccion[1];
                    DateTime fechaInicio = (DateTime)seleccion[2];
                    DateTime fechaFin = (DateTime)seleccion[3];
                    // Type 0 is placed before the shift, as schedule start minus 1 minute minus
                    // the duration. For example, start 08:00 and DtpInicio 01:30 give 07:59 minus
                    // 90 minutes, which is 06:29.
                    DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaInicioHorario.AddMinutes(-1).ToShortTimeString());
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    // Example: a shift start of 07:00 with a duration of 08:00 gives 06:59 minus
                    // 480 minutes, which is 22:59 of the previous date. That falls before the
                    // selected day's midnight and is refused.
                    DateTime fechaTemporal = fechaHorario.AddMinutes(-MinutosIntermedios);
                    // When the previous day had a shift that ended that same day, the start must
                    // be strictly after the selected day's midnight. When that shift ran into the
                    // selected day, the start must come after it ends.
                    if (((int)seleccion[5]) == 1)
                    {
                        if (fechaFin.Day - fechaInicio.Day == 0)
                        {
                            if (DateTime.Compare(fechaTemporal, Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " 00:00:00")) > 0)
                            {
                                horarioInvalido = false;
                            }
                            else
                            {
                                mensaje = "Por favor verifique que no sobrepase los límites del día";
                                horarioInvalido = true;
                            }
                        }
                        else
                        {
                            // Example: a previous shift ending at 06:00 on the selected day, with
                            // a computed start of 05:30, is refused.
                            if (DateTime.Compare(fechaTemporal, fechaFin) > 0)
                            {
                                horarioInvalido = false;
                            }
                            else
                            {
                                mensaje = "Por favor verifique que no sobrepase los límites del día";
                                horarioInvalido = true;
                            }
                        }
                    }
                    else
                    {
                        // With no shift the day before, a start exactly at midnight is accepted.
                        if (DateTime.Compare(fechaTemporal, Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " 00:00:00")) >= 0)
                        {
                            horarioInvalido = false;
                        }
                        else
                        {
                            mensaje = "Por favor verifique que no sobrepase los límites del día";
                            horarioInvalido = true;
                        }
                    }
                }
                else if (DdlTipo.SelectedIndex == 1)
                {
                    controlNotificar = DtpInicio;
                    DateTime fechaInicioHorario = (DateTime)seleccion[0];
                    DateTime fechaFinHorario = (DateTime)seleccion[1];
                    DateTime fechaInicio = (DateTime)seleccion[2];
                    DateTime fechaFin = (DateTime)seleccion[3];
                    if (((int)seleccion[5]) == 1)
                    {
                        if (fechaFin.Day - fechaInicio.Day == 0)
                        {
                            // Type 1 starts one minute after the shift ends and must finish by
                            // 23:59. For example, end 17:00 and 02:00 give 17:01 plus 120 minutes,
                            // which is 19:01.
                            DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaFinHorario.AddMinutes(1).ToShortTimeString());
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            DateTime fechaTemporal = fechaHorario.AddMinutes(MinutosIntermedios);
                            // Example: an end of 23:00 with 01:00 gives 23:01 plus 60, which is
                            // 00:01 of the next date. That is past 23:59 and is refused.
                            if (DateTime.Compare(fechaTemporal, Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " 23:59:00")) <= 0)
                            {
                                horarioInvalido = false;
                            }
                            else
                            {
                                mensaje = "Por favor verifique que no sobrepase los límites del día";
                                horarioInvalido = true;
                            }
                        }
                        else
                        {
                            // The previous shift ran into the selected day, so the time is counted
                            // from one minute after that shift ends. It must finish before the
                            // selected day's own shift starts.
                            DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaFin.AddMinutes(1).ToShortTimeString());
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            DateTime fechaTemporal = fechaHorario.AddMinutes(MinutosIntermedios);
                            // Example: a previous shift ending at 06:00 with 01:00 gives 06:01
                            // plus 60, which is 07:01. It is accepted only if the selected day's
                            // shift starts after 07:01.
                            if (DateTime.Compare(fechaTemporal, fechaInicioHorario) < 0)
                            {
                                horarioInvalido = false;
                            }
                            else
                            {
                                mensaje = "Por favor verifique que no sobrepase los límites del día";
                                horarioInvalido = true;
                            }
                        }
                    }
                    else
                    {
                        DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaFinHorario.AddMinutes(1).ToShortTimeString());
                        DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                        DateTime fechaTemporal = fechaHorario.AddMinutes(MinutosIntermedios);
                        if (DateTime.Compare(fechaTemporal, Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " 23:59:00")) <= 0)
                        {
                            horarioInvalido = false;
                        }
                        else
                        {
                            mensaje = "Por favor verifique que no sobrepase los límites del día";
                            horarioInvalido = true;
                        }
                    }
                }
                else if (DdlTipo.SelectedIndex == 5)
                {
                    controlNotificar = DtpInicio;
                    DateTime fechaInicioHorario = (DateTime)seleccion[0];
                    DateTime fechaFinHorario = (DateTime)seleccion[1];
                    DateTime fechaHorario = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + fechaFinHorario.AddMinutes(1).ToShortTimeString());
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    DateTime fechaTemporal = fechaHorario.AddMinutes(MinutosIntermedios);
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    // Type 5 fits only when FinDia leaves room for the extra minutes in 1440. For
                    // example, DtpInicio 15:00 is 900 minutes, which leaves 540, so a FinDia of
                    // 600 is refused.
                    int Control = (24*60)- MinutosIntermedios;
                    if (((int)seleccion[8]) > Control)
                    {
                        mensaje = "Por favor verifique que no sobrepase los límites del día";
                        horarioInvalido = true;
                    }
                    else
                    {
                        horarioInvalido = false;
                    }
                }
                else if (DdlTipo.SelectedIndex == 2)
                {
                    // For type 2 the balloon points at the type list, and this test uses the
                    // form's TipoHorario field.
                    controlNotificar = this.DdlTipo;
                    if (!TipoHorario.Equals("Variable"))
                    {
                        // Type 2 needs a meal break on that day, except for variable schedules.
                        if (!((Boolean)seleccion[7]))
                        {
                            mensaje = "El empleado no tiene habilitada la opción de salir a comer, por favor verifique los datos";
                            horarioInvalido = true;
                        }
                    }
                }
            }
            else
            {
                // Type 4 reads the previous-day slots to see whether an earlier shift runs into
                // the selected day.
                ArrayList seleccion = CalcularFechas(true);
                // Type 4 is work on a day of rest, so a day with its own schedule entry is
                // refused.
                if (((int)seleccion[4]) == 1)
                {
                    controlNotificar = this.McaFecha;
                    mensaje = "Por favor verifique se asigne a un día no laboral";
                    horarioInvalido = true;
                }
                else
                {
                    controlNotificar = this.DtpFin;
                    DateTime fechaInicio = (DateTime)seleccion[2];
                    DateTime fechaFin = (DateTime)seleccion[3];
                    // Only the clock parts of the pickers count here, and both are placed on the
                    // selected date.
                    DateTime horaInicio = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + DtpInicio.Value.ToShortTimeString());
                    DateTime horaFin = Convert.ToDateTime(this.McaFecha.SelectionStart.ToShortDateString() + " " + DtpFin.Value.ToShortTimeString());
                    //Si el horario del día anterior termina en el día seleccionado se valida que no se empalmen los tiempos
                    if (((int)seleccion[5]) == 1)
                    {
                        // If the previous shift runs past midnight into this day, both times must
                        // come after it ends. For example, with a shift ending 06:00, a 05:00
                        // start is refused.
                        if (fechaFin.Day - fechaInicio.Day > 0)
                        {
                            if (DateTime.Compare(horaInicio, fechaFin) > 0 && DateTime.Compare(horaFin, fechaFin) > 0)
                            {
                                horarioInvalido = false;
                            }
                            else
                            {
                                mensaje = "Por favor verifique que los tiempos no se empalmen:\n" + "00:00 a.m. - " + fechaFin.ToShortTimeString();
                                horarioInvalido = true;
                            }
                        }
                    }
                }
            }
            if (horarioInvalido && TsbGuardar.Visible)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", controlNotificar, controlNotificar.Width, controlNotificar.Height / 2);
                ToolTipSanciones.Show(mensaje, controlNotificar, controlNotificar.Width, controlNotificar.Height / 2);
                DatosValidos = false;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            // true means refused, and McaFecha_DateSelected stops its chain on it. The type
            // handler and DtpGenerico_ValueChanged ignore the return value.
            return horarioInvalido;

        }
    }
}
