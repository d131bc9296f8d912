using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Suprema;
using DPUruNet;

namespace PribeZa
{
    /// <summary>
    /// Clase reloj checador
    /// </summary>
    public class Reloj : Form
    {
        #region Constantes

        /// <summary>
        /// Manejador de mensajes de Windows
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Mensaje de windows que indica que se movio el mouse
        /// </summary>
        private const int MOUSE_MOVE = 0xF012;
        /// <summary>
        /// Indica el tamaño máximo de un Template
        /// </summary>
        private const int MAX_TEMPLATE_SIZE = 512;
        private const int PROBABILITY_ONE = 0x7fffffff;

        /// <summary>
        /// Lengths of the hour, minute and second hands as fractions of the panel radius. With the
        /// 152-pixel panel the radius is 76, so the hour hand reaches about 49 pixels and the other
        /// two about 57.
        /// </summary>
        private const double horario = 0.65;
        private const double minutero = 0.75;
        private const double secundario = 0.75;

        #endregion

        #region Variables

        /// <summary>
        /// Container that owns the timer, so Dispose releases the timer together with the form.
        /// </summary>
        private IContainer components = null;
        private DataGridView DgvListaRegistros;
        private Button BtnIngresar;
        private PictureBox PbxFotografia;
        private TextBox TxtNumeroEmpleado;
        private PictureBox PbxLogoEmpresa;
        private Button BtnActualizar;
        private Button BtnAltaHuella;
        private Label LblSaludo;
        private Label LblNombre;
        private Label LblPuesto;
        private Label LblEventos;
        private Button BtnSalir;
        /// <summary>
        /// Balloon tooltip that ActualizarEstadoOfGUI points at the number box for code -2. It is
        /// reset through Funcion.ReiniciarToolTip before each show.
        /// </summary>
        private ToolTip TpReloj = new ToolTip();
        private Funciones Funcion = new Funciones();
        private System.Windows.Forms.Timer TmrReloj;
        private Label LblFecha;
        private Label LblHora;
        private DataGridViewImageColumn Imagen;
        private DataGridViewTextBoxColumn Hora;
        private DataGridViewTextBoxColumn TipoEvento;
        private DataGridViewTextBoxColumn Nombre;
        /// <summary>
        /// Reassigned by GetLectorActual to the manager's first scanner. Capture, extraction and
        /// the capture event all go through whichever instance is current when they run.
        /// </summary>
        private Suprema.UFScanner Scanner = new Suprema.UFScanner();
        /// <summary>
        /// Used by CapturarCallBack to identify one extracted template against every loaded BioMini
        /// template in a single call.
        /// </summary>
        private Suprema.UFMatcher Matcher = new Suprema.UFMatcher();
        private Panel PanelRelog;
        /// <summary>
        /// Birth date of the current employee. VerificarDatos compares its day and month with today
        /// to show a birthday greeting on a start-of-activities event.
        /// </summary>
        private DateTime FechaNacimiento = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Copied from the matched employee. BtnIngresar_Click rejects the value "Inactivo" before
        /// any field is copied.
        /// </summary>
        private string EstadoEmpresa = string.Empty;
        /// <summary>
        /// Pay-period selector read by VerFaltaRetardo: 0 is a week, 1 a half month, 2 a whole
        /// month. Any other value leaves both period limits at DateTime's default.
        /// </summary>
        private int FormaPago = -1;
        /// <summary>
        /// Position in TemplatesCargados of the matched employee. The three matchers write it and
        /// ActualizarEstadoOfGUI reads it for code 0; -1 means no match.
        /// </summary>
        private int IndiceEmpleado = -1;
        /// <summary>
        /// Time parts captured on each timer tick and read by FuncionClock. They are kept in fields
        /// because drawing happens in a separate method.
        /// </summary>
        private int horas = 0;
        private int minutos = 0;
        private int segundos = 0;
        /// <summary>
        /// End point of the last hand drawn. FuncionClock overwrites both values for every hand, so
        /// the values set in Reloj_Load are not used for drawing.
        /// </summary>
        private int coordX = 0;
        private int coordY = 0;
        /// <summary>
        /// Half of PanelRelog's width, set in Reloj_Load. It serves as both the centre coordinate
        /// and the full hand length before the fractional factors are applied.
        /// </summary>
        private int radio = 0;
        /// <summary>
        /// Divisor of π in the hour-hand angle. CalcularPosicionHorario picks it from the minutes
        /// so the hour hand creeps toward the next hour.
        /// </summary>
        private double posicionHorario = 0.0;
        /// <summary>
        /// Templates for the current reader type, loaded by CargarTemplates. The matchers return
        /// indexes into this list, so it must stay unchanged between a match and
        /// ActualizarEstadoOfGUI reading IndiceEmpleado.
        /// </summary>
        private List<TemplateInfo> TemplatesCargados = new List<TemplateInfo>();
        /// <summary>
        /// Shared record list. ActualizarRegistros fills it with today's records of all employees
        /// for the grid, while CargarRegistros replaces it with the current employee's last four
        /// months. InicioActividades and CargarUltimoRegistro reload it before searching, and
        /// CalcularLimites searches it right after that reload.
        /// </summary>
        private List<RegistroInfo> RegistrosCargados = new List<RegistroInfo>();
        /// <summary>
        /// Message that VerificarDatos shows when BuscarPermisoSancion or RegistroExistente rejects
        /// the event.
        /// </summary>
        private string TextoFecha = string.Empty;
        /// <summary>
        /// Outcome of RegistroExistente; VerificarDatos saves a record only when it is true.
        /// DeterminaTipoEvento also clears it when no schedule window applies.
        /// </summary>
        private bool DatosValidos = true;
        /// <summary>
        /// Whether the current reader is open. CancelarTransaccion and IniciarTransaccionVerificar
        /// touch the device only when it is true, and BtnAltaHuella_Click restores its earlier
        /// value after enrolment.
        /// </summary>
        private bool SensorAbierto = false;
        /// <summary>
        /// Timestamp given to a record saved outside the day's window. RegistroExistente sets it to
        /// the window end for an end-of-activities event, and VerificarDatos replaces it with the
        /// current time for "Variable por Horas" schedules.
        /// </summary>
        private DateTime FechaFueraLimite = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Prompt window shown modally for code -3 and closed for code -4. The callbacks test its
        /// IsHandleCreated to know whether it is on screen.
        /// </summary>
        private MensajePeticion MensajeP = new MensajePeticion();
        /// <summary>
        /// Seconds left to place a finger after a valid number in mode 1. TmrReloj_Tick counts it
        /// down from 5, and ActualizarEstadoOfGUI resets it.
        /// </summary>
        private int Tiempo = 5;
        /// <summary>
        /// Schedule type of the current employee, written by CalcularLimites. VerificarDatos
        /// compares it with "Rotativo", "Variable" and "Variable por Horas".
        /// </summary>
        private string TipoHorario = string.Empty;
        /// <summary>
        /// Weekday number of the schedule entry whose window matched in CalcularLimites.
        /// VerificarDatos uses it to load the day's times and to choose between today's and
        /// yesterday's date.
        /// </summary>
        private int DiaSemana = -1;

        /// <summary>
        /// Clase propietaria del Lector
        /// </summary>
        private EvolucionDotNet Evolucion;
        /// <summary>
        /// Bound to this form in the constructor. Init and Uninit bracket each BioMini session, and
        /// Scanners[0] supplies the device.
        /// </summary>
        private Suprema.UFScannerManager m_ScannerManager;
        /// <summary>
        /// Parameterless delegate type, so ActualizarEstadoOfGUI can be passed to Invoke and
        /// BeginInvoke.
        /// </summary>
        private delegate void actualizarGUIVerificar();

        /// <summary>
        /// Template byte counts in the same order as the arrays from GetTemplateListBiomini.
        /// Matcher.Identify needs both arrays together.
        /// </summary>
        int[] TamanioTemplates;
        /// <summary>
        /// Biopod guard: IniciarTransaccionVerificar starts a verify only while this is false.
        /// Cancelling or completing a verify clears it.
        /// </summary>
        bool Verificar;
        /// <summary>
        /// Biopod flag polled by VerEstadoIntermedio; when it is false the polling loop stops at
        /// once.
        /// </summary>
        bool Verificando;
        /// <summary>
        /// True while a Biopod verify is running. VerifyCallback hands messages to the polling loop
        /// in that state and otherwise re-arms a new verify.
        /// </summary>
        bool TransaccionIniciada;
        /// <summary>
        /// Text handed to ActualizarEstadoOfGUI for the alert, tooltip and prompt codes. Writers
        /// set it before invoking the dispatcher.
        /// </summary>
        string CodigoCadena;

        /// <summary>
        /// Delegado utilizado para actualizar los campos del formulario a partir de otro thread
        /// </summary>
        EvolucionDotNet.ATCallbackProc VerifyCallBackProc;

        /// <summary>
        /// Delegado utilizado en la función que actualiza los campos en pantalla apartir de otro thread
        /// </summary>
        actualizarGUIVerificar ActualizarGUI;

        /// <summary>
        /// Tells ActualizarEstadoOfGUI what to do: 0 fingerprint match, 1 employee found by number,
        /// 2 or 4 alert with CodigoCadena, -2 tooltip on the number box, -3 open the prompt, -4
        /// close it, -5 wait cursor. Codes -1, 3, 5 and -7 reach no branch and only reset the
        /// cursor. It is shared between threads and read when the invoked call runs.
        /// </summary>
        int TipoMensaje = 0;
        /// <summary>
        /// Variable que almacena el nombre de la persona actual
        /// </summary>
        string NombreEmpleado;
        /// <summary>
        /// Variable que almacena la clave de la persona actual
        /// </summary>
        int ClaveEmpleado;
        /// <summary>
        /// Variable que almacena la clave del horario del empleado actual
        /// </summary>
        int ClaveHorario;
        /// <summary>
        /// Variable que almacena el número de empleado actual
        /// </summary>
        int NumeroEmpleado;
        /// <summary>
        /// Variable que almacena el número de horario actual
        /// </summary>
        int NumeroHorario;
        /// <summary>
        /// Copied from the employee. An employee with this flag may register by number alone even
        /// when fingerprints are configured.
        /// </summary>
        bool UsarSoloClave;
        /// <summary>
        /// Passed together with SalidaComer to the TipoSalida dialog in DeterminaTipoEvento.
        /// </summary>
        bool SalidaLaboral;
        /// <summary>
        /// Whether a lunch exit is offered now. DeterminaTipoEvento seeds it from CalcularLimites,
        /// clears it when a lunch exit already exists in the window, and otherwise lets
        /// BuscarSancionSalidaComer decide.
        /// </summary>
        bool SalidaComer;
        /// <summary>
        /// Results of DiferenciaFechas, which writes all three. Callers read MinutosIntermedios
        /// right after the call.
        /// </summary>
        private int DiasIntermedios;
        private int HorasIntermedias;
        private int MinutosIntermedios;
        /// <summary>
        /// Set when the previous shift window closed without an end event (InicioActividades), or
        /// by DeterminaTipoEvento before it returns an end event. VerificarDatos then dates the
        /// record at FechaFueraLimite and clears the flag.
        /// </summary>
        bool FueraLimite;
        /// <summary>
        /// Set by BtnIngresar_Click in mode 1 after a valid number. In that mode VerifyCallback and
        /// CapturarCallBack refuse fingers until it is true, and the timer clears it after the
        /// countdown.
        /// </summary>
        bool NumeroValido;
        /// <summary>
        /// Minutes after the entry time at which a start becomes a retardo, and later a falta. Both
        /// are loaded from the horario by CalcularLimites.
        /// </summary>
        int MinutosRetardo;
        int MinutosFalta;
        /// <summary>
        /// Results for the current start event. They are shown in LblEventos and lengthen the pause
        /// in ActualizarEstadoOfGUI; LimpiarCampos clears the first two.
        /// </summary>
        bool TieneRetardo;
        bool TieneFalta;
        bool TieneFaltaRetardo;
        /// <summary>
        /// Variable que dice si se debe salir de la aplicación
        /// </summary>
        bool SalirAplicacion;
        /// <summary>
        /// Variable que indica cuantos retardos equivalen a una falta
        /// </summary>
        int RetardosFalta;
        /// <summary>
        /// Whether the event window came from a permit or a sanction. VerificarDatos resets both;
        /// CalcularLimites and BuscarPermisoSancion may set one together with ClaveGenerica. The
        /// record then takes its times from that permit or sanction.
        /// </summary>
        bool PorPermiso;
        bool PorSancion;
        /// <summary>
        /// Variable que almacena la clave del permiso o la sanción
        /// </summary>
        int ClaveGenerica;
        /// <summary>
        /// Variable que determina si el lector fue inicializado correctamente
        /// </summary>
        bool Inicializado;
        /// <summary>
        /// Variable que determina que lector es el que se utilizara
        /// </summary>
        TipoLector LectorType;
        /// <summary>
        /// Reader type that FinalizarLibreria shuts down. BtnActualizar_Click copies LectorType
        /// here before CargarTemplates can change it.
        /// </summary>
        TipoLector LectorAnterior;
        /// <summary>
        /// Set while a modal alert or VerificarDatos is running. CapturarCallBack ignores fingers
        /// and VerEstadoIntermedio stops polling while it is true.
        /// </summary>
        bool Ocupado;

        /// <summary>
        /// Variable que almacena la lista de detalle de horarios de la base de datos
        /// </summary>
        List<DetalleHorarioInfo> DetalleHorariosCargados;
        /// <summary>
        /// Variable que almacena la lista de detalle de horarios de la base de datos
        /// </summary>
        List<DetalleHorarioInfo> DetalleHorariosCargadosFecha;
        /// <summary>
        /// Rest-day value copied from each detail row when VerificarDatos rewrites the rotating
        /// schedule detail.
        /// </summary>
        int DiaDescanso;

        /// <summary>
        /// DigitalPersona device chosen in EstablecerConexionLector. CancelarTransaccion and
        /// FinalizarLibreria dispose it, so it must be reopened through EstablecerConexionLector
        /// before the next capture.
        /// </summary>
        private Reader reader;

        #endregion

        #region Constructor y diseño

        /// <summary>
        /// Builds the controls first, then the delegates the reader callbacks need, then the
        /// BioMini manager tied to this form. Reader setup waits for Reloj_Load.
        /// </summary>
        public Reloj()
        {
            InitializeComponent();
            ActualizarGUI = new actualizarGUIVerificar(ActualizarEstadoOfGUI);
            VerifyCallBackProc = new EvolucionDotNet.ATCallbackProc(VerifyCallback);
            m_ScannerManager = new Suprema.UFScannerManager(this);
        }

        /// <summary>
        /// Releases the designer container, which owns the timer, and then the form itself.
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
        /// Lays out the borderless window. BackColor and TransparencyKey are both Lime, so those
        /// areas of the skin become see-through. KeyPreview sends keys to Reloj_KeyDown before the
        /// text box gets them, the timer ticks every 1000 ms from the start, and the read-only grid
        /// hides its headers and has the four columns that ActualizarRegistros fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Reloj));
            this.DgvListaRegistros = new DataGridView();
            this.Imagen = new DataGridViewImageColumn();
            this.Hora = new DataGridViewTextBoxColumn();
            this.TipoEvento = new DataGridViewTextBoxColumn();
            this.Nombre = new DataGridViewTextBoxColumn();
            this.BtnIngresar = new Button();
            this.PbxFotografia = new PictureBox();
            this.TxtNumeroEmpleado = new TextBox();
            this.PbxLogoEmpresa = new PictureBox();
            this.BtnActualizar = new Button();
            this.BtnAltaHuella = new Button();
            this.LblSaludo = new Label();
            this.LblNombre = new Label();
            this.LblPuesto = new Label();
            this.LblEventos = new Label();
            this.BtnSalir = new Button();
            this.TmrReloj = new System.Windows.Forms.Timer(this.components);
            this.LblFecha = new Label();
            this.LblHora = new Label();
            this.PanelRelog = new Panel();
            ((ISupportInitialize)(this.DgvListaRegistros)).BeginInit();
            ((ISupportInitialize)(this.PbxFotografia)).BeginInit();
            ((ISupportInitialize)(this.PbxLogoEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvListaRegistros
            // 
            this.DgvListaRegistros.AllowUserToAddRows = false;
            this.DgvListaRegistros.AllowUserToDeleteRows = false;
            this.DgvListaRegistros.AllowUserToOrderColumns = true;
            this.DgvListaRegistros.AllowUserToResizeRows = false;
            this.DgvListaRegistros.BackgroundColor = Color.White;
            this.DgvListaRegistros.BorderStyle = BorderStyle.None;
            this.DgvListaRegistros.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.DgvListaRegistros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvListaRegistros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvListaRegistros.ColumnHeadersVisible = false;
            this.DgvListaRegistros.Columns.AddRange(new DataGridViewColumn[] {
            this.Imagen,
            this.Hora,
            this.TipoEvento,
            this.Nombre});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.DgvListaRegistros.DefaultCellStyle = dataGridViewCellStyle2;
            this.DgvListaRegistros.GridColor = Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.DgvListaRegistros.Location = new Point(48, 326);
            this.DgvListaRegistros.MultiSelect = false;
            this.DgvListaRegistros.Name = "DgvListaRegistros";
            this.DgvListaRegistros.ReadOnly = true;
            this.DgvListaRegistros.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.DgvListaRegistros.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgvListaRegistros.RowHeadersVisible = false;
            this.DgvListaRegistros.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvListaRegistros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaRegistros.Size = new Size(402, 103);
            this.DgvListaRegistros.TabIndex = 20;
            // 
            // Imagen
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.Imagen.DefaultCellStyle = dataGridViewCellStyle4;
            this.Imagen.HeaderText = "";
            this.Imagen.Name = "Imagen";
            this.Imagen.ReadOnly = true;
            this.Imagen.Width = 25;
            // 
            // Hora
            // 
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.Hora.DefaultCellStyle = dataGridViewCellStyle5;
            this.Hora.HeaderText = "Hora";
            this.Hora.Name = "Hora";
            this.Hora.ReadOnly = true;
            this.Hora.Width = 75;
            // 
            // TipoEvento
            // 
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = Color.White;
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            this.TipoEvento.DefaultCellStyle = dataGridViewCellStyle6;
            this.TipoEvento.HeaderText = "Evento";
            this.TipoEvento.Name = "TipoEvento";
            this.TipoEvento.ReadOnly = true;
            this.TipoEvento.Width = 120;
            // 
            // Nombre
            // 
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            dataGridViewCellStyle7.SelectionForeColor = Color.Black;
            this.Nombre.DefaultCellStyle = dataGridViewCellStyle7;
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 165;
            // 
            // BtnIngresar
            // 
            this.BtnIngresar.Image = global::PribeZa.Properties.Resources.aceptarOK;
            this.BtnIngresar.Location = new Point(701, 427);
            this.BtnIngresar.Name = "BtnIngresar";
            this.BtnIngresar.Size = new Size(32, 32);
            this.BtnIngresar.TabIndex = 22;
            this.BtnIngresar.UseVisualStyleBackColor = true;
            this.BtnIngresar.Click += new EventHandler(this.BtnIngresar_Click);
            // 
            // PbxFotografia
            // 
            this.PbxFotografia.BackColor = Color.White;
            this.PbxFotografia.Location = new Point(49, 164);
            this.PbxFotografia.Name = "PbxFotografia";
            this.PbxFotografia.Size = new Size(128, 149);
            this.PbxFotografia.TabIndex = 23;
            this.PbxFotografia.TabStop = false;
            // 
            // TxtNumeroEmpleado
            // 
            this.TxtNumeroEmpleado.BorderStyle = BorderStyle.None;
            this.TxtNumeroEmpleado.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TxtNumeroEmpleado.Location = new Point(639, 442);
            this.TxtNumeroEmpleado.Name = "TxtNumeroEmpleado";
            this.TxtNumeroEmpleado.Size = new Size(44, 13);
            this.TxtNumeroEmpleado.TabIndex = 3;
            this.TxtNumeroEmpleado.KeyDown += new KeyEventHandler(this.TxtNumeroEmpleado_KeyDown);
            this.TxtNumeroEmpleado.KeyPress += new KeyPressEventHandler(this.TxtNumero_KeyPress);
            // 
            // PbxLogoEmpresa
            // 
            this.PbxLogoEmpresa.BackColor = Color.White;
            this.PbxLogoEmpresa.Location = new Point(523, 253);
            this.PbxLogoEmpresa.Name = "PbxLogoEmpresa";
            this.PbxLogoEmpresa.Size = new Size(211, 161);
            this.PbxLogoEmpresa.TabIndex = 23;
            this.PbxLogoEmpresa.TabStop = false;
            // 
            // BtnActualizar
            // 
            this.BtnActualizar.BackgroundImage = global::PribeZa.Properties.Resources.reiniciar;
            this.BtnActualizar.Location = new Point(463, 326);
            this.BtnActualizar.Name = "BtnActualizar";
            this.BtnActualizar.Size = new Size(32, 32);
            this.BtnActualizar.TabIndex = 22;
            this.BtnActualizar.UseVisualStyleBackColor = true;
            this.BtnActualizar.Click += new EventHandler(this.BtnActualizar_Click);
            // 
            // BtnAltaHuella
            // 
            this.BtnAltaHuella.Image = global::PribeZa.Properties.Resources.Huella;
            this.BtnAltaHuella.Location = new Point(463, 397);
            this.BtnAltaHuella.Name = "BtnAltaHuella";
            this.BtnAltaHuella.Size = new Size(32, 32);
            this.BtnAltaHuella.TabIndex = 22;
            this.BtnAltaHuella.UseVisualStyleBackColor = true;
            this.BtnAltaHuella.Click += new EventHandler(this.BtnAltaHuella_Click);
            // 
            // LblSaludo
            // 
            this.LblSaludo.BackColor = Color.White;
            this.LblSaludo.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblSaludo.Location = new Point(61, 110);
            this.LblSaludo.Name = "LblSaludo";
            this.LblSaludo.Size = new Size(366, 22);
            this.LblSaludo.TabIndex = 24;
            this.LblSaludo.Text = "Buenas noches";
            this.LblSaludo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LblNombre
            // 
            this.LblNombre.BackColor = Color.White;
            this.LblNombre.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblNombre.Location = new Point(185, 198);
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.Size = new Size(195, 14);
            this.LblNombre.TabIndex = 24;
            this.LblNombre.Text = "Juan Pérez Gómez";
            this.LblNombre.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LblPuesto
            // 
            this.LblPuesto.BackColor = Color.White;
            this.LblPuesto.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblPuesto.Location = new Point(186, 256);
            this.LblPuesto.Name = "LblPuesto";
            this.LblPuesto.Size = new Size(194, 14);
            this.LblPuesto.TabIndex = 24;
            this.LblPuesto.Text = "Enfermero";
            this.LblPuesto.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LblEventos
            // 
            this.LblEventos.BackColor = Color.White;
            this.LblEventos.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblEventos.Location = new Point(50, 439);
            this.LblEventos.Name = "LblEventos";
            this.LblEventos.Size = new Size(396, 19);
            this.LblEventos.TabIndex = 24;
            this.LblEventos.Text = "Regreso salida personal - 12:55 a.m.";
            this.LblEventos.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtnSalir
            // 
            this.BtnSalir.Image = global::PribeZa.Properties.Resources.Cerrar;
            this.BtnSalir.Location = new Point(725, 114);
            this.BtnSalir.Name = "BtnSalir";
            this.BtnSalir.Size = new Size(25, 25);
            this.BtnSalir.TabIndex = 25;
            this.BtnSalir.UseVisualStyleBackColor = true;
            this.BtnSalir.Click += new EventHandler(this.BtnSalir_Click);
            // 
            // TmrReloj
            // 
            this.TmrReloj.Enabled = true;
            this.TmrReloj.Interval = 1000;
            this.TmrReloj.Tick += new EventHandler(this.TmrReloj_Tick);
            // 
            // LblFecha
            // 
            this.LblFecha.BackColor = Color.White;
            this.LblFecha.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblFecha.Location = new Point(533, 189);
            this.LblFecha.Name = "LblFecha";
            this.LblFecha.Size = new Size(193, 13);
            this.LblFecha.TabIndex = 26;
            this.LblFecha.Text = "Lunes, 11 de Septiembre de 2009";
            this.LblFecha.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LblHora
            // 
            this.LblHora.AutoSize = true;
            this.LblHora.BackColor = Color.White;
            this.LblHora.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblHora.Location = new Point(587, 214);
            this.LblHora.Name = "LblHora";
            this.LblHora.Size = new Size(85, 13);
            this.LblHora.TabIndex = 26;
            this.LblHora.Text = "12:59:59 a.m.";
            // 
            // PanelRelog
            // 
            this.PanelRelog.BackColor = Color.Transparent;
            this.PanelRelog.Location = new Point(553, 19);
            this.PanelRelog.Name = "PanelRelog";
            this.PanelRelog.Size = new Size(152, 152);
            this.PanelRelog.TabIndex = 27;
            // 
            // Reloj
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lime;
            this.BackgroundImage = global::PribeZa.Properties.Resources.Interfaz;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(779, 480);
            this.ControlBox = false;
            this.Controls.Add(this.BtnIngresar);
            this.Controls.Add(this.PanelRelog);
            this.Controls.Add(this.LblHora);
            this.Controls.Add(this.LblFecha);
            this.Controls.Add(this.BtnSalir);
            this.Controls.Add(this.LblEventos);
            this.Controls.Add(this.LblPuesto);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.LblSaludo);
            this.Controls.Add(this.PbxLogoEmpresa);
            this.Controls.Add(this.PbxFotografia);
            this.Controls.Add(this.BtnAltaHuella);
            this.Controls.Add(this.BtnActualizar);
            this.Controls.Add(this.DgvListaRegistros);
            this.Controls.Add(this.TxtNumeroEmpleado);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Reloj";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cronox";
            this.TransparencyKey = Color.Lime;
            this.Load += new EventHandler(this.Reloj_Load);
            this.MouseDown += new MouseEventHandler(this.Reloj_MouseDown);
            this.FormClosing += new FormClosingEventHandler(this.Reloj_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Reloj_KeyDown);
            ((ISupportInitialize)(this.DgvListaRegistros)).EndInit();
            ((ISupportInitialize)(this.PbxFotografia)).EndInit();
            ((ISupportInitialize)(this.PbxLogoEmpresa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Funciones de los eventos

        /// <summary>
        /// Reloads configuration, templates and today's grid, then restarts the reader. The code
        /// also calls it directly to reopen a DigitalPersona device after CancelarTransaccion
        /// disposed it, and after enrolment.
        /// </summary>
        private void BtnActualizar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Must run before CargarTemplates, which may switch LectorType from the settings,
                // so that FinalizarLibreria shuts down the reader that was actually open.
                LectorAnterior = LectorType;
                CargarTemplates();
                ActualizarRegistros();
                TxtNumeroEmpleado.Focus();
                // Closes the previous session before EstablecerConexionLector initialises the
                // reader again.
                FinalizarLibreria();

                if (EstablecerConexionLector())
                {
                    BtnAltaHuella.Enabled = true;
                    // In mode 2 no capture is started and employees register only by typing their
                    // number.
                    if (Properties.Settings.Default.ComoRegistrarEventos != 2)
                    {
                        IniciarTransaccionVerificar();
                    }
                }
                else
                {
                    // Alerts only when the library initialised but the device did not open. A
                    // failed initialisation already showed its own message inside
                    // EstablecerConexionLector.
                    if (Inicializado)
                    {
                        // Display name of each reader type for the alert text.
                        string NombreLector = "";
                        switch (LectorType)
                        {
                            case TipoLector.BioMini:
                                NombreLector = "Suprema BioMini®";
                                break;
                            case TipoLector.Biopod:
                                NombreLector = "APC Biopod®";
                                break;
                            case TipoLector.DigitalPersona:
                                NombreLector = "Digital Persona® U.are.U® 4500";
                                break;
                            case TipoLector.CodigoBarras:
                                NombreLector = "Lector de Código de Barras";
                                break;
                        }
                        Funcion.Mensaje("No se puede establecer comunicación con el lector: " + NombreLector, MensajeTipo.Alerta);
                    }
                    // Enrolment needs an open device, so the button stays disabled until a later
                    // reconnection succeeds.
                    BtnAltaHuella.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets an authorised user enrol fingerprints. The live verify is stopped, the device is
        /// opened if needed, the enrolment wizard runs, the previous open state is restored, and
        /// everything is reloaded.
        /// </summary>
        private void BtnAltaHuella_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Remembered so the device ends in the same open or closed state it had before
                // enrolment.
                bool SensorEstaba = SensorAbierto;
                int respuesta = 0;
                int status = 0;
                // Mode 1 of ValidarUsuario. The answer is read from this form's Tag after the
                // dialog closes, and 1 lets enrolment go ahead.
                ValidarUsuario ValidarUsuario = new ValidarUsuario(this, 1);
                ValidarUsuario.ShowDialog();
                if (this.Tag != null)
                {
                    respuesta = Int32.Parse(this.Tag.ToString());
                }

                // Any answer other than 1, including no answer at all, only returns focus to the
                // number box.
                if (respuesta == 1)
                {
                    status = -1;

                    // Frees the sensor from the running verify so the wizard can capture with it.
                    CancelarTransaccion();

                    if (!SensorAbierto)
                    {
                        switch (LectorType)
                        {
                            case TipoLector.BioMini:
                                // For BioMini, opening means taking the first scanner from the
                                // already initialised manager.
                                if (!GetLectorActual(out Scanner))
                                {
                                    SensorAbierto = false;
                                    Funcion.Mensaje("No se puede establecer comunicación con el sensor", MensajeTipo.Alerta);
                                }
                                else
                                {
                                    SensorAbierto = true;
                                }
                                break;
                            case TipoLector.Biopod:
                                // Status 0 means the Biopod sensor opened.
                                status = Evolucion.OpenSensor(string.Empty, 1);
                                if (status == 0)
                                {
                                    SensorAbierto = true;
                                }
                                else
                                {
                                    SensorAbierto = false;
                                    Funcion.Mensaje("No se puede establecer comunicación con el sensor", MensajeTipo.Alerta);
                                }
                                break;
                            case TipoLector.DigitalPersona:
                                // DigitalPersona: the reader opened earlier only needs to report a
                                // successful status.
                                if (reader.GetStatus() != Constants.ResultCode.DP_SUCCESS)
                                {
                                    SensorAbierto = false;
                                    Funcion.Mensaje("No se puede establecer comunicación con el sensor", MensajeTipo.Alerta);
                                }
                                else
                                {
                                    SensorAbierto = true;
                                }
                                break;
                        }
                    }

                    if (SensorAbierto)
                    {
                        // Only the BioMini wizard also receives the scanner manager.
                        Asistente PAsistente = null;
                        switch (LectorType)
                        {
                            case TipoLector.BioMini:
                                PAsistente = new Asistente(SensorAbierto, LectorType, m_ScannerManager);
                                break;
                            case TipoLector.Biopod:
                                PAsistente = new Asistente(SensorAbierto, LectorType);
                                break;
                            case TipoLector.DigitalPersona:
                                PAsistente = new Asistente(SensorAbierto, LectorType);
                                break;
                        }
                        // The wizard runs modally with this form as its owner.
                        PAsistente.ShowDialog(this);
                    }

                    // A Biopod sensor opened just for enrolment is closed again, so the device
                    // ends as it was before.
                    if (!SensorEstaba && LectorType == TipoLector.Biopod)
                    {
                        status = Evolucion.CloseSensor();
                    }

                    SensorAbierto = SensorEstaba;
                    TxtNumeroEmpleado.Focus();
                    // Reloads templates so the new enrolment can be matched, then reconnects and
                    // restarts capture.
                    BtnActualizar_Click(null, null);
                }
                else
                {
                    TxtNumeroEmpleado.Focus();
                    return;
                }
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles a typed employee number. After looking up the employee, it either registers at
        /// once, demands a fingerprint only, or narrows matching to this employee and waits for the
        /// finger, depending on the configured mode and the employee's flag.
        /// </summary>
        private void BtnIngresar_Click(object sender, EventArgs e)
        {
            // Called directly rather than as an event handler. On an empty box it sets code -2,
            // which the else branch below shows as a tooltip.
            bool EsValido = TxtTexto_Validating(TxtNumeroEmpleado, null);
            if (EsValido)
            {
                // The KeyPress filter lets only digits into the box, so the text here is numeric.
                int NumeroIngresado = Int32.Parse(TxtNumeroEmpleado.Text);
                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                EmpleadoI.NumeroEmpleado = NumeroIngresado;
                EmpleadoControl EmpleadoC = new EmpleadoControl();
                RegistrarAplicacion _RegistrarAplicacion = new RegistrarAplicacion("CRONOX10", "EnabledCX");
                // The total from RegistrarAplicacion is passed to Cargar together with the number
                // filter.
                int TotalRegistros = _RegistrarAplicacion.CargarTotalUsuarios();
                // Employees matching the typed number; only the first one is used below.
                List<EmpleadoInfo> EmpleadoL = EmpleadoC.Cargar(EmpleadoI, TotalRegistros);
                if (EmpleadoL.Count == 0)
                {
                    // Code 2 shows CodigoCadena as an alert. Invoke from the UI thread runs
                    // ActualizarEstadoOfGUI synchronously here.
                    TipoMensaje = 2;
                    CodigoCadena = "El número de empleado no existe";
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(ActualizarGUI);
                    }
                }
                else
                {
                    // Inactive employees are rejected before any of their fields are copied.
                    if (EmpleadoL[0].EstadoEmpresa.Equals("Inactivo"))
                    {
                        TipoMensaje = 2;
                        CodigoCadena = "El empleado esta inactivo";
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(ActualizarGUI);
                        }
                        return;
                    }

                    // Number-only registration happens when the employee may skip the finger, or
                    // when mode 2 has no reader. The same fields as a fingerprint match are
                    // copied, so VerificarDatos works identically on both paths.
                    if (EmpleadoL[0].UsarSoloClave || Properties.Settings.Default.ComoRegistrarEventos == 2)
                    {
                        NombreEmpleado = EmpleadoL[0].Nombre;
                        ClaveEmpleado = EmpleadoL[0].ClaveEmpleado;
                        NumeroEmpleado = EmpleadoL[0].NumeroEmpleado;
                        EstadoEmpresa = EmpleadoL[0].EstadoEmpresa;
                        UsarSoloClave = EmpleadoL[0].UsarSoloClave;
                        ClaveHorario = EmpleadoL[0].ClaveHorario;
                        SalidaLaboral = EmpleadoL[0].SalidaLaboral;
                        FechaNacimiento = EmpleadoL[0].FechaNacimiento;
                        FormaPago = EmpleadoL[0].FormaPago;
                        RetardosFalta = EmpleadoL[0].RetardosFalta;

                        if (EmpleadoL[0].Reemplazar)
                        {
                            // The comparison is against Today, which is midnight, so the schedule
                            // swap happens only when FechaReemplazar has no time of day and falls
                            // on today.
                            if (DateTime.Compare(DateTime.Today, EmpleadoL[0].FechaReemplazar) == 0)
                            {
                                ReemplazarHorario();
                            }
                        }

                        LblNombre.Text = EmpleadoL[0].Nombre;
                        LblPuesto.Text = EmpleadoL[0].Puesto;
                        PbxFotografia.Image = EmpleadoL[0].Fotografia;
                        // Code 1 tells ActualizarEstadoOfGUI that the employee fields are already
                        // set and it should go straight to VerificarDatos.
                        TipoMensaje = 1;
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(ActualizarGUI);
                        }
                    }
                    else if (Properties.Settings.Default.ComoRegistrarEventos == 0)
                    {
                        // Mode 0 accepts fingerprints only, so the box is cleared and the prompt
                        // dialog tells the user.
                        TipoMensaje = -3;
                        CodigoCadena = "Por favor utilice solamente su huella";
                        TxtNumeroEmpleado.Text = string.Empty;
                        TxtNumeroEmpleado.Focus();
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(ActualizarGUI);
                        }
                    }
                    else
                    {
                        // Mode 1: the number picks the employee and the finger confirms it.
                        // CargarTemplates now loads only this ClaveEmpleado's templates, so a
                        // match can only be this person. NumeroValido opens the five-second window
                        // that the timer counts down.
                        TipoMensaje = -3;
                        ClaveEmpleado = EmpleadoL[0].ClaveEmpleado;
                        CargarTemplates();
                        NumeroValido = true;
                        CodigoCadena = "Por favor, coloque el dedo sobre el sensor";
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(ActualizarGUI);
                        }
                    }
                }
            }
            else
            {
                // Shows the -2 tooltip that TxtTexto_Validating prepared.
                if (this.IsHandleCreated)
                {
                    this.Invoke(ActualizarGUI);
                }
            }
        }
        /// <summary>
        /// Función para salir de la aplicación
        /// </summary>
        private void BtnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int respuesta = 0;
                // With PedirContrasena set, exiting needs ValidarUsuario in mode 0 to leave 1 in
                // Tag; otherwise exit is allowed at once.
                if (Properties.Settings.Default.PedirContrasena)
                {
                    ValidarUsuario ValidarUsuario = new ValidarUsuario(this, 0);
                    ValidarUsuario.ShowDialog();
                    if (this.Tag != null)
                    {
                        respuesta = Int32.Parse(this.Tag.ToString());
                    }
                }
                else
                {
                    respuesta = 1;
                }
                if (respuesta == 1)
                {
                    // Stops the polling loop in VerEstadoIntermedio before the application exits;
                    // FormClosing then releases the reader.
                    SalirAplicacion = true;
                    Application.Exit();
                }
                else
                {
                    TxtNumeroEmpleado.Focus();
                }
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the employee panel and the number box, and resets the falta and retardo flags,
        /// before the next employee.
        /// </summary>
        private void LimpiarCampos()
        {
            LblNombre.Text = string.Empty;
            LblPuesto.Text = string.Empty;
            LblEventos.Text = string.Empty;
            TxtNumeroEmpleado.Text = string.Empty;
            PbxFotografia.Image = null;
            TieneFalta = false;
            TieneRetardo = false;
        }
        /// <summary>
        /// Evento para cerrar conexiones antes de cerrar la aplicación
        /// </summary>
        private void Reloj_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shuts down the reader session recorded in LectorAnterior before the window closes.
            try
            {
                FinalizarLibreria();
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void Reloj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ConexionDB ConexionDB;
                // F12 opens the database connection dialog. KeyPreview lets this work while the
                // number box has focus, and templates are reloaded afterwards in case the
                // connection changed.
                if (e.KeyCode == Keys.F12)
                {
                    ConexionDB = new ConexionDB(this);
                    ConexionDB.ShowDialog(this);
                    CargarTemplates();
                }
            }
            catch (Exception Ex) { Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado); }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Permite mover la forma con el mouse
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// Permite mover la forma con el mouse
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="WMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int WMsg, int wParam, int lParam);

        /// <summary>
        /// Se carga la información al momento en que la pantalla esta lista para mostrar
        /// </summary>
        private void Reloj_Load(object sender, EventArgs e)
        {
            // Appends a short version to the title, sets the skin and logo, shows the Inicio
            // dialog, loads templates and today's records, and starts the reader, in that order.
            try
            {
                // Keeps the product version up to its second dot. For A.B.C.D the loop copies A,
                // the first dot and B, then stops at the next dot, giving "A.B".
                string NumeroVersion = string.Empty;
                bool PrimerPunto = false;
                for (int i = 0; i < Application.ProductVersion.Length; i++)
                {
                    if (Application.ProductVersion[i].Equals('.'))
                    {
                        if (PrimerPunto)
                        {
                            break;
                        }
                        else
                        {
                            PrimerPunto = true;
                        }
                    }
                    NumeroVersion += Application.ProductVersion[i];
                }

                this.Text += " " + NumeroVersion;
                
                //Si tienen una nueva skin se le asigna
                string rutaSkin = "";
                // Picks skin001 when visual themes are available and skin002 otherwise. When the
                // chosen file is missing, the built-in background resource is used.
                if (OSFeature.Feature.IsPresent(OSFeature.Themes))
                {
                    rutaSkin = Path.Combine(Application.StartupPath, "Skins/skin001.png");
                }
                else
                {
                    rutaSkin = Path.Combine(Application.StartupPath, "Skins/skin002.png");
                }
                Image skin = null;
                if (File.Exists(rutaSkin))
                {
                    skin = Image.FromFile(rutaSkin);
                }

                Image nuevaSkin = null;
                if (skin != null)
                {
                    nuevaSkin = skin;
                }
                else
                {
                    nuevaSkin = PribeZa.Properties.Resources.Interfaz;
                }
                this.BackgroundImage = nuevaSkin;

                coordX = 150;
                coordY = 150;
                // The clock panel is 152 pixels wide, so the hands are drawn around (76, 76).
                radio = (PanelRelog.Width / 2);
                posicionHorario = 2;
                TpReloj.IsBalloon = true;

                this.Cursor = Cursors.WaitCursor;
                // Shown modally before any data loads.
                Inicio Inicio = new Inicio();

                Inicio.ShowDialog(this);

                TxtNumeroEmpleado.Focus();
                LimpiarCampos();

                Image logotipo = null;
                // The logo comes from the stored configuration bytes; any decoding error falls
                // back to the built-in logo.
                ConfiguracionGeneralInfo ConfiguracionGeneralI = new ConfiguracionGeneralControl().Cargar();
                if (ConfiguracionGeneralI.Logotipo != null)
                {
                    try
                    {
                        MemoryStream mStreamLogotipo = new MemoryStream();
                        mStreamLogotipo.Write(ConfiguracionGeneralI.Logotipo, 0, ConfiguracionGeneralI.Logotipo.GetUpperBound(0));
                        System.Drawing.Image ImagenLogotipo = System.Drawing.Image.FromStream(mStreamLogotipo);
                        logotipo = ImagenLogotipo;
                        mStreamLogotipo.Close();
                    }
                    catch (Exception) { logotipo = PribeZa.Properties.Resources.logotipo; }
                }
                else
                {
                    logotipo = PribeZa.Properties.Resources.logotipo;
                }

                // Scaled to the picture box size.
                PbxLogoEmpresa.Image = Funcion.FixedSize(logotipo, PbxLogoEmpresa.Width, PbxLogoEmpresa.Height);

                // Same reload-and-connect sequence as BtnActualizar_Click, except that
                // LectorAnterior is not saved first.
                CargarTemplates();
                ActualizarRegistros();
                if (EstablecerConexionLector())
                {
                    BtnAltaHuella.Enabled = true;
                    if (Properties.Settings.Default.ComoRegistrarEventos != 2)
                    {
                        IniciarTransaccionVerificar();
                    }
                }
                else
                {
                    if (Inicializado)
                    {
                        string NombreLector = "";
                        switch (LectorType)
                        {
                            case TipoLector.BioMini:
                                NombreLector = "Suprema BioMini®";
                                break;
                            case TipoLector.Biopod:
                                NombreLector = "APC Biopod®";
                                break;
                            case TipoLector.DigitalPersona:
                                NombreLector = "Digital Persona® U.are.U® 4500";
                                break;
                            case TipoLector.CodigoBarras:
                                NombreLector = "Lector de Código de Barras";
                                break;
                        }
                        Funcion.Mensaje("No se puede establecer comunicación con el lector: " + NombreLector, MensajeTipo.Alerta);
                    }
                    BtnAltaHuella.Enabled = false;
                }
            }
            catch (Exception E)
            {
                Funcion.Mensaje(E.StackTrace, E.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets the user drag the borderless form. Releasing the mouse capture and sending
        /// WM_SYSCOMMAND with the MOUSE_MOVE value hands the drag to Windows' own move handling.
        /// </summary>
        private void Reloj_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                SendMessage(Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
        }
        /// <summary>
        /// Evento del timer que permite refrescar el calendario y verificar mensajes
        /// </summary>
        private void TmrReloj_Tick(object sender, EventArgs e)
        {
            // Runs once a second on the UI thread. It updates the time, date, greeting and clock
            // hands, and counts down the fingerprint wait after a valid number.
            try
            {
                // 12-hour time with the culture's AM/PM designator.
                LblHora.Text = System.DateTime.Now.ToString("hh:mm:ss tt");
                //El acceso al idioma actual para poder capturar el caracter de separacion de la fecha
                CultureInfo getFechaCult = System.Threading.Thread.CurrentThread.CurrentCulture;
                //Se inicializa el Info de la Fecha para poder convertir la
                TextInfo textInfo = getFechaCult.TextInfo;
                // Builds "weekday, dd de month de yyyy" in the current culture. The weekday and
                // month parts are title-cased separately, so the joining "de" stays lowercase.
                LblFecha.Text = ((textInfo.ToTitleCase((System.DateTime.Now.ToString("dddd, dd "))) + "de") + (textInfo.ToTitleCase((System.DateTime.Now.ToString(" MMMM "))) + "de")) + System.DateTime.Now.ToString(" yyyy");
                // Recentres the label on x = 629, because (1258 − width) / 2 becomes its left
                // edge.
                LblFecha.Location = new System.Drawing.Point((1258 - (LblFecha.Width)) / 2, LblFecha.Location.Y);
                string SaludoTexto = string.Empty;
                
                // Greeting by hour: above 5 and below 12 is morning, 12 to 18 afternoon, and 19
                // onward or 0 to 4 night. Hour 5 matches no test, so the label is blank during
                // that hour.
                if (System.DateTime.Now.Hour > 5) { if (System.DateTime.Now.Hour < 12) { SaludoTexto = "Buenos Días "; } }
                if (System.DateTime.Now.Hour >= 12) { if (System.DateTime.Now.Hour < 19) { SaludoTexto = "Buenas Tardes "; } }
                if (System.DateTime.Now.Hour >= 19) { SaludoTexto = "Buenas Noches "; }
                if (System.DateTime.Now.Hour >= 0) { if (System.DateTime.Now.Hour <= 4) { SaludoTexto = "Buenas Noches "; } }

                LblSaludo.Text = SaludoTexto;
                LblSaludo.Refresh();

                horas = System.DateTime.Now.Hour;
                minutos = System.DateTime.Now.Minute;
                segundos = System.DateTime.Now.Second;

                // Refresh repaints the panel first, wiping last second's hands, before
                // FuncionClock draws the new ones.
                PanelRelog.Refresh();

                // The hour-hand divisor must be updated before drawing.
                CalcularPosicionHorario();
                FuncionClock();

                // Shows 5, 4 … 0 on successive ticks. On the tick that reaches 0 the wait ends,
                // the box clears and NumeroValido drops, so mode 1 refuses fingers again.
                if (NumeroValido)
                {
                    LblEventos.Text = "Esperando Huella... " + Tiempo.ToString();
                    LblEventos.Refresh();
                    if (Tiempo == 0)
                    {
                        Tiempo = 5;
                        NumeroValido = false;
                        LblEventos.Text = string.Empty;
                        LblEventos.Refresh();
                        TxtNumeroEmpleado.Text = string.Empty;
                        TxtNumeroEmpleado.Focus();
                    }
                    else
                    {
                        Tiempo--;
                    }
                }
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Enter in the number box submits the number.
        /// </summary>
        private void TxtNumeroEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.KeyCode == Keys.Enter)
                {
                    BtnIngresar_Click(null, null);
                }
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TxtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Handled set to true discards keys that Funcion.ValidarCaracter rejects for the
                // numeric class.
                e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTipos.Numeros, "");
            }
            catch (Exception Ex)
            {
                Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
            }
        }

        /// <summary>
        /// Returns false for an empty box after setting code -2 and its text. Any exception is
        /// reported and also counts as invalid.
        /// </summary>
        private bool TxtTexto_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                TextBox Texto = (TextBox)sender;
                if (Texto.Text == string.Empty)
                {
                    TipoMensaje = -2;
                    CodigoCadena = "Por favor ingrese el número de empleado";
                    return false;
                }
                return true;
            }
            catch (Exception Ex) { Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado); return false; }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke or BeginInvoke and acts on the TipoMensaje left by
        /// whichever thread called it.
        /// </summary>
        private void ActualizarEstadoOfGUI()
        {
            this.Cursor = Cursors.Default;
            if (TipoMensaje == 0 || TipoMensaje == 1)
            {
                // Stops capture while this registration is processed.
                CancelarTransaccion();
                if (TipoMensaje == 0)
                {
                    // IndiceEmpleado indexes TemplatesCargados in the order the matcher received
                    // them, so this copies the matched employee into the current-employee fields.
                    NombreEmpleado = TemplatesCargados[IndiceEmpleado].Nombre;
                    ClaveEmpleado = TemplatesCargados[IndiceEmpleado].ClaveEmpleado;
                    NumeroEmpleado = TemplatesCargados[IndiceEmpleado].NumeroEmpleado;
                    EstadoEmpresa = TemplatesCargados[IndiceEmpleado].EstadoEmpresa;
                    UsarSoloClave = TemplatesCargados[IndiceEmpleado].UsarSoloClave;
                    ClaveHorario = TemplatesCargados[IndiceEmpleado].ClaveHorario;
                    SalidaLaboral = TemplatesCargados[IndiceEmpleado].SalidaLaboral;
                    FechaNacimiento = TemplatesCargados[IndiceEmpleado].FechaNacimiento;
                    FormaPago = TemplatesCargados[IndiceEmpleado].FormaPago;
                    RetardosFalta = TemplatesCargados[IndiceEmpleado].RetardosFaltas;

                    // Same schedule-swap rule as the number path in BtnIngresar_Click.
                    if (TemplatesCargados[IndiceEmpleado].Reemplazar)
                    {
                        if (DateTime.Compare(DateTime.Today, TemplatesCargados[IndiceEmpleado].FechaReemplazar) == 0)
                        {
                            ReemplazarHorario();
                        }
                    }

                    LblNombre.Text = TemplatesCargados[IndiceEmpleado].Nombre;
                    LblPuesto.Text = TemplatesCargados[IndiceEmpleado].Puesto;
                    PbxFotografia.Image = TemplatesCargados[IndiceEmpleado].FotografiaEmpleado;
                }

                // Forces the labels and photo to paint now, because the UI thread sleeps shortly
                // after.
                LblNombre.Refresh();
                LblPuesto.Refresh();
                PbxFotografia.Refresh();
                // Ends any mode-1 wait so the timer stops counting.
                NumeroValido = false;
                Tiempo = 5;
                // Decides and saves the event, and may show modal dialogs.
                VerificarDatos();

                // Thread.Sleep on the UI thread holds the result on screen: two seconds after a
                // retardo or falta, one second otherwise, before the fields are cleared.
                if (TieneRetardo || TieneFalta)
                {
                    Thread.Sleep(2000);
                }
                else
                {
                    Thread.Sleep(1000);
                }
                LimpiarCampos();
                TxtNumeroEmpleado.Focus();
                // Restarts capture for the next employee.
                IniciarTransaccionVerificar();
                if (LectorType == TipoLector.BioMini)
                {
                    // IniciarTransaccionVerificar normally starts BioMini capture already; the
                    // IsCapturing check avoids starting it twice.
                    if (Scanner != null && !Scanner.IsCapturing)
                    {
                        Scanner.StartCapturing();
                    }
                }
                else if (LectorType == TipoLector.DigitalPersona && reader != null)
                {
                    // CancelarTransaccion disposed the DigitalPersona reader, so a full reload
                    // reopens it.
                    BtnActualizar_Click(null, null);
                }
                return;
            }
            if (TipoMensaje == 2 || TipoMensaje == 4)
            {
                // Ocupado blocks finger handling while the modal alert is up.
                Ocupado = true;
                if (Funcion.Mensaje(CodigoCadena, MensajeTipo.Alerta) == DialogResult.OK)
                {
                    Ocupado = false;
                    if (LectorType == TipoLector.BioMini)
                    {
                        if (Scanner != null)
                        {
                            if (!Scanner.IsCapturing)
                            {
                                Scanner.StartCapturing();
                                // Restarts BioMini capture and subscribes the callback again after
                                // the alert.
                                Scanner.CaptureEvent += CapturarCallBack;
                            }
                        }
                        else
                        {
                            // Without a scanner, only the number box is cleared.
                            TxtNumeroEmpleado.Text = string.Empty;
                        }
                    }
                    else if (LectorType == TipoLector.DigitalPersona)
                    {
                        if (reader != null)
                        {
                            // Reopens the disposed DigitalPersona reader, as in the code-0 path.
                            BtnActualizar_Click(null, null);
                        }
                        else
                        {
                            TxtNumeroEmpleado.Text = string.Empty;
                        }
                    }
                }
                return;
            }
            if (TipoMensaje == -2)
            {
                // The tooltip is reset and shown once empty before the real text, which then stays
                // for 3000 ms beside the number box.
                Funcion.ReiniciarToolTip(ref TpReloj);
                TpReloj.Show("", TxtNumeroEmpleado, TxtNumeroEmpleado.Width, TxtNumeroEmpleado.Height / 2, 3000);
                TpReloj.Show(this.CodigoCadena, TxtNumeroEmpleado, TxtNumeroEmpleado.Width, TxtNumeroEmpleado.Height / 2, 3000);
                TxtNumeroEmpleado.Focus();
                Ocupado = false;
                return;
            }
            // The prompt is modal, but its message loop still runs invoked calls, which lets code
            // -4 close it from a callback.
            if (TipoMensaje == -3)
            {
                MensajeP = new MensajePeticion(CodigoCadena);
                MensajeP.ShowDialog(this);
                return;
            }
            if (TipoMensaje == -4)
            {
                // Closes the prompt opened for code -3.
                MensajeP.Cerrar();
                return;
            }
            // Codes -1, 3, 5 and -7 reach none of these branches, so only the cursor reset at the
            // top applies.
            if (TipoMensaje == -5)
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="callerDWord"></param>
        /// <param name="apiMessagePtr">A pointer to the corresponding API message. The information this parameter contains is available via the GetMessageX method.</param>
        private void VerifyCallback(IntPtr callerDWord, IntPtr apiMessagePtr)
        {
            // Biopod asynchronous notification. In mode 1, a finger without a prior valid number
            // only brings up the tooltip asking for the number.
            if (Properties.Settings.Default.ComoRegistrarEventos == 1 && !NumeroValido)
            {
                TipoMensaje = -2;
                CodigoCadena = "Por favor ingrese el número de empleado";
                this.Invoke(ActualizarGUI);
                return;
            }

            // Closes any open prompt before handling the finger.
            if (MensajeP.IsHandleCreated)
            {
                TipoMensaje = -4;
                this.Invoke(ActualizarGUI);
            }
            // Copies the unmanaged message into a managed struct before reading its type.
            EvolucionDotNet.tsAT_API_MSG apiMessage = (EvolucionDotNet.tsAT_API_MSG)Marshal.PtrToStructure(apiMessagePtr, typeof(EvolucionDotNet.tsAT_API_MSG));
            // During a verify, message type 1, which GetCodigoCadena labels as a detected finger,
            // hands control to the polling loop in VerEstadoIntermedio.
            if (TransaccionIniciada)
            {
                if (apiMessage.uiMessageType == 1)
                {
                    VerEstadoIntermedio();
                }
            }
            else
            {
                // No verify is running: notifications are detached, Verificar is cleared and a
                // fresh verify is started.
                Evolucion.SetAsyncEventNotification(null, new IntPtr(0));
                if (TransaccionIniciada)
                {
                    Evolucion.AbortTransaction();
                }
                Verificar = false;
                IniciarTransaccionVerificar();
            }
            // Every message pointer received here is returned to the library.
            Evolucion.ReleaseMessage(apiMessagePtr);
        }

        /// <summary>
        /// BioMini capture event. The scanner keeps calling it while capturing, and every path
        /// returns 1.
        /// </summary>
        private int CapturarCallBack(object sender, UFScannerCaptureEventArgs e)
        {
            if (e.FingerOn && !Ocupado) //Si detecto que la huella esta sobre el lector, el método se seguirá llamando mientras el lector siga capturando dedos y de momento no se le ponga un alto por medio de la variable Ocupado
            {
                // Code -5 switches to the wait cursor while the finger is processed.
                TipoMensaje = -5;
                if (IsHandleCreated)
                {
                    Invoke(ActualizarGUI);
                }
                // Mode 1 needs a valid number first; the finger is ignored and the tooltip asks
                // for the number.
                if (Properties.Settings.Default.ComoRegistrarEventos == 1 && !NumeroValido)
                {
                    TipoMensaje = -2;
                    CodigoCadena = "Por favor ingrese el número de empleado";
                    this.Invoke(ActualizarGUI);
                    return 1;
                }
                // Closes any open prompt before matching.
                if (MensajeP.IsHandleCreated)
                {
                    TipoMensaje = -4;
                    this.Invoke(ActualizarGUI);
                }

                // Starts as -1 so only a successful Identify counts as OK.
                UFM_STATUS Mstatus = (UFM_STATUS)(-1);
                byte[] Template = new byte[MAX_TEMPLATE_SIZE];
                int nTemplateSize;
                int nEnrolledQuality;

                // Template format requested before extraction; the stored templates have to be in
                // the same format for matching.
                Scanner.nTemplateType = 2001;

                Scanner.Extract(Template, out nTemplateSize, out nEnrolledQuality);

                // Builds the byte arrays and TamanioTemplates in TemplatesCargados order, so the
                // returned index maps straight back to an employee.
                byte[][] TemplatesVerificar = GetTemplateListBiomini(TemplatesCargados);

                // Compares against all loaded templates at once. IndiceEmpleado comes back -1 when
                // nothing matches.
                Mstatus = Matcher.Identify(Template, nTemplateSize, TemplatesVerificar, TamanioTemplates, TemplatesVerificar.Length, 5000, out IndiceEmpleado);

                // A failing Identify posts code -7, which only resets the cursor, and shows an
                // alert. After OK the callback waits half a second and returns without clearing
                // the buffer.
                if (Mstatus != UFM_STATUS.UFM_OK)
                {
                    TipoMensaje = -7;
                    if (IsHandleCreated)
                    {
                        BeginInvoke(ActualizarGUI);
                    }
                    if (Funcion.Mensaje("Ocurrió una falla en el lector de huella,\npor favor desconecte y conecte el lector nuevamente.", MensajeTipo.Alerta) == DialogResult.OK)
                    {
                        Thread.Sleep(500);
                        Ocupado = false;
                        return 1;
                    }
                }

                // Quality below 25 is rejected with an alert asking for the finger again.
                if (nEnrolledQuality < 25)
                {
                    TipoMensaje = 2;
                    CodigoCadena = "Error de calidad en la huella, coloque el dedo nuevamente";
                    if (IsHandleCreated)
                    {
                        BeginInvoke(ActualizarGUI);
                    }
                    Thread.Sleep(500);
                    return 1;
                }

                // On a match, code 0 registers the employee. The 1.5-second sleep keeps this
                // thread from handling another finger in the meantime.
                if (IndiceEmpleado != -1)
                {
                    TipoMensaje = 0;
                    if (IsHandleCreated)
                    {
                        BeginInvoke(ActualizarGUI);
                    }
                    Thread.Sleep(1500);
                }
                else
                {
                    // No match: code 2 with the not-found text, followed by the same pause.
                    TipoMensaje = 2;
                    if (IsHandleCreated)
                    {
                        CodigoCadena = "La huella no se encuentra en el sistema";
                        BeginInvoke(ActualizarGUI);
                    }
                    Thread.Sleep(1500);
                }
                // Clears the image buffer so the next event starts fresh.
                Scanner.ClearCaptureImageBuffer();
            }
            else
            {
                // No finger, or busy: the buffer is cleared and nothing else happens.
                Scanner.ClearCaptureImageBuffer();
            }
            return 1;
        }

        /// <summary>
        /// DigitalPersona capture handler. It converts the image to an ANSI feature set, then
        /// compares it with each stored XML template in list order and stops at the first one close
        /// enough.
        /// </summary>
        private void OnCapturedVerify(CaptureResult captureResult)
        {
            // A cancelled capture returns without comparing; other empty captures throw inside
            // CheckCaptureResult.
            if (!CheckCaptureResult(captureResult))
                return;

            DataResult<Fmd> resultConversion = FeatureExtraction.CreateFmdFromFid(captureResult.Data, Constants.Formats.Fmd.ANSI);
            if (resultConversion.ResultCode != Constants.ResultCode.DP_SUCCESS)
            {
                Funcion.Mensaje("No ha sido posible procesar la huella.", MensajeTipo.Información);
            }

            for (int i = 0; i < TemplatesCargados.Count; i++)
            {
                try
                {
                    // Stored templates are serialized feature sets and are deserialized for each
                    // comparison.
                    Fmd ExistingTemplate = DPUruNet.Fmd.DeserializeXml(TemplatesCargados[i].TemplateDigitalPersona);
                    CompareResult result = DPUruNet.Comparison.Compare(ExistingTemplate, 0, resultConversion.Data, 0);
                    if (result.ResultCode != Constants.ResultCode.DP_SUCCESS)
                    {
                        Funcion.Mensaje("No ha sido posible cargar la huella.", MensajeTipo.Información);
                    }

                    // The score measures dissimilarity, so lower is closer. The first template
                    // under 21474 wins, and its position becomes IndiceEmpleado.
                    if ((result.Score < 21474))
                    {
                        Verificando = false;
                        TipoMensaje = 0;
                        IndiceEmpleado = i;
                        this.BeginInvoke(ActualizarGUI);
                        System.Threading.Thread.Sleep(500);
                        return;
                    }
                    else
                    {
                        // Each non-matching template overwrites these, so after the loop code 2
                        // with the not-found text is posted. With an empty list the loop never
                        // runs and TipoMensaje keeps its earlier value, -1 if nothing changed it
                        // after IniciarTransaccionVerificar.
                        IndiceEmpleado = -1;
                        TipoMensaje = 2;
                        CodigoCadena = "La huella no se encuentra en el sistema.";
                    }
                }
                catch (Exception Ex)
                {
                    Funcion.Mensaje(Ex.StackTrace, Ex.Message, MensajeTipo.Inesperado);
                }
            }
            this.BeginInvoke(ActualizarGUI);
        }

        /// <summary>
        /// Returns false for a cancelled capture, throws for any other capture without data, and
        /// returns true otherwise.
        /// </summary>
        private bool CheckCaptureResult(CaptureResult captureResult)
        {
            if (captureResult.Data == null)
            {
                if (captureResult.Quality != Constants.CaptureQuality.DP_QUALITY_CANCELED)
                {
                    throw new Exception("Quality - " + captureResult.Quality);
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the grid with today's records of all employees. Each row holds icon, time, event
        /// text and name, and the last row is selected.
        /// </summary>
        private void ActualizarRegistros()
        {
            DgvListaRegistros.Rows.Clear();
            RegistroControl RegistroC = new RegistroControl();
            RegistroInfo RegistroI = new RegistroInfo();
            // Today's bounds, 00:00 to 23:59, are built as strings, parsed with the current
            // culture, and passed through JustificacionI.
            RegistroI.JustificacionI.FechaHoraReal = Convert.ToDateTime(DateTime.Today.ToShortDateString() + " " + "00:00:00");
            RegistroI.JustificacionI.FechaActualizacion = Convert.ToDateTime(DateTime.Today.ToShortDateString() + " " + "23:59:00");
            // RegistrosCargados now holds every employee's records for today, replacing any
            // employee-specific list.
            RegistrosCargados = RegistroC.Cargar(RegistroI);
            RegistroI.Dispose();
            RegistroC.Dispose();
            if (RegistrosCargados.Count > 0)
            {
                foreach (RegistroInfo RI in RegistrosCargados)
                {
                    object[] Fila = new object[4];
                    Fila[0] = this.GetImagen(RI);
                    Fila[1] = RI.Fecha.ToLongTimeString();
                    // A return event (4) is described by what it returns from, so the employee's
                    // previous record is loaded to name it.
                    if (RI.TipoEvento == 4)
                    {
                        // CargarRegistroEmpleado loads four months of that employee's records and
                        // picks the one before this record's time.
                        RegistroInfo Registro = CargarRegistroEmpleado(RI.ClaveEmpleado, RI.Fecha);
                        Fila[2] = Funcion.TextoEvento(RI.TipoEvento, Registro.TipoEvento);
                        Registro.Dispose();
                    }
                    else
                    {
                        Fila[2] = Funcion.TextoEvento(RI.TipoEvento, 0);
                    }
                    Fila[3] = RI.Nombre;
                    DgvListaRegistros.Rows.Add(Fila);
                }
                DgvListaRegistros.Rows[RegistrosCargados.Count - 1].Cells[1].Selected = true;
                DgvListaRegistros.Refresh();
                // Ocupado is cleared here only when records exist.
                Ocupado = false;
            }
        }

        /// <summary>
        /// Returns false, with TextoFecha set, when a sanction, a holiday or an absence-type permit
        /// forbids registering now. On a holiday, a covering permit sets PorPermiso and
        /// ClaveGenerica and allows it.
        /// </summary>
        private bool BuscarPermisoSancion()
        {
            ArrayList Limites = CalcularLimites();
            // CalcularLimites returns 0 when no window applies; in that case nothing is blocked
            // here.
            if ((int)Limites[0] == 0)
            {
                return true;
            }
            SancionControl SancionC = new SancionControl();
            SancionInfo SancionI = new SancionInfo();
            SancionI.FechaCreacion = (DateTime)Limites[3];
            SancionI.FechaActualizacion = (DateTime)Limites[3];
            SancionI.ClaveEmpleado = ClaveEmpleado;
            // A type-3 sanction on the window's day blocks registration.
            SancionI.TipoSancion = 3;
            List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
            SancionI.Dispose();
            SancionC.Dispose();
            if (SancionL.Count > 0)
            {
                TextoFecha = "El inicio de actividades esta límitado.\nExiste una sanción: No asistir a laborar.\nConsulte a su administrador.";
                return false;
            }
            // Indexed by TipoPermiso to build the message; for example, type 7 reads "Periodo de
            // vacaciones".
            string[] Permisos = { "Llegar tarde", "Salir temprano", "Salida personal", "No asistir al trabajo sin goce de sueldo", "No asistir al trabajo con goce de sueldo", "Permiso laboral interno", "Incapacidad", "Periodo de vacaciones", "" };

            DateTime FechaInicio = new DateTime();
            DateTime FechaFin = new DateTime();
            PermisoControl PermisoC = new PermisoControl();
            PermisoInfo PermisoI = new PermisoInfo();
            // Permits are requested for a range from one month before now to one month after it,
            // then each one is tested against the current time.
            PermisoI.FechaCreacion = DateTime.Now.AddMonths(-1);
            PermisoI.FechaActualizacion = DateTime.Now.AddMonths(1);
            PermisoI.ClaveEmpleado = ClaveEmpleado;
            List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);
            DiasFeriadosInfo DiasFeriadosI = new DiasFeriadosInfo();
            // Holidays are looked up for the date of the window start.
            DiasFeriadosI.FechaCreacion = (DateTime)Limites[3];
            DiasFeriadosI.FechaActualizacion = (DateTime)Limites[3];
            DiasFeriadosControl DiasFeriadosC = new DiasFeriadosControl();
            List<DiasFeriadosInfo> DiasFeriadosL = DiasFeriadosC.Cargar(DiasFeriadosI);
            PermisoI.Dispose();
            PermisoC.Dispose();
            DiasFeriadosC.Dispose();
            DiasFeriadosI.Dispose();

            // On a holiday, only a type-5 permit covering now lets the employee register. Coverage
            // runs from 00:00 of its first day to 23:59 of its last.
            if (DiasFeriadosL.Count > 0)
            {
                TextoFecha = "No tiene un permiso o sanción para iniciar actividades, consulte a su administrador.";
                // Find returns the first permit that passes the test. FechaInicio and FechaFin are
                // rewritten by the lambda as a side effect.
                PermisoInfo PermisoITiempoCompleto = PermisoL.Find(permisoII =>
                {
                    FechaInicio = Convert.ToDateTime(permisoII.FechaInicio.ToShortDateString() + " " + "00:00:00");
                    FechaFin = Convert.ToDateTime(permisoII.FechaFin.ToShortDateString() + " " + "23:59:00");
                    return DateTime.Compare(DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(DateTime.Now, FechaFin) <= 0 && permisoII.TipoPermiso == 5;
                });
                if (PermisoITiempoCompleto != null)
                {
                    PorPermiso = true;
                    ClaveGenerica = PermisoITiempoCompleto.ClavePermiso;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            if (PermisoL.Count > 0)
            {
                foreach (PermisoInfo PI in PermisoL)
                {
                    // Permit types 3, 4, 7 and 8 covering now block registration with their
                    // description. Other types do not block here.
                    if (PI.TipoPermiso == 3 || PI.TipoPermiso == 4 || PI.TipoPermiso == 7 || PI.TipoPermiso == 8)
                    {
                        FechaInicio = Convert.ToDateTime(PI.FechaInicio.ToShortDateString() + " " + "00:00:00");
                        FechaFin = Convert.ToDateTime(PI.FechaFin.ToShortDateString() + " " + "23:59:00");
                        if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                        {
                            TextoFecha = "El inicio de actividades esta límitado.\nExiste un permiso\n " + Permisos[PI.TipoPermiso] + " [" + FechaInicio.ToShortDateString() + "] - [" + FechaFin.ToShortDateString() + "].\nConsulte a su administrador";
                            return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sets SalidaComer to false when exactly one type-2 sanction exists on the window's day,
        /// and to true otherwise. A schedule number of 0 leaves it unchanged.
        /// </summary>
        private void BuscarSancionSalidaComer()
        {
            ArrayList Limites = CalcularLimites();
            int NumeroHorario = (int)Limites[0];
            if (NumeroHorario == 0)
            {
                return;
            }
            SancionControl SancionC = new SancionControl();
            SancionInfo SancionI = new SancionInfo();
            SancionI.FechaCreacion = (DateTime)Limites[3];
            SancionI.FechaActualizacion = (DateTime)Limites[3];
            SancionI.ClaveEmpleado = ClaveEmpleado;
            SancionI.TipoSancion = 2;
            List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
            SancionI.Dispose();
            SancionC.Dispose();
            if (SancionL.Count == 1)
            {
                SalidaComer = false;
                return;
            }
            SalidaComer = true;
        }

        /// <summary>
        /// Moves two schedule times onto the date indice days before today, keeping their times of
        /// day. A fechaFin whose Day is above 1 rolled past midnight: a start at 22:00 on day 1
        /// plus 600 minutes ends at 08:00 on day 2, so the end goes on the following date.
        /// </summary>
        private void CalcularFechas(ref DateTime fechaInicio, ref DateTime fechaFin, int indice)
        {
            DateTime FechaTmp = new DateTime();
            if (fechaFin.Day > 1)
            {
                FechaTmp = Convert.ToDateTime(DateTime.Now.AddDays(-indice).AddDays(1).ToShortDateString() + " " + fechaFin.ToShortTimeString()); fechaFin = FechaTmp;
            }
            else
            {
                FechaTmp = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + fechaFin.ToShortTimeString()); fechaFin = FechaTmp;
            }
            FechaTmp = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + fechaInicio.ToShortTimeString()); fechaInicio = FechaTmp;
        }

        /// <summary>
        /// Finds the shift window that contains now and returns it in an ArrayList. Pass 0 tests
        /// today's schedule and pass 1 yesterday's, so shifts that began the day before are found.
        /// Rotating schedules first work out which horario number is in force from the employee's
        /// last start record, and permits and sanctions can widen or replace the window.
        /// RegistroExistente treats a returned number of -1 as outside the day's limits and 0 as
        /// having no permit.
        /// </summary>
        private ArrayList CalcularLimites()
        {
            ArrayList Limites = new ArrayList();
            int NumeroHorario = 0;
            int indice = 0;
            int ciclo = 0;
            int DiaActual = 0;
            int Semanas = 0;
            bool SalidaComer = false;
            bool TiempoAdicional = false;
            string TipoHorario = string.Empty;
            string Nombre = string.Empty;
            DateTime Inicio = new DateTime();
            DateTime Fin = new DateTime();
            // The 1900 dates mean "not set". After the loop, year 1900 tells whether pass 1 stored
            // a window.
            DateTime InicioEntradaFija = new DateTime(1900, 1, 1);
            DateTime FinEntradaFija = new DateTime(1900, 1, 1);
            DateTime InicioEntradaVariable = new DateTime(1900, 1, 1);
            DateTime FinEntradaVariable = new DateTime(1900, 1, 1);
            DateTime InicioOri120 = new DateTime();
            DateTime InicioRegresoFija = new DateTime(1900, 1, 1);
            DateTime FinRegresoFija = new DateTime(1900, 1, 1);
            DateTime InicioRegresoVariable = new DateTime(1900, 1, 1);
            DateTime FinRegresoVariable = new DateTime(1900, 1, 1);
            DateTime InicioRegreso = new DateTime(1900, 1, 1);
            DateTime FinRegreso = new DateTime(1900, 1, 1);
            HorarioControl HorarioC = new HorarioControl();
            HorarioInfo HorarioI = new HorarioInfo();
            HorarioI.CargarTiemposHorario = 1;
            HorarioI.ClaveHorario = ClaveHorario;
            // The query is expected to return the horario for ClaveHorario, and the first entry is
            // read.
            List<HorarioInfo> HorarioL = HorarioC.Cargar(HorarioI);
            TipoHorario = HorarioL[0].TipoHorario;
            this.TipoHorario = HorarioL[0].TipoHorario;
            Nombre = HorarioL[0].Nombre;
            MinutosRetardo = HorarioL[0].MinutosRetardo;
            MinutosFalta = HorarioL[0].MinutosFalta;
            // InicioActividades reloads RegistrosCargados with this employee's recent records,
            // which the FindLast below relies on, and may set FueraLimite.
            bool PrimeraVez = InicioActividades();
            for (indice = 0; indice < 2; indice++)
            {
                // The most recent start-of-activities record before now minus indice days.
                RegistroInfo Registro = RegistrosCargados.FindLast(registroI => DateTime.Compare(registroI.Fecha, System.DateTime.Now.AddDays(-indice)) < 0 && registroI.TipoEvento == 0);
                if (Registro != null)
                {
                    InicioOri120 = Registro.Fecha;
                    if (HorarioL[0].TipoHorario.Equals("Rotativo"))
                    {
                        // A new shift is starting, so the rotation is advanced from that start
                        // record to the current period.
                        if (PrimeraVez)
                        {
                            FueraLimite = false;

                            // Weekly rotation. Inicio goes back ciclo days from the last start,
                            // Fin is today moved back DiaActual − 1 days, and each full 7 days
                            // between them advances the number, wrapping after NumeroHorarios.
                            // With 3 horarios, last number 3 and 14 days, two steps give 3→1→2;
                            // exactly 7 days keeps the number.
                            if (HorarioL[0].CuandoRotar == 0)
                            {
                                ciclo = Funcion.NumeroDiaSemana(InicioOri120.DayOfWeek);
                                DiaActual = Funcion.NumeroDiaSemana(DateTime.Now.AddDays(-indice).DayOfWeek);

                                if (ciclo > 0)
                                {
                                    Inicio = System.Convert.ToDateTime(InicioOri120.AddDays(-ciclo).ToShortDateString() + " " + "00:00:00");
                                }
                                else
                                {
                                    Inicio = System.Convert.ToDateTime(InicioOri120.ToShortDateString() + " " + "00:00:00");
                                }

                                Fin = System.Convert.ToDateTime(DateTime.Now.AddDays(-DiaActual + 1).ToShortDateString() + " " + "00:00:00");

                                DiferenciaFechas(Inicio, Fin);
                                if (DiasIntermedios > 7)
                                {
                                    Semanas = DiasIntermedios / 7;
                                    if (Semanas == 0)
                                    {
                                        Semanas = 1;
                                    }
                                    NumeroHorario = Registro.NumeroHorarioActual;
                                    for (int i = 0; i < Semanas; i++)
                                    {
                                        NumeroHorario++;
                                        if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                        {
                                            NumeroHorario = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    NumeroHorario = Registro.NumeroHorarioActual;
                                }
                            }
                            else if (HorarioL[0].CuandoRotar == 1)
                            {
                                // Half-month rotation. It starts from the half (1–15 or 16–end)
                                // that contains the last start and steps one half at a time,
                                // adding 1 per step, until the half contains the target day. A
                                // last start on day 10 with number 1 and a target on day 20 of the
                                // same month gives 2.
                                ciclo = InicioOri120.Day;
                                DiaActual = DateTime.Now.AddDays(-indice).Day;
                                if (ciclo >= 1 && ciclo <= 15)
                                {
                                    Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 1, 0, 0, 0);
                                    Fin = new DateTime(InicioOri120.Year, InicioOri120.Month, 15, 23, 59, 00);
                                }
                                else
                                {
                                    Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 16, 0, 0, 0);
                                    // The 16th plus one month minus 16 days lands on the last day
                                    // of the 16th's month.
                                    Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                    Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                }
                                NumeroHorario = Registro.NumeroHorarioActual;
                                do
                                {
                                    // The loop ends when the window contains the target instant,
                                    // or when the window start has passed it.
                                    if ((System.DateTime.Now.AddDays(-indice) >= Inicio) && (DateTime.Now.AddDays(-indice) <= Fin))
                                    {
                                        break;
                                    }
                                    // After a 1–15 half comes 16 to month end; after 16 to month
                                    // end comes the next 1st plus 14 days, that is, 1–15.
                                    if (Inicio.Day == 1)
                                    {
                                        Inicio = System.Convert.ToDateTime(Fin.AddDays(1).ToShortDateString() + " " + "00:00:00");
                                        Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                        Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                    }
                                    else
                                    {
                                        Inicio = System.Convert.ToDateTime(Fin.AddDays(1).ToShortDateString() + " " + "00:00:00");
                                        Fin = Inicio.AddDays(14);
                                        Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                    }
                                    NumeroHorario++;
                                    if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                    {
                                        NumeroHorario = 1;
                                    }
                                } while (Inicio < DateTime.Now.AddDays(-indice));
                            }
                            else //Por meses
                            {
                                // Monthly rotation: the same stepping, one calendar month per
                                // step.
                                ciclo = InicioOri120.Day;
                                DiaActual = DateTime.Now.AddDays(-indice).Day;
                                Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 1, 0, 0, 0);
                                Fin = System.Convert.ToDateTime(Inicio.AddMonths(1).AddDays(-Inicio.Day).ToShortDateString() + " " + "23:59:00");
                                NumeroHorario = Registro.NumeroHorarioActual;
                                do
                                {
                                    if ((System.DateTime.Now.AddDays(-indice) >= Inicio) && (System.DateTime.Now.AddDays(-indice) <= Fin))
                                    {
                                        break;
                                    }
                                    Inicio = Inicio.AddMonths(1);
                                    Fin = System.Convert.ToDateTime(Inicio.AddMonths(1).AddDays(-Inicio.Day).ToShortDateString() + " " + "23:59:00");
                                    NumeroHorario++;
                                    if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                    {
                                        NumeroHorario = 1;
                                    }
                                } while (Inicio < DateTime.Now.AddDays(-indice));
                            }
                        }
                        else
                        {
                            // The employee is mid-shift. The number stored in the start record is
                            // reused, its window is rebuilt from the record's date, start time and
                            // length in minutes, and the loop ends.
                            NumeroHorario = Registro.NumeroHorarioActual;
                            // The date is built as year-month-day plus time and parsed by Convert.
                            Inicio = Convert.ToDateTime(InicioOri120.Year + "-" + InicioOri120.Month + "-" + InicioOri120.Day + " " + Registro.InicioDia.TimeOfDay);
                            Fin = Inicio.AddMinutes(Registro.FinDia);
                            break;
                        }
                    }
                    else
                    {
                        // Non-rotating schedules start from horario number 1.
                        NumeroHorario = 1;
                    }
                }
                else
                {
                    // No earlier start record. Rotating schedules take now as the base and look up
                    // the enabled schedule entry keyed by ciclo.
                    if (HorarioL[0].TipoHorario.Equals("Rotativo"))
                    {
                        InicioOri120 = DateTime.Now;
                        if (PrimeraVez)
                        {
                            FueraLimite = false;
                            if (HorarioL[0].CuandoRotar == 0)
                            {
                                ciclo = Funcion.NumeroDiaSemana(InicioOri120.DayOfWeek);
                                DiaActual = Funcion.NumeroDiaSemana(DateTime.Now.AddDays(-indice).DayOfWeek);
                                if (ciclo > 0)
                                {
                                    Inicio = System.Convert.ToDateTime(InicioOri120.AddDays(-ciclo).ToShortDateString() + " " + "00:00:00");
                                }
                                else
                                {
                                    Inicio = System.Convert.ToDateTime(InicioOri120.ToShortDateString() + " " + "00:00:00");
                                }
                                Fin = System.Convert.ToDateTime(DateTime.Now.AddDays(-DiaActual + 1).ToShortDateString() + " " + "00:00:00");

                                DiferenciaFechas(Inicio, Fin); //en esta función se calcula cuantos días han pasado entre estas dos fechas.

                                if (DiasIntermedios > 7)
                                {
                                    Semanas = DiasIntermedios / 7; //En este punto se dividen los días calculados, para saber el numero del horario semanal.
                                    if (Semanas == 0)
                                    {
                                        Semanas = 1;
                                    }
                                    // ciclo is a weekday number here, and the enabled entry for
                                    // that weekday supplies the starting number.
                                    TiemposHorarioInfo TiemposHorarioI = HorarioL[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == ciclo && tiemposHorario.DiaHabilitado == 1);
                                    if (TiemposHorarioI != null)
                                    {
                                        NumeroHorario = TiemposHorarioI.NumeroHorario;
                                    }
                                    else
                                    {
                                        // No enabled entry: pass 0 only marks TiempoAdicional. On
                                        // pass 1 without that mark, the pass-0 window is returned
                                        // with number -1.
                                        if (indice == 0)
                                        {
                                            TiempoAdicional = true;
                                        }
                                        else if (!TiempoAdicional)
                                        {
                                            Inicio = InicioEntradaFija;
                                            Fin = FinEntradaFija;
                                            NumeroHorario = -1;
                                            break;
                                        }
                                    }

                                    for (int i = 0; i < Semanas; i++)
                                    {
                                        NumeroHorario++;
                                        if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                        {
                                            NumeroHorario = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    TiemposHorarioInfo TiemposHorarioI = HorarioL[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == ciclo && tiemposHorario.DiaHabilitado == 1);
                                    if (TiemposHorarioI != null)
                                    {
                                        NumeroHorario = TiemposHorarioI.NumeroHorario;
                                    }
                                    else
                                    {
                                        if (indice == 0)
                                        {
                                            TiempoAdicional = true;
                                        }
                                        else if (!TiempoAdicional)
                                        {
                                            Inicio = InicioEntradaFija;
                                            Fin = FinEntradaFija;
                                            NumeroHorario = -1;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (HorarioL[0].CuandoRotar == 1)
                            {
                                // In half-month mode ciclo holds the day of the month and is
                                // compared with Dia.
                                ciclo = InicioOri120.Day;
                                DiaActual = DateTime.Now.AddDays(-indice).Day;
                                if (ciclo >= 1 && ciclo <= 15)
                                {
                                    Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 1, 0, 0, 0);
                                    Fin = new DateTime(InicioOri120.Year, InicioOri120.Month, 15, 23, 59, 00);
                                }
                                else
                                {
                                    Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 16, 0, 0, 0);
                                    Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                    Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                }
                                TiemposHorarioInfo TiemposHorarioI = HorarioL[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == ciclo && tiemposHorario.DiaHabilitado == 1);
                                if (TiemposHorarioI != null)
                                {
                                    NumeroHorario = TiemposHorarioI.NumeroHorario;
                                }
                                else
                                {
                                    if (indice == 0)
                                    {
                                        TiempoAdicional = true;
                                    }
                                    else if (!TiempoAdicional)
                                    {
                                        Inicio = InicioEntradaFija;
                                        Fin = FinEntradaFija;
                                        NumeroHorario = -1;
                                        break;
                                    }
                                }
                                // Same half-month stepping as in the branch above.
                                do
                                {
                                    if ((System.DateTime.Now.AddDays(-indice) >= Inicio) && (DateTime.Now.AddDays(-indice) <= Fin))
                                    {
                                        break;
                                    }
                                    if (Inicio.Day == 1)
                                    {
                                        Inicio = System.Convert.ToDateTime(Fin.AddDays(1).ToShortDateString() + " " + "00:00:00");
                                        Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                        Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                    }
                                    else
                                    {
                                        Inicio = System.Convert.ToDateTime(Fin.AddDays(1).ToShortDateString() + " " + "00:00:00");
                                        Fin = Inicio.AddDays(14);
                                        Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                    }
                                    NumeroHorario++;
                                    if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                    {
                                        NumeroHorario = 1;
                                    }
                                } while (Inicio < DateTime.Now.AddDays(-indice));
                            }
                            else//Por meses
                            {
                                // Monthly mode with no earlier start: same lookup and monthly
                                // stepping as above.
                                ciclo = InicioOri120.Day;
                                DiaActual = DateTime.Now.AddDays(-indice).Day;
                                Inicio = new DateTime(InicioOri120.Year, InicioOri120.Month, 1, 0, 0, 0);
                                Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                TiemposHorarioInfo TiemposHorarioI = HorarioL[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == ciclo && tiemposHorario.DiaHabilitado == 1);
                                if (TiemposHorarioI != null)
                                {
                                    NumeroHorario = TiemposHorarioI.NumeroHorario;
                                }
                                else
                                {
                                    if (indice == 0)
                                    {
                                        TiempoAdicional = true;
                                    }
                                    else if (!TiempoAdicional)
                                    {
                                        Inicio = InicioEntradaFija;
                                        Fin = FinEntradaFija;
                                        NumeroHorario = -1;
                                        break;
                                    }
                                }
                                do
                                {
                                    if ((System.DateTime.Now.AddDays(-indice) >= Inicio) && (DateTime.Now.AddDays(-indice) <= Fin))
                                    {
                                        break;
                                    }
                                    Inicio = Inicio.AddMonths(1);
                                    Fin = Inicio.AddMonths(1).AddDays(-Inicio.Day);
                                    Fin = System.Convert.ToDateTime(Fin.ToShortDateString() + " " + "23:59:00");
                                    NumeroHorario++;
                                    if (NumeroHorario > HorarioL[0].NumeroHorarios)
                                    {
                                        NumeroHorario = 1;
                                    }
                                } while (Inicio < DateTime.Now.AddDays(-indice));
                            }
                        }
                        else
                        {
                            NumeroHorario = Registro.NumeroHorarioActual;
                        }
                    }
                    else
                    {
                        NumeroHorario = 1;
                    }
                }
                // The enabled entry for the target weekday and the chosen number defines the day's
                // window.
                TiemposHorarioInfo TiemposHorario = HorarioL[0].Tiempos.Find(tiemposHorario => tiemposHorario.Dia == Funcion.NumeroDiaSemana(DateTime.Now.AddDays(-indice).DayOfWeek) && tiemposHorario.NumeroHorario == NumeroHorario && tiemposHorario.DiaHabilitado == 1);
                if (TiemposHorario != null)
                {
                    // With TiempoAdicional set and a new shift starting, the method stops with
                    // number 0 and whatever window was last set.
                    if (TiempoAdicional)
                    {
                        if (PrimeraVez)
                        {
                            NumeroHorario = 0;
                            break;
                        }
                    }
                    // The day window is InicioDia plus FinDia minutes, and the return window is
                    // Entrada plus Salida minutes. Both are then moved onto the target date.
                    Inicio = TiemposHorario.InicioDia;
                    Fin = TiemposHorario.InicioDia.AddMinutes(TiemposHorario.FinDia);
                    InicioRegreso = TiemposHorario.Entrada;
                    FinRegreso = TiemposHorario.Entrada.AddMinutes(TiemposHorario.Salida);
                    CalcularFechas(ref InicioRegreso, ref FinRegreso, indice);
                    CalcularFechas(ref Inicio, ref Fin, indice);
                    SalidaComer = TiemposHorario.Comida;
                    // Now is inside the window: the weekday is recorded for VerificarDatos and the
                    // search stops.
                    if (DateTime.Compare(Inicio, System.DateTime.Now) <= 0 && DateTime.Compare(Fin, System.DateTime.Now) >= 0)
                    {
                        DiaSemana = TiemposHorario.Dia;
                        break;
                    }

                    // Outside the window: type-5 permits and all sanctions for the target date are
                    // loaded, since they may extend it.
                    PermisoControl PermisoC = new PermisoControl();
                    PermisoInfo PermisoI = new PermisoInfo();
                    PermisoI.FechaCreacion = System.DateTime.Now.AddDays(-indice);
                    PermisoI.FechaActualizacion = System.DateTime.Now.AddDays(-indice);
                    PermisoI.ClaveEmpleado = ClaveEmpleado;
                    PermisoI.TipoPermiso = 5;
                    List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);

                    SancionControl SancionC = new SancionControl();
                    SancionInfo SancionI = new SancionInfo();
                    SancionI.FechaCreacion = System.DateTime.Now.AddDays(-indice);
                    SancionI.FechaActualizacion = System.DateTime.Now.AddDays(-indice);
                    SancionI.ClaveEmpleado = ClaveEmpleado;
                    List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
                    PermisoI.Dispose();
                    PermisoC.Dispose();
                    SancionI.Dispose();
                    SancionC.Dispose();
                    // With no permit and no sanction this pass reports -1.
                    if (PermisoL.Count > 0 || SancionL.Count > 0)
                    {
                        bool EstaEnLimite = false;
                        DateTime FechaInicio = new DateTime();
                        DateTime FechaFin = new DateTime();
                        if (PermisoL.Count > 0)
                        {
                            foreach (PermisoInfo PI in PermisoL)
                            {
                                // Any permit type other than 6 opens Limite minutes early. Limite
                                // is measured from 1900-01-01 00:00, so a Limite of 00:30 gives 30
                                // minutes and the permit runs from HoraInicio − 30 to HoraInicio +
                                // Duracion.
                                if (PI.TipoPermiso != 6)
                                {
                                    int Horas = 0;
                                    DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                                    DiferenciaFechas(FechaPermiso, PI.Limite);
                                    Horas = MinutosIntermedios;
                                    FechaInicio = System.Convert.ToDateTime(PI.FechaInicio.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                    FechaFin = System.Convert.ToDateTime(PI.FechaFin.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                    if (DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaFin) <= 0)
                                    {
                                        EstaEnLimite = true;
                                        // Only the side of the window that excluded now is moved.
                                        if (System.DateTime.Compare(Inicio, System.DateTime.Now) > 0)
                                        {
                                            Inicio = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + PI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                        }
                                        else if (System.DateTime.Compare(Fin, System.DateTime.Now) < 0)
                                        {
                                            Fin = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                        }
                                        DiaSemana = TiemposHorario.Dia;
                                        PI.Dispose();
                                        break;
                                    }
                                    PI.Dispose();
                                }
                                else
                                {
                                    // Type 6 counts as inside without changing the window.
                                    EstaEnLimite = true;
                                    break;
                                }
                            }
                            if (EstaEnLimite)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Sanctions are read only when no permit was loaded. Type 0 moves the
                            // start, type 1 moves the end, and type 5 counts as inside without
                            // change.
                            foreach (SancionInfo SI in SancionL)
                            {
                                if (SI.TipoSancion != 5)
                                {
                                    int Horas = 0;
                                    DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                                    DiferenciaFechas(FechaPermiso, SI.Limite);
                                    Horas = MinutosIntermedios;
                                    // The sanction window opens Horas minutes after HoraInicio and
                                    // closes Duracion minutes after it; sanctions outside that
                                    // span are skipped.
                                    FechaInicio = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(Horas).ToShortTimeString());
                                    FechaFin = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                    if (DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaInicio) < 0 || DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaFin) > 0)
                                    {
                                        SI.Dispose();
                                        continue;
                                    }
                                    EstaEnLimite = true;
                                    if (SI.TipoSancion == 0)
                                    {
                                        Inicio = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + SI.HoraInicio.ToShortTimeString());
                                    }
                                    else if (SI.TipoSancion == 1)
                                    {
                                        Fin = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                    }
                                    DiaSemana = TiemposHorario.Dia;
                                    SI.Dispose();
                                    break;
                                }
                                else
                                {
                                    EstaEnLimite = true;
                                    break;
                                }
                            }
                            if (EstaEnLimite)
                            {
                                break;
                            }
                        }
                        // After the extensions, a window containing now ends the search; otherwise
                        // this pass reports -1.
                        if (System.DateTime.Compare(Inicio, System.DateTime.Now) <= 0 && DateTime.Compare(Fin, System.DateTime.Now) >= 0)
                        {
                            break;
                        }
                        NumeroHorario = -1;
                    }
                    else
                    {
                        NumeroHorario = -1;
                    }
                    // Pass 0 saves its window as the fixed one and pass 1 as the variable one, for
                    // the choice made after the loop.
                    if (indice == 0)
                    {
                        InicioEntradaFija = Inicio;
                        FinEntradaFija = Fin;
                        InicioRegresoFija = InicioRegreso;
                        FinRegresoFija = FinRegreso;
                    }
                    else
                    {
                        InicioEntradaVariable = Inicio;
                        FinEntradaVariable = Fin;
                        InicioRegresoVariable = InicioRegreso;
                        FinRegresoVariable = FinRegreso;
                    }
                }
                else
                {
                    // No schedule entry exists for the target day at all.
                    if (indice == 0)
                    {
                        TiempoAdicional = true;
                    }
                    else if (!TiempoAdicional)
                    {
                        // Restores all four pass-0 values and reports -1.
                        Inicio = InicioEntradaFija;
                        Fin = FinEntradaFija;
                        InicioRegreso = InicioRegresoFija;
                        FinRegreso = FinRegresoFija;
                        NumeroHorario = -1;
                        break;
                    }
                    // Any permit, or a type-4 sanction, covering now supplies the whole window and
                    // marks PorPermiso or PorSancion with its key. When a permit is loaded,
                    // sanctions are not examined.
                    PermisoControl PermisoC = new PermisoControl();
                    PermisoInfo PermisoI = new PermisoInfo();
                    PermisoI.FechaCreacion = System.DateTime.Now.AddDays(-indice);
                    PermisoI.FechaActualizacion = System.DateTime.Now.AddDays(-indice);
                    PermisoI.ClaveEmpleado = ClaveEmpleado;
                    List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);

                    SancionControl SancionC = new SancionControl();
                    SancionInfo SancionI = new SancionInfo();
                    SancionI.FechaCreacion = System.DateTime.Now.AddDays(-indice);
                    SancionI.FechaActualizacion = System.DateTime.Now.AddDays(-indice);
                    SancionI.ClaveEmpleado = ClaveEmpleado;
                    SancionI.TipoSancion = 4;
                    List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
                    PermisoI.Dispose();
                    PermisoC.Dispose();
                    SancionI.Dispose();
                    SancionC.Dispose();
                    if (PermisoL.Count > 0 || SancionL.Count > 0)
                    {
                        DateTime FechaInicio = new DateTime();
                        DateTime FechaFin = new DateTime();
                        if (PermisoL.Count > 0)
                        {
                            foreach (PermisoInfo PI in PermisoL)
                            {
                                int Horas = 0;
                                DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                                DiferenciaFechas(FechaPermiso, PI.Limite);
                                Horas = MinutosIntermedios;
                                FechaInicio = System.Convert.ToDateTime(PI.FechaInicio.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                FechaFin = System.Convert.ToDateTime(PI.FechaFin.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                if (DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaInicio) < 0 || DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaFin) > 0)
                                {
                                    PI.Dispose();
                                    continue;
                                }
                                Inicio = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + PI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                Fin = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                PorPermiso = true;
                                ClaveGenerica = PI.ClavePermiso;
                                PI.Dispose();
                                break;
                            }
                        }
                        else
                        {
                            foreach (SancionInfo SI in SancionL)
                            {
                                int Horas = 0;
                                DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                                DiferenciaFechas(FechaPermiso, SI.Limite);
                                Horas = MinutosIntermedios;
                                FechaInicio = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                FechaFin = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                if (DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaInicio) < 0 || DateTime.Compare(System.DateTime.Now.AddDays(-indice), FechaFin) > 0)
                                {
                                    SI.Dispose();
                                    continue;
                                }
                                Inicio = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + SI.HoraInicio.AddMinutes(-(Horas)).ToShortTimeString());
                                Fin = Convert.ToDateTime(DateTime.Now.AddDays(-indice).ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                PorSancion = true;
                                ClaveGenerica = SI.ClaveSancion;
                                SI.Dispose();
                                break;
                            }
                        }
                        if (System.DateTime.Compare(Inicio, System.DateTime.Now) <= 0 && DateTime.Compare(Fin, System.DateTime.Now) >= 0)
                        {
                            break;
                        }
                        // Nothing covers now, so the number is 0.
                        NumeroHorario = 0;
                    }
                    else
                    {
                        NumeroHorario = 0;
                    }
                }
            }
            // Pass 1 stored a window: yesterday's window is used if now is still before today's
            // window starts; otherwise today's is used.
            if (FinEntradaVariable.Year > 1900)
            {
                DiferenciaFechas(System.DateTime.Now, FinEntradaVariable);
                if (DateTime.Compare(System.DateTime.Now, InicioEntradaFija) < 0)
                {
                    Inicio = InicioEntradaVariable;
                    Fin = FinEntradaVariable;
                    InicioRegreso = InicioRegresoVariable;
                    FinRegreso = FinRegresoVariable;
                }
                else
                {
                    Inicio = InicioEntradaFija;
                    Fin = FinEntradaFija;
                    InicioRegreso = InicioRegresoFija;
                    FinRegreso = FinRegresoFija;
                }
            }

            // Layout read by callers: [0] number, [1] lunch allowed, [2] schedule type, [3] start,
            // [4] end, [5] schedule name, [6] return start, [7] return end.
            Limites.Add(NumeroHorario);
            Limites.Add(SalidaComer);
            Limites.Add(TipoHorario);
            Limites.Add(Inicio);
            Limites.Add(Fin);
            Limites.Add(Nombre);
            Limites.Add(InicioRegreso);
            Limites.Add(FinRegreso);
            return Limites;
        }

        /// <summary>
        /// Chooses the hour hand's offset by quarter hour. At 3:40 the divisor is 2.5, so the angle
        /// is π/2.5 − π/2 = −18° and the hand sits 18° past the 3; at 3:10 it points exactly at the
        /// 3.
        /// </summary>
        private void CalcularPosicionHorario()
        {
            if (minutos <= 15)
                posicionHorario = 2;
            if (minutos > 15 && minutos <= 30)
                posicionHorario = 2.2;
            if (minutos > 30 && minutos <= 45)
                posicionHorario = 2.5;
            if (minutos > 45 && minutos <= 59)
                posicionHorario = 2.8;

        }

        /// <summary>
        /// Función para cancelar la transacción en ejecución del lector
        /// </summary>
        private void CancelarTransaccion()
        {
            // Acts only after a library was initialised, and stops each reader type its own way.
            if (Inicializado) 
            {
                switch (LectorType)
                {
                    case TipoLector.BioMini:
                        if (SensorAbierto)
                        {
                            if (Scanner.IsCapturing)
                            {
                                // Aborts capture and removes the callback that
                                // IniciarTransaccionVerificar added.
                                Scanner.AbortCapturing();
                                Scanner.CaptureEvent -= CapturarCallBack;
                            }
                            // Half-second pause after stopping BioMini capture.
                            Thread.Sleep(500);
                        }
                        break;
                    case TipoLector.Biopod:
                        if (TransaccionIniciada)
                        {
                            Evolucion.AbortTransaction();
                        }
                        // Detaches asynchronous notifications so VerifyCallback stops firing, then
                        // clears the three Biopod flags.
                        Evolucion.SetAsyncEventNotification(null, new IntPtr(0));
                        TransaccionIniciada = false;
                        Verificando = false;
                        Verificar = false;
                        break;
                    case TipoLector.DigitalPersona:
                        if (SensorAbierto)
                        {
                            // Cancel and dispose: the reader must be reopened through
                            // EstablecerConexionLector before the next capture.
                            reader.CancelCapture();
                            reader.Dispose();
                            TransaccionIniciada = false;
                            Verificando = false;
                            Verificar = false;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Funcion para cargar la información del último registro para el estado de exposición y el nombre de la persona
        /// </summary>
        public void CargarRegistros()
        {
            // Replaces RegistrosCargados with the current employee's records from four months ago
            // up to tomorrow.
            RegistroControl RegistroC = new RegistroControl();
            RegistroInfo RegistroI = new RegistroInfo();
            RegistroI.ClaveEmpleado = ClaveEmpleado;
            RegistroI.JustificacionI.FechaHoraReal = System.DateTime.Now.AddMonths(-4);
            RegistroI.JustificacionI.FechaActualizacion = System.DateTime.Now.AddDays(1);
            RegistrosCargados = RegistroC.Cargar(RegistroI);
            RegistroI.Dispose();
            RegistroC.Dispose();
        }

        /// <summary>
        /// Loads the same four-month range for the given employee and returns the last record, in
        /// list order, dated strictly before fecha; returns null when there is none.
        /// </summary>
        public RegistroInfo CargarRegistroEmpleado(int claveEmpleado, DateTime fecha)
        {
            RegistroControl RegistroC = new RegistroControl();
            RegistroInfo RegistroI = new RegistroInfo();
            RegistroI.ClaveEmpleado = claveEmpleado;
            RegistroI.JustificacionI.FechaHoraReal = System.DateTime.Now.AddMonths(-4);
            RegistroI.JustificacionI.FechaActualizacion = System.DateTime.Now.AddDays(1);
            List<RegistroInfo> RegistrosL = RegistroC.Cargar(RegistroI);
            RegistroI.Dispose();
            RegistroC.Dispose();
            RegistroInfo UltimoRegistro = RegistrosL.FindLast(registroI => DateTime.Compare(fecha, registroI.Fecha) > 0);
            return UltimoRegistro;
        }

        /// <summary>
        /// Función para cargar los templates de la base de datos en una lista
        /// </summary>
        private void CargarTemplates()
        {
            ConfiguracionGeneralControl ConfiguracionGeneralC = new ConfiguracionGeneralControl();
            ConfiguracionGeneralInfo ConfiguracionGeneralI = ConfiguracionGeneralC.Cargar();
            Properties.Settings.Default.Domingo = ConfiguracionGeneralI.Domingo;
            Properties.Settings.Default.Lunes = ConfiguracionGeneralI.Lunes;
            Properties.Settings.Default.Martes = ConfiguracionGeneralI.Martes;
            Properties.Settings.Default.Miercoles = ConfiguracionGeneralI.Miercoles;
            Properties.Settings.Default.Jueves = ConfiguracionGeneralI.Jueves;
            Properties.Settings.Default.Viernes = ConfiguracionGeneralI.Viernes;
            Properties.Settings.Default.Sabado = ConfiguracionGeneralI.Sabado;
            Properties.Settings.Default.PedirContrasena = ConfiguracionGeneralI.PedirContrasenia;
            Properties.Settings.Default.ComoRegistrarEventos = ConfiguracionGeneralI.ComoRegistrarEventos;
            Properties.Settings.Default.TipoLector = ConfiguracionGeneralI.TipoLector;
            if (Properties.Settings.Default.ComoRegistrarEventos != 2)
            {
                LectorType = (TipoLector)Properties.Settings.Default.TipoLector;
            }
            // Persisted so the next start uses the same configuration.
            Properties.Settings.Default.Save();
            TemplateControl TemplateC = new TemplateControl();
            if (Properties.Settings.Default.ComoRegistrarEventos != 1)
            {
                TemplateInfo Template = new TemplateInfo();
                Template.TipoLector = (int)LectorType;
                TemplatesCargados = TemplateC.Cargar(Template);
                TemplateC.Dispose();
            }
            else
            {
                TemplateInfo Template = new TemplateInfo();
                Template.ClaveEmpleado = ClaveEmpleado;
                Template.TipoLector = (int)LectorType;
                TemplatesCargados = TemplateC.Cargar(Template);
                TemplateC.Dispose();
                Template.Dispose();
            }
        }

        /// <summary>
        /// Reloads the employee's records and returns the last one, in list order, dated before
        /// now, or null.
        /// </summary>
        private RegistroInfo CargarUltimoRegistro()
        {
            CargarRegistros();
            RegistroInfo UltimoRegistro = RegistrosCargados.FindLast(registroI => DateTime.Compare(registroI.Fecha, System.DateTime.Now) < 0);
            return UltimoRegistro;
        }

        /// <summary>
        /// Initialises and opens the device for LectorType and returns whether it is ready. It sets
        /// Inicializado once the library starts and SensorAbierto from the open result.
        /// </summary>
        private bool EstablecerConexionLector()
        {
            bool TodoBien = false;
            switch (LectorType)
            {
                case TipoLector.BioMini:
                    UFS_STATUS Mstatus = (UFS_STATUS)(-1);
                    Cursor.Current = Cursors.WaitCursor;
                    // Initialising the manager can take time, so the wait cursor is shown around
                    // it.
                    Mstatus = m_ScannerManager.Init();
                    Cursor.Current = this.Cursor;
                    if (Mstatus == UFS_STATUS.UFS_OK)
                    {
                        Inicializado = true;
                        if (!GetLectorActual(out Scanner))
                        {
                            SensorAbierto = false;
                            TodoBien = false;
                        }
                        else
                        {
                            SensorAbierto = true;
                            TodoBien = true;
                        }
                    }
                    else
                    {
                        Funcion.Mensaje("Error al conectarse al lector Suprema BioMini®.", MensajeTipo.Alerta);
                        TodoBien = false;
                        SensorAbierto = false;
                    }
                    break;
                case TipoLector.Biopod:
                    // A new library wrapper is created on every connection.
                    Evolucion = new EvolucionDotNet();
                    int status = Evolucion.Init();
                    if (status == 0)
                    {
                        Inicializado = true;
                        // Status 0 from OpenSensor means the sensor is ready.
                        status = Evolucion.OpenSensor(string.Empty, 1);
                        if (status == 0)
                        {
                            SensorAbierto = true;
                            TodoBien = true;
                        }
                        else
                        {
                            SensorAbierto = false;
                            TodoBien = false;
                        }
                    }
                    else
                    {
                        Funcion.Mensaje("Error al conectarse al lector APC Biopod®", MensajeTipo.Alerta);
                        TodoBien = false;
                        SensorAbierto = false;
                    }
                    break;
                case TipoLector.DigitalPersona:
                    ReaderCollection readers = DPUruNet.ReaderCollection.GetReaders();
                    if (readers.Count > 0)
                    {
                        // Exactly one DigitalPersona reader is accepted; with several connected,
                        // the user is told to unplug the rest.
                        if (readers.Count == 1)
                        {
                            Inicializado = true;
                            reader = readers[0];
                            if (reader.Open(Constants.CapturePriority.DP_PRIORITY_COOPERATIVE) == Constants.ResultCode.DP_SUCCESS)
                            {
                                SensorAbierto = true;
                                TodoBien = true;
                            }
                            else
                            {
                                SensorAbierto = false;
                                TodoBien = false;
                            }
                        }
                        else
                        {
                            Funcion.Mensaje("No es posible manejar más de un lector, por favor solo conecte uno.", MensajeTipo.Alerta);
                            TodoBien = false;
                            SensorAbierto = false;
                        }
                    }
                    else
                    {
                        Funcion.Mensaje("No se encontraron lectores conectados.", MensajeTipo.Alerta);
                        TodoBien = false;
                        SensorAbierto = false;
                    }
                    break;
                // Barcode mode has no device to open and reports ready.
                case TipoLector.CodigoBarras:
                    SensorAbierto = true;
                    TodoBien = true;
                    break;
            }
            return TodoBien;
        }

        /// <summary>
        /// Works out which event the current employee is registering. It returns 0 for start, 1 for
        /// lunch exit, 4 for return, 5 for end, another value chosen in TipoSalida, or -1 when none
        /// applies.
        /// </summary>
        private int DeterminaTipoEvento()
        {
            DateTime Inicio = new DateTime();
            DateTime Fin = new DateTime();
            // No shift is in progress: a normal start, unless the previous shift was left open.
            if (InicioActividades())
            {
                // The previous shift was left open. If the current window has no records, the
                // employee starts again (0). Otherwise any exit still open is closed with a
                // synthetic return at that shift's end, and an end event (5) follows.
                if (FueraLimite)
                {
                    ArrayList Limites = CalcularLimites();
                    Inicio = (DateTime)Limites[3];
                    Fin = (DateTime)Limites[4];
                    RegistroControl RegistroC = new RegistroControl();
                    RegistroInfo RegistroI = new RegistroInfo();
                    RegistroI.ClaveEmpleado = ClaveEmpleado;
                    RegistroI.JustificacionI.FechaHoraReal = Inicio;
                    RegistroI.JustificacionI.FechaActualizacion = Fin;
                    List<RegistroInfo> RegistrosL = RegistroC.Cargar(RegistroI);
                    RegistroI.Dispose();
                    RegistroC.Dispose();
                    if (RegistrosL.Count == 0)
                    {
                        FueraLimite = false;
                        return 0;
                    }
                    RegistroControl RegistroC1 = new RegistroControl();
                    // Last saved record of the employee.
                    RegistroInfo RegistroI1 = RegistroC1.CargarUltimo(ClaveEmpleado);
                    if (RegistroI1.TipoEvento == 1 || RegistroI1.TipoEvento == 2 || RegistroI1.TipoEvento == 3)
                    {
                        RegistroI1.ClaveRegistro = 0;
                        RegistroI1.TipoEvento = 4;
                        // The synthetic return is dated at the shift's end: the date of
                        // FinActividades combined with InicioDia moved forward by FinDia minutes.
                        RegistroI1.Fecha = System.Convert.ToDateTime(RegistroI1.FinActividades.ToShortDateString() + " " + RegistroI1.InicioDia.AddMinutes(RegistroI1.FinDia).ToLongTimeString());
                        RegistroC1 = new RegistroControl();
                        RegistroC1.Guardar(RegistroI1);
                    }
                    FueraLimite = false;
                    return 5;
                }
                return 0;
            }
            // Inside a shift the last record decides: after a start or a return the employee is
            // leaving, and after an exit they are returning.
            RegistroInfo UltimoRegistro = CargarUltimoRegistro();
            if (UltimoRegistro.TipoEvento == 0 || UltimoRegistro.TipoEvento == 4)
            {
                string Texto = string.Empty;
                int NumeroHorario = 0;
                DateTime InicioLimite = new DateTime();
                DateTime FinLimite = new DateTime();
                string TipoHorario = string.Empty;
                ArrayList Limites = CalcularLimites();
                NumeroHorario = (int)Limites[0];
                SalidaComer = (bool)Limites[1];
                TipoHorario = (string)Limites[2];
                InicioLimite = (DateTime)Limites[3];
                FinLimite = (DateTime)Limites[4];
                string Nombre = (string)Limites[5];
                // No valid window. If the last shift can be closed (EsFinActividades), the event
                // becomes an end dated outside the window; otherwise nothing is registered.
                if (NumeroHorario < 1)
                {
                    if (EsFinActividades())
                    {
                        FueraLimite = true;
                        return 5;
                    }
                    // DatosValidos false and -1: VerificarDatos registers nothing.
                    DatosValidos = false;
                    return -1;
                }
                RegistroControl RegistroC = new RegistroControl();
                RegistroInfo RegistroI = new RegistroInfo();
                RegistroI.ClaveEmpleado = ClaveEmpleado;
                RegistroI.JustificacionI.FechaHoraReal = InicioLimite;
                RegistroI.JustificacionI.FechaActualizacion = FinLimite;
                List<RegistroInfo> RegistrosL = RegistroC.Cargar(RegistroI);
                RegistroI.Dispose();
                RegistroC.Dispose();
                // A lunch exit already inside this window removes the lunch option; otherwise
                // BuscarSancionSalidaComer decides.
                if (SalidaComer)
                {
                    RegistroInfo UltimoRegistroComida = RegistrosL.FindLast(registroI => registroI.TipoEvento == 1);
                    if (UltimoRegistroComida != null)
                    {
                        SalidaComer = false;
                    }
                    else
                    {
                        BuscarSancionSalidaComer();
                    }
                }
                int Respuesta = -1;
                if (SalidaComer)
                {
                    // The answer is read from Tag: 1 means a lunch exit (1), 0 opens TipoSalida
                    // for another exit type, and anything else cancels with -1.
                    MensajeEvento ME = new MensajeEvento(this, "¿Desea ejecutar el evento de salir a comer?", 3);
                    ME.ShowDialog(this);
                    if (this.Tag != null)
                    {
                        //Se asigna a la variable [Respuesta] el valor obtenido de la propiedad "Tag"
                        Respuesta = Int32.Parse(this.Tag.ToString());
                    }
                    if (Respuesta == 1)
                    {
                        return Respuesta;
                    }
                    else if (Respuesta == 0)
                    {
                        // Tag is cleared so a cancelled TipoSalida is not read as the earlier
                        // answer.
                        this.Tag = null;
                        TipoSalida TipoSalida = new TipoSalida(this, SalidaComer, SalidaLaboral);
                        TipoSalida.ShowDialog(this);
                        if (this.Tag != null)
                        {
                            //Se asigna a la variable [Respuesta] el valor obtenido de la propiedad "Tag"
                            Respuesta = Int32.Parse(this.Tag.ToString());
                        }
                        return Respuesta;
                    }
                    return -1;
                }
                else
                {
                    // Without lunch, yes means end of activities (5).
                    MensajeEvento ME = new MensajeEvento(this, "¿Desea ejecutar el evento de fin de actividades?", 3);
                    ME.ShowDialog(this);
                    if (this.Tag != null)
                    {
                        //Se asigna a la variable [Respuesta] el valor obtenido de la propiedad "Tag"
                        Respuesta = Int32.Parse(this.Tag.ToString());
                    }
                    if (Respuesta == 1)
                    {
                        return 5;
                    }
                    else if (Respuesta == 0)
                    {
                        this.Tag = null;
                        TipoSalida TipoSalida = new TipoSalida(this, SalidaComer, SalidaLaboral);
                        TipoSalida.ShowDialog(this);
                        if (this.Tag != null)
                        {
                            //Se asigna a la variable [Respuesta] el valor obtenido de la propiedad "Tag"
                            Respuesta = Int32.Parse(this.Tag.ToString());
                        }
                        return Respuesta;
                    }
                    return -1;
                }
            }
            else if (UltimoRegistro.TipoEvento > 0 && UltimoRegistro.TipoEvento < 4)
            {
                // After an exit (1 to 3) the next event is the return (4).
                return 4;
            }
            // An end (5) as the last record inside a shift leads to -1.
            return -1;
        }

        /// <summary>
        /// Splits the absolute difference into days, hours and total minutes in the three
        /// Intermedios fields. A non-zero Days adds a flat 24 hours, so 1 day 2 h 30 min gives (2 +
        /// 24) × 60 + 30 = 1590 minutes.
        /// </summary>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            System.TimeSpan Diferencia = fechaInicio.Subtract(fechaFin);
            int DifDias = System.Math.Abs(Diferencia.Days); //en DifDias se almacena la diferencia de días, ejemplo si es 6 días la diferencia, entonces se asigna 6.
            DiasIntermedios = DifDias;
            int DifHoras = System.Math.Abs(Diferencia.Hours); //en DifHoras se almacena la diferencia de horas, 
            HorasIntermedias = DifHoras;
            if (DifDias > 0)
            {
                //Si hubo días de diferencia entre las dos fechas, entonces se suman 24 horas
                DifHoras += 24;
            }
            DifHoras = DifHoras * 60; //se le multiplican las horas a 60
            MinutosIntermedios = System.Math.Abs(Diferencia.Minutes);//en MinutosIntermedios se almacena la diferencia entre minutos de las fechas.
            MinutosIntermedios += DifHoras;
        }

        /// <summary>
        /// Decides whether the employee's last shift may be closed. It returns true after a start
        /// or a return, true after an exit once a synthetic return has been saved, and false after
        /// an end or with no record.
        /// </summary>
        private bool EsFinActividades()
        {
            RegistroControl RegistroC = new RegistroControl();
            RegistroInfo RegistroI = RegistroC.CargarUltimo(this.ClaveEmpleado);
            if (RegistroI != null)
            {
                if (RegistroI.TipoEvento == 0 || RegistroI.TipoEvento == 4)
                {
                    RegistroI.Dispose();
                    return true;
                }
                else
                {
                    if (RegistroI.TipoEvento != 5)
                    {
                        // ClaveRegistro is cleared and the type changed to return; the record is
                        // then dated at the shift's end before it is saved.
                        RegistroI.ClaveRegistro = 0;
                        RegistroI.TipoEvento = 4;
                        RegistroI.Fecha = System.Convert.ToDateTime(RegistroI.FinActividades.ToShortDateString() + " " + RegistroI.InicioDia.AddMinutes(RegistroI.FinDia).ToLongTimeString());
                        RegistroC = new RegistroControl();
                        RegistroC.Guardar(RegistroI);
                        return true;
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shuts down the reader type stored in LectorAnterior, which may differ from LectorType
        /// after a configuration change.
        /// </summary>
        private void FinalizarLibreria()
        {
            if (Inicializado)
            {
                switch (LectorAnterior)
                {
                    case TipoLector.BioMini:
                        Cursor.Current = Cursors.WaitCursor;
                        if (SensorAbierto)
                        {
                            if (Scanner.IsCapturing)
                            {
                                Scanner.AbortCapturing();
                                Scanner.CaptureEvent -= CapturarCallBack;
                            }
                        }
                        // Uninit runs whether or not capture was active.
                        m_ScannerManager.Uninit();
                        break;
                    // Biopod: any running verify is aborted, then the sensor is closed, then the
                    // library.
                    case TipoLector.Biopod:
                        if (TransaccionIniciada)
                        {
                            Evolucion.AbortTransaction();
                            Evolucion.SetAsyncEventNotification(null, new IntPtr(0));
                        }
                        Evolucion.CloseSensor();
                        TransaccionIniciada = false;
                        Verificando = false;
                        Verificar = false;
                        Evolucion.Close();
                        break;
                    case TipoLector.DigitalPersona:
                        TransaccionIniciada = false;
                        Verificando = false;
                        Verificar = false;
                        reader.CancelCapture();
                        reader.Dispose();
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the three hands straight onto PanelRelog. Nothing is kept, so the next Refresh
        /// erases them.
        /// </summary>
        private void FuncionClock()
        {
            double angulo = 0.0;
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            Graphics g;
            g = PanelRelog.CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            System.Drawing.Point coordsCentro = new System.Drawing.Point(radio, radio);
            // Angles are measured counter-clockwise from the 3 o'clock direction, so π/2 points to
            // 12 and subtracting the elapsed fraction of a turn moves clockwise. Hours above 12
            // are folded onto the 12-hour dial.
            if (horas <= 12)
                angulo = (Math.PI / posicionHorario - (horas / 12.0) * 2.0 * Math.PI);
            else
                angulo = (Math.PI / posicionHorario - ((horas - 12) / 12.0) * 2.0 * Math.PI);
            // Screen y grows downward, hence the minus for y. At 15 minutes the minute angle is 0,
            // giving (76 + 57, 76), straight to the right.
            coordX = radio + (int)(radio * Math.Cos(angulo) * horario);
            coordY = radio - (int)(radio * Math.Sin(angulo) * horario);
            System.Drawing.Point coordsDestino = new System.Drawing.Point(coordX, coordY);
            g.DrawLine(pen, coordsCentro, coordsDestino);
            angulo = (Math.PI / 2.0) - ((minutos / 60.0) * 2.0 * Math.PI);
            pen.Width = 2;
            coordX = radio + (int)(radio * Math.Cos(angulo) * minutero);
            coordY = radio - (int)(radio * Math.Sin(angulo) * minutero);
            coordsDestino = new System.Drawing.Point(coordX, coordY);
            g.DrawLine(pen, coordsCentro, coordsDestino);
            // The second hand is drawn last, 1 pixel wide and red.
            angulo = (Math.PI / 2.0) - ((segundos / 60.0) * 2.0 * Math.PI);
            pen.Width = 1;
            pen.Color = Color.Red;
            coordX = radio + (int)(radio * Math.Cos(angulo) * secundario);
            coordY = radio - (int)(radio * Math.Sin(angulo) * secundario);
            coordsDestino = new System.Drawing.Point(coordX, coordY);
            g.DrawLine(pen, coordsCentro, coordsDestino);
            pen.Dispose();
            g.Dispose();
            System.GC.Collect();
        }

        /// <summary>
        /// Text for each Biopod message type; ProcesarCodigoVerificar shows some of them as alerts.
        /// Unknown types give an empty string.
        /// </summary>
        private string GetCodigoCadena(EvolucionDotNet.tsAT_API_MSG apiMessage)
        {
            switch (apiMessage.uiMessageType)
            {
                case 0:
                    return "Nueva Imagen para Mostrar";
                case 1:
                    return "Dedo Detectado";
                case 2:
                    return "Dedo removido";
                case 3:
                    return "DATABASE_CHANGE";
                case 4:
                    return "Pon el Dedo Sobre el Sensor";
                case 5:
                    return "ACQUIRE_DATA_RDY";
                case 6:
                    return "ENROLL_DATA_RDY";
                case 7:
                    return "VALIDATE_DATA_RDY";
                case 8:
                    return "VERIFY_DATA_RDY";
                case 9:
                    return "IDENTIFY_DATA_RDY";
                case 10:
                    return "NO_CORE";
                case 11:
                    return "Quita el dedo y vuelvelo a poner";
                case 12:
                    return "TIMEOUT";
                case 13:
                    return "Se perdio el foco en el sensor";
                case 14:
                    return "Se detecto un dedo falso";
                case 15:
                    return "RESERVED_1";
                case 16:
                    return "Se deslizo el dedo demasiado rápido";
                case 17:
                    return "Se deslizo el dedo demasiado lento";
                case 22:
                    return "Se deslizo el dedo demasiado rápido";
                case 23:
                    return "Deslice el dedo un poco al centro";
                case 24:
                    return "Deslice el dedo un poco al centro";
                case 25:
                    return "Deslize el dedo un poco al centro";
                case 18:
                    return "La superficie del sensor esta sucia";
                case 26:
                    return "SWIPE_TOO_LITTLE_PRESSURE";
                case 19:
                    return "Deslice el Dedo por el Sensor";
                case 20:
                    return "Deslice el dedo nuevamente";
                case 21:
                    return "NAV_DATA_RDY";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Funcion para determinar cual fue el lector usado
        /// </summary>
        private bool GetLectorActual(out Suprema.UFScanner Scanner)
        {
            // Takes the first scanner known to the manager, and reports false when it is null.
            Scanner = m_ScannerManager.Scanners[0];
            if (Scanner != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an unmanaged array of template pointers for BeginVerify, 4 bytes per entry in
        /// 32-bit processes and 8 in 64-bit ones. Each TemplateInfo is disposed right after its
        /// pointer is copied.
        /// </summary>
        private IntPtr GetTemplateListBiopod(List<TemplateInfo> templates)
        {
            if (IntPtr.Size == 4) // 32 bit architecture
            {
                IntPtr TemplateBuffer = Marshal.AllocHGlobal(templates.Count * 4);
                for (int i = 0; i < templates.Count; i++)
                {
                    Marshal.WriteInt32(TemplateBuffer, i * 4, (Int32)templates[i].TemplateBiopod);
                    templates[i].Dispose();
                }
                return TemplateBuffer;
            }
            else if (IntPtr.Size == 8) // For 64-bit storage of the addresss
            {
                IntPtr TemplateBuffer = Marshal.AllocHGlobal(templates.Count * 8);
                for (int i = 0; i < templates.Count; i++)
                {
                    Marshal.WriteIntPtr(TemplateBuffer, i * 8, (IntPtr)templates[i].TemplateBiopod);
                    templates[i].Dispose();
                }
                return TemplateBuffer;
            }
            return IntPtr.Zero;
        } 

        /// <summary>
        /// Returns the BioMini template arrays and fills TamanioTemplates with their sizes, both in
        /// list order.
        /// </summary>
        private byte[][] GetTemplateListBiomini(List<TemplateInfo> templates)
        {
            byte[][] Retorno = new byte[templates.Count][];
            TamanioTemplates = new int[templates.Count];
            for (int i = 0; i < templates.Count; i++)
            {
                Retorno[i] = new byte[MAX_TEMPLATE_SIZE];
                TamanioTemplates[i] = 0;
            }
            for (int i = 0; i < templates.Count; i++)
            {
                Retorno[i] = templates[i].TemplateBiomini;
                TamanioTemplates[i] = templates[i].TamanioTemplate;
            }
            return Retorno;
        }

        /// <summary>
        /// Grid icon by event type. For a start, falta is checked before retardo; unknown types get
        /// no image.
        /// </summary>
        private Image GetImagen(RegistroInfo registro)
        {
            Image Imagen = null;
            switch (registro.TipoEvento)
            {
                case 0://Inicio de actividades
                    if (registro.Falta)
                    {
                        Imagen = PribeZa.Properties.Resources.inicio_con_falta;
                    }
                    else if (registro.Retardo)
                    {
                        Imagen = PribeZa.Properties.Resources.iniciar_actividades_retardo;
                    }
                    else
                    {
                        Imagen = PribeZa.Properties.Resources.inicio_actividades;
                    }
                    break;
                case 1://Salida a comer
                    Imagen = PribeZa.Properties.Resources.salida_comer;
                    break;
                case 2://Salida personal
                    Imagen = PribeZa.Properties.Resources.salida_personal;
                    break;
                case 3://Salida laboral
                    Imagen = PribeZa.Properties.Resources.salida_laboral;
                    break;
                case 4://Regreso a la empresa
                    Imagen = PribeZa.Properties.Resources.regreso_empresa;
                    break;
                case 5://Fin de actividades
                    Imagen = PribeZa.Properties.Resources.fin_actividades;
                    break;
            }
            return Imagen;
        }

        /// <summary>
        /// Returns true when no shift is in progress for the employee, so the next event starts
        /// one. It returns false while now is inside the last start's window, or inside a permit or
        /// sanction that extends it.
        /// </summary>
        private bool InicioActividades()
        {
            RegistroInfo UltimoRegistro = CargarUltimoRegistro();
            if (UltimoRegistro != null)
            {
                // After an end event a new start is due.
                if (UltimoRegistro.TipoEvento == 5)
                {
                    UltimoRegistro.Dispose();
                    return true;
                }
                RegistroInfo UltimoRegistroInicio = RegistrosCargados.FindLast(registroI => DateTime.Compare(registroI.Fecha, System.DateTime.Now) < 0 && registroI.TipoEvento == 0);
                if (UltimoRegistroInicio != null)
                {
                    // Window of the last start: its date at InicioDia's time, lasting FinDia
                    // minutes.
                    DateTime Inicio = System.Convert.ToDateTime(UltimoRegistroInicio.Fecha.ToShortDateString() + " " + UltimoRegistroInicio.InicioDia.ToShortTimeString());
                    DateTime Fin = Inicio.AddMinutes(UltimoRegistroInicio.FinDia);
                    // Strictly inside the window.
                    if (DateTime.Compare(System.DateTime.Now, Inicio) > 0 && DateTime.Compare(System.DateTime.Now, Fin) < 0)
                    {
                        UltimoRegistroInicio.Dispose();
                        UltimoRegistro.Dispose();
                        return false;
                    }
                    #region Permisos
                    // Past the window: a type-5 permit, or a sanction dated at the window's end,
                    // can keep the shift open.
                    PermisoControl PermisoC = new PermisoControl();
                    PermisoInfo PermisoI = new PermisoInfo();
                    PermisoI.FechaCreacion = Fin;
                    PermisoI.FechaActualizacion = Fin;
                    PermisoI.ClaveEmpleado = ClaveEmpleado;
                    PermisoI.TipoPermiso = 5;
                    List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);

                    SancionControl SancionC = new SancionControl();
                    SancionInfo SancionI = new SancionInfo();
                    SancionI.FechaCreacion = Fin;
                    SancionI.FechaActualizacion = Fin;
                    SancionI.ClaveEmpleado = ClaveEmpleado;
                    List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
                    PermisoI.Dispose();
                    PermisoC.Dispose();
                    SancionI.Dispose();
                    SancionC.Dispose();
                    if (PermisoL.Count > 0 || SancionL.Count > 0)
                    {
                        bool EstaEnLimite = false;
                        DateTime FechaInicio = new DateTime();
                        DateTime FechaFin = new DateTime();
                        if (PermisoL.Count > 0)
                        {
                            // Permits are tested against their own dates and HoraInicio times.
                            foreach (PermisoInfo PI in PermisoL)
                            {
                                FechaInicio = System.Convert.ToDateTime(PI.FechaInicio.ToShortDateString() + " " + PI.HoraInicio.ToShortTimeString());
                                FechaFin = System.Convert.ToDateTime(PI.FechaFin.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                                {
                                    EstaEnLimite = true;
                                    PI.Dispose();
                                    break;
                                }
                                PI.Dispose();
                            }
                        }
                        else
                        {
                            foreach (SancionInfo SI in SancionL)
                            {
                                // Only type-1 sanctions are tested by their own times, and type 5
                                // runs for Duracion minutes from the window end; other types are
                                // ignored.
                                if (SI.TipoSancion != 5)
                                {
                                    if (SI.TipoSancion == 1)
                                    {
                                        FechaInicio = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.ToShortTimeString());
                                        FechaFin = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                        if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                                        {
                                            EstaEnLimite = true;
                                            SI.Dispose();
                                            break;
                                        }
                                        SI.Dispose();
                                    }
                                }
                                else
                                {
                                    FechaInicio = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + Fin.ToShortTimeString());
                                    FechaFin = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + FechaInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                    if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                                    {
                                        EstaEnLimite = true;
                                        SI.Dispose();
                                        break;
                                    }
                                }
                            }
                        }
                        UltimoRegistroInicio.Dispose();
                        UltimoRegistro.Dispose();
                        // Inside a covering permit or sanction the shift is still open, so false.
                        return !EstaEnLimite;
                    }
                    #endregion
                    UltimoRegistroInicio.Dispose();
                    UltimoRegistro.Dispose();
                    // The window passed with nothing covering it. The shift was left open, which
                    // DeterminaTipoEvento handles.
                    FueraLimite = true;
                    return true;
                }
                UltimoRegistro.Dispose();
                return true;
            }
            // With no record at all a start is due.
            return true;
        }

        /// <summary>
        /// Starts matching on the open device. TipoMensaje is set to -1 first, or to 3 when the
        /// device is closed.
        /// </summary>
        private void IniciarTransaccionVerificar()
        {
            TipoMensaje = -1;
            if (SensorAbierto)
            {
                switch (LectorType)
                {
                    case TipoLector.BioMini:
                        // Each call adds CapturarCallBack to CaptureEvent. CancelarTransaccion and
                        // FinalizarLibreria remove it when they abort capture.
                        Scanner.Sensitivity = 7;
                        Scanner.CaptureEvent += CapturarCallBack;
                        Scanner.Timeout = 0;
                        Scanner.StartCapturing();
                        break;
                    case TipoLector.Biopod:
                        // Verificar prevents starting a second verify while one is running.
                        if (!Verificar)
                        {
                            Verificar = true;
                            Verificando = true;
                            // Verifies against all loaded templates. The status sets
                            // TransaccionIniciada, and a failure aborts.
                            int status = Evolucion.BeginVerify(null, new IntPtr(1), GetTemplateListBiopod(TemplatesCargados), (uint)TemplatesCargados.Count);
                            TransaccionIniciada = status == 0;
                            if (!TransaccionIniciada)
                            {
                                Evolucion.AbortTransaction();
                                return;
                            }
                            if (this.IsHandleCreated)
                            {
                                this.BeginInvoke(ActualizarGUI);
                                // Notifications are attached only after the verify started, so
                                // VerifyCallback sees a running transaction.
                                status = Evolucion.SetAsyncEventNotification(VerifyCallBackProc, new IntPtr(1));
                            }
                        }
                        break;
                    case TipoLector.DigitalPersona:
                        // Attaches OnCapturedVerify and starts an asynchronous capture at the
                        // reader's first resolution.
                        reader.On_Captured += new Reader.CaptureCallback(OnCapturedVerify);
                        reader.CaptureAsync(Constants.Formats.Fid.ANSI, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, reader.Capabilities.Resolutions[0]);
                        break;
                }
            }
            else
            {
                // Code 3 only resets the cursor in the dispatcher.
                TipoMensaje = 3;
                if (this.IsHandleCreated)
                {
                    BeginInvoke(ActualizarGUI);
                }
            }
        }

        /// <summary>
        /// Looks up a temporary schedule for today for ClaveHorario and, if one is found, saves it
        /// as the horario.
        /// </summary>
        private void ReemplazarHorario()
        {
            HorarioInfo Horario = new HorarioInfo();
            Horario.ClaveHorario = ClaveHorario;
            Horario.FechaCreacion = System.DateTime.Today;
            Horario.CargarTiemposHorario = 1;
            HorarioControl HorarioC = new HorarioControl();
            List<HorarioInfo> HorarioL = HorarioC.CargarTemporal(Horario);
            if (HorarioL.Count > 0)
            {
                Horario = HorarioL[0];
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    HorarioC.Guardar(Horario);
                }
                catch (Exception ex) { Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado); }
                finally { Horario.Dispose(); HorarioC.Dispose(); this.Cursor = Cursors.Default; }
            }
            else
            {
                Horario.Dispose(); HorarioC.Dispose();
            }
        }

        /// <summary>
        /// Checks the proposed event against the day's window and this window's records. It sets
        /// DatosValidos and, for most rejections, TextoFecha.
        /// </summary>
        public void RegistroExistente(int tipoEvento)
        {
            try
            {
                int NumeroHorario = 0;
                bool SalidaComer = false;
                string TipoHorario = string.Empty;
                DateTime Inicio = new DateTime(1900, 1, 1);
                DateTime Fin = new DateTime(1900, 1, 1);
                string Nombre = string.Empty;
                ArrayList Limites = CalcularLimites();
                NumeroHorario = (int)Limites[0];
                SalidaComer = (bool)Limites[1];
                TipoHorario = (string)Limites[2];
                Inicio = (DateTime)Limites[3];
                Fin = (DateTime)Limites[4];
                Nombre = (string)Limites[5];
                // "Variable por Horas" schedules skip the window check; for other schedules a
                // number below 1 is handled here.
                if (!TipoHorario.Equals("Variable por Horas") && NumeroHorario < 1)
                {
                    if (NumeroHorario == 0)
                    {
                        TextoFecha = "No tiene un permiso o sanción para iniciar actividades, consulte a su administrador.";
                        DatosValidos = false;
                        return;
                    }
                    // -1 with any event other than end: the event is rejected and the window
                    // shown, on one line when start and end share a weekday and with both weekdays
                    // otherwise.
                    if (tipoEvento != 5)
                    {
                        string Permisos = "";
                        if (Inicio.DayOfWeek == Fin.DayOfWeek)
                        {
                            Permisos = Funcion.DiaSemana(Inicio.DayOfWeek, false) + "[" + Inicio.ToShortTimeString() + "] - [" + Fin.ToShortTimeString() + "]";
                        }
                        else
                        {
                            Permisos = "[ " + Funcion.DiaSemana(Inicio.DayOfWeek, false) + " " + Inicio.ToShortTimeString() + "] - [ " + Funcion.DiaSemana(Fin.DayOfWeek, false) + " " + Fin.ToShortTimeString() + "]";
                        }
                        TextoFecha = "Esta fuera de los límites del día.\n" + Permisos;
                        DatosValidos = false;
                        return;
                    }
                    else
                    {
                        // An end outside the window is allowed and dated at the window's end.
                        FechaFueraLimite = Fin;
                        DatosValidos = true;
                        return;
                    }
                }
                // Records inside the window decide the rules below.
                RegistroControl RegistroC = new RegistroControl();
                RegistroInfo RegistroI = new RegistroInfo();
                RegistroI.ClaveEmpleado = ClaveEmpleado;
                RegistroI.JustificacionI.FechaHoraReal = Inicio;
                RegistroI.JustificacionI.FechaActualizacion = Fin;
                List<RegistroInfo> RegistrosL = RegistroC.Cargar(RegistroI);
                RegistroI.Dispose();
                RegistroC.Dispose();
                // A start is allowed again only when the window holds no records yet; hourly
                // schedules are always allowed.
                if (tipoEvento == (int)TipoEventos.InicioActividades)
                {
                    //Inicio de actividades se puede repetir el mismo día
                    if (RegistrosL.Count == 0 || TipoHorario.Equals("Variable por Horas"))
                    {
                        if (TipoHorario.Equals("Variable por Horas"))
                        {
                            // Hourly schedules use the whole day, 00:01–23:59. The string is built
                            // day/month/year, so it parses as intended only under a culture that
                            // reads dates in that order.
                            Inicio = Convert.ToDateTime(System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year + " " + "00:01:00");
                            Fin = Convert.ToDateTime(System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year + " " + "23:59:00");
                        }
                        // Inside the window the start is valid and FueraLimite is cleared.
                        if (DateTime.Compare(System.DateTime.Now, Inicio) >= 0 && DateTime.Compare(System.DateTime.Now, Fin) <= 0)
                        {
                            FueraLimite = false;
                            DatosValidos = true;
                            return;
                        }
                        // Outside the window, a type-5 permit or type-0 sanction between a day
                        // before and a day after the start may still cover now.
                        PermisoControl PermisoC = new PermisoControl();
                        PermisoInfo PermisoI = new PermisoInfo();
                        PermisoI.FechaCreacion = Inicio.AddDays(-1);
                        PermisoI.FechaActualizacion = Inicio.AddDays(1);
                        PermisoI.ClaveEmpleado = ClaveEmpleado;
                        PermisoI.TipoPermiso = 5;
                        List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);

                        SancionControl SancionC = new SancionControl();
                        SancionInfo SancionI = new SancionInfo();
                        SancionI.FechaCreacion = Inicio.AddDays(-1);
                        SancionI.FechaActualizacion = Inicio.AddDays(1);
                        SancionI.ClaveEmpleado = ClaveEmpleado;
                        SancionI.TipoSancion = 0;
                        List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
                        PermisoI.Dispose();
                        PermisoC.Dispose();
                        SancionI.Dispose();
                        SancionC.Dispose();
                        if (PermisoL.Count > 0 || SancionL.Count > 0)
                        {
                            bool EstaEnLimite = false;
                            DateTime FechaInicio = new DateTime();
                            DateTime FechaFin = new DateTime();
                            // When any permit exists, sanctions are not checked and the result
                            // reflects the permits alone.
                            if (PermisoL.Count > 0)
                            {
                                foreach (PermisoInfo PI in PermisoL)
                                {
                                    FechaInicio = System.Convert.ToDateTime(PI.FechaInicio.ToShortDateString() + " " + PI.HoraInicio.ToShortTimeString());
                                    FechaFin = System.Convert.ToDateTime(PI.FechaFin.ToShortDateString() + " " + PI.HoraInicio.AddMinutes(PI.Duracion).ToShortTimeString());
                                    PI.Dispose();
                                    if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                                    {
                                        EstaEnLimite = true;
                                        break;
                                    }
                                }
                                DatosValidos = EstaEnLimite;
                                return;
                            }
                            foreach (SancionInfo SI in SancionL)
                            {
                                FechaInicio = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.ToShortTimeString());
                                FechaFin = System.Convert.ToDateTime(SI.Fecha.ToShortDateString() + " " + SI.HoraInicio.AddMinutes(SI.Duracion).ToShortTimeString());
                                SI.Dispose();
                                if (DateTime.Compare(System.DateTime.Now, FechaInicio) >= 0 && DateTime.Compare(System.DateTime.Now, FechaFin) <= 0)
                                {
                                    EstaEnLimite = true;
                                    break;
                                }
                            }
                            // The result reflects whether a sanction covers now.
                            DatosValidos = EstaEnLimite;
                            return;
                        }
                        TextoFecha = "Esta fuera de los límites del día: \n" + Inicio.ToShortTimeString() + " - " + Fin.ToShortTimeString();
                        DatosValidos = false;
                        return;
                    }
                    // Records already in the window mean a start cannot be repeated.
                    TextoFecha = "Se registró el evento de fin de actividades, no es posible realizar mas eventos.";
                    DatosValidos = false;
                    return;
                }
                if (tipoEvento == (int)TipoEventos.SalidaComer || tipoEvento == (int)TipoEventos.SalidaPersonal || tipoEvento == (int)TipoEventos.SalidaLaboral)
                {
                    //Salida a comer, salida personal o salida laboral

                    //Los registros estan en orden descendente
                    RegistroInfo RegistroAnterior = RegistrosL.FindLast(registroI => DateTime.Compare(System.DateTime.Now, registroI.Fecha) >= 0);
                    // The last record at or before now, in list order, is the one the exit
                    // follows.
                    if (RegistroAnterior == null)
                    {
                        DatosValidos = false;
                        return;
                    }
                    // An exit must follow a start or a return and must not share its exact
                    // timestamp.
                    if ((RegistroAnterior.TipoEvento != 0 && RegistroAnterior.TipoEvento != 4) || System.DateTime.Compare(System.DateTime.Now, RegistroAnterior.Fecha) == 0)
                    {
                        string Mensaje = string.Empty;
                        if (RegistroAnterior.TipoEvento > 0 && RegistroAnterior.TipoEvento < 4)
                        {
                            Mensaje = " - " + Funcion.TextoEvento(4, RegistroAnterior.TipoEvento);
                        }
                        if (RegistroAnterior.TipoEvento == 4)
                        {
                            RegistroInfo RegistroM = RegistrosL.FindLast(registroI => DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0);
                            Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, RegistroM.TipoEvento);
                            RegistroM.Dispose();
                        }
                        else
                        {
                            Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, 0);
                        }
                        DatosValidos = false;
                        RegistroAnterior.Dispose();
                        return;
                    }
                    if (tipoEvento == (int)TipoEventos.SalidaComer)
                    {
                        //solo pued haber un permiso para comer
                        RegistroInfo RegistroIntermedio = RegistrosL.FindLast(registroI => registroI.TipoEvento == (int)TipoEventos.SalidaComer);
                        // Only one lunch exit is allowed per window.
                        if (RegistroIntermedio != null)
                        {
                            RegistroAnterior.Dispose();
                            RegistroIntermedio.Dispose();
                            DatosValidos = false;
                            return;
                        }
                        // Lunch needs SalidaComer from CalcularLimites, except on "Variable"
                        // schedules.
                        if (!TipoHorario.Equals("Variable") && !SalidaComer)
                        {
                            RegistroAnterior.Dispose();
                            DatosValidos = false;
                            return;
                        }
                        RegistroAnterior.Dispose();
                        DatosValidos = true;
                        return;
                    }
                    RegistroAnterior.Dispose();
                    DatosValidos = true;
                    return;
                }
                if (tipoEvento == (int)TipoEventos.RegresoEmpresa)
                {
                    //Regreso a la empresa
                    RegistroInfo RegistroAnterior = RegistrosL.FindLast(registroI => DateTime.Compare(System.DateTime.Now, registroI.Fecha) >= 0);
                    if (RegistroAnterior != null)
                    {
                        // A return must follow an exit (1 to 3) at a different instant, and must
                        // not be followed by a later start or return.
                        if (RegistroAnterior.TipoEvento > 0 && RegistroAnterior.TipoEvento < 4)
                        {
                            if (System.DateTime.Compare(System.DateTime.Now, RegistroAnterior.Fecha) == 0)
                            {
                                string Mensaje = string.Empty;
                                if (RegistroAnterior.TipoEvento == 4)
                                {
                                    RegistroInfo RegistroM = RegistrosL.FindLast(registroI => DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0);
                                    Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, RegistroM.TipoEvento);
                                    RegistroM.Dispose();
                                }
                                else
                                {
                                    Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, 0);
                                }
                                RegistroAnterior.Dispose();
                                DatosValidos = false;
                                return;
                            }
                            // Find returns the first record after now, in list order.
                            RegistroInfo RegistroSiguiente = RegistrosL.Find(registroI => DateTime.Compare(System.DateTime.Now, registroI.Fecha) < 0);
                            if (RegistroSiguiente != null)
                            {
                                if (RegistroSiguiente.TipoEvento == 0 || RegistroSiguiente.TipoEvento == 4)
                                {
                                    RegistroAnterior.Dispose();
                                    RegistroSiguiente.Dispose();
                                    DatosValidos = false;
                                    return;
                                }
                                RegistroAnterior.Dispose();
                                RegistroSiguiente.Dispose();
                                DatosValidos = true;
                                return;
                            }
                            RegistroAnterior.Dispose();
                            DatosValidos = true;
                            return;
                        }
                        RegistroAnterior.Dispose();
                        DatosValidos = false;
                        return;
                    }
                    DatosValidos = false;
                    return;
                }
                if (tipoEvento == (int)TipoEventos.FinActividades)
                {
                    //Fin de actividades no se puede repetir mas de una vez por día
                    //Los registros estan en orden descendente
                    RegistroInfo RegistroAnterior = RegistrosL.FindLast(registroI => DateTime.Compare(System.DateTime.Now, registroI.Fecha) > 0);
                    if (RegistroAnterior != null)
                    {
                        RegistroInfo RegistroIntermedio = RegistrosL.Find(registroI => registroI.TipoEvento == (int)TipoEventos.FinActividades);
                        // Hourly schedules may end more than once per window.
                        if (TipoHorario.Equals("Variable por Horas")) { RegistroIntermedio = null; }
                        if (RegistroIntermedio == null)
                        {
                            // An end must follow a start or a return, and no record may be dated
                            // after now.
                            if ((RegistroAnterior.TipoEvento != 0 && RegistroAnterior.TipoEvento != 4) || System.DateTime.Compare(System.DateTime.Now, RegistroAnterior.Fecha) == 0)
                            {
                                string Mensaje = string.Empty;
                                if (RegistroAnterior.TipoEvento > 0 && RegistroAnterior.TipoEvento < 4)
                                {
                                    Mensaje = " - " + Funcion.TextoEvento(4, RegistroAnterior.TipoEvento);
                                }
                                if (RegistroAnterior.TipoEvento == 4)
                                {
                                    RegistroInfo RegistroM = RegistrosL.FindLast(registroI => DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0);
                                    Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, RegistroM.TipoEvento);
                                    RegistroM.Dispose();
                                }
                                else
                                {
                                    Mensaje = Funcion.TextoEvento(RegistroAnterior.TipoEvento, 0);
                                }
                                DatosValidos = false;
                                RegistroAnterior.Dispose();
                                return;
                            }
                            RegistroInfo RegistroSiguiente = RegistrosL.FindLast(registroI => DateTime.Compare(registroI.Fecha, System.DateTime.Now) > 0);
                            if (RegistroSiguiente != null)
                            {
                                string Mensaje = string.Empty;
                                if (RegistroSiguiente.TipoEvento == 4)
                                {
                                    RegistroInfo RegistroM = RegistrosL.FindLast(registroI => DateTime.Compare(RegistroSiguiente.Fecha, registroI.Fecha) > 0);
                                    Mensaje = Funcion.TextoEvento(RegistroSiguiente.TipoEvento, RegistroM.TipoEvento) + ".";
                                    RegistroM.Dispose();
                                }
                                else
                                {
                                    Mensaje = Funcion.TextoEvento(RegistroSiguiente.TipoEvento, 0) + ".";
                                }
                                DatosValidos = false;
                                RegistroAnterior.Dispose();
                                return;
                            }
                            RegistroAnterior.Dispose();
                            DatosValidos = true;
                            return;
                        }
                        // An end already exists in this window.
                        DatosValidos = false;
                        RegistroIntermedio.Dispose();
                        return;
                    }
                    DatosValidos = false;
                    return;
                }
            }
            catch (SystemException ex) { Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado); DatosValidos = false; }
        }

        /// <summary>
        /// Runs the whole registration for the current employee: permit and sanction checks, event
        /// choice, validation, building the record with its times and lateness, saving, and
        /// redisplay. Alerts are modal, and the method returns after OK.
        /// </summary>
        private void VerificarDatos()
        {
            // Reset because CalcularLimites and BuscarPermisoSancion set them afresh.
            PorPermiso = false;
            PorSancion = false;
            // Also sets DiaSemana and TipoHorario, which the record-building steps below read.
            ArrayList Limites = CalcularLimites();
            // Keeps fingerprint callbacks out while dialogs are shown.
            Ocupado = true;
            if (!BuscarPermisoSancion())
            {
                if (Funcion.Mensaje(TextoFecha, MensajeTipo.Alerta) == DialogResult.OK)
                {
                    Ocupado = false;
                    return;
                }
            }
            else
            {
                // -1 means nothing to register, and only Ocupado is cleared.
                int TipoEvento = DeterminaTipoEvento();
                if (TipoEvento != -1)
                {
                    RegistroExistente(TipoEvento);
                    if (!DatosValidos)
                    {
                        if (Funcion.Mensaje(TextoFecha, MensajeTipo.Alerta) == DialogResult.OK)
                        {
                            Ocupado = false;
                            return;
                        }
                    }
                    else
                    {
                        // Birthday greeting on start events when the day and month match.
                        if (TipoEvento == (int)TipoEventos.InicioActividades)
                        {
                            int DiaF = FechaNacimiento.Day;
                            if (DiaF == System.DateTime.Today.Day)
                            {
                                if (FechaNacimiento.Month == System.DateTime.Today.Month)
                                {
                                    LblSaludo.Text = "¡Feliz Cumpleaños!";
                                    LblSaludo.Refresh();
                                }
                            }
                        }

                        RegistroInfo RegistroI = new RegistroInfo();
                        RegistroI.ClaveEmpleado = ClaveEmpleado;
                        RegistroI.TipoEvento = TipoEvento;
                        // Inside the window the record is stamped now. An out-of-window end uses
                        // FechaFueraLimite (now for hourly schedules), marks FueraLimiteFin and
                        // clears FueraLimite.
                        if (!FueraLimite)
                        {
                            RegistroI.Fecha = System.DateTime.Now;
                            RegistroI.HoraReal = System.DateTime.Now;
                        }
                        else
                        {
                            if (TipoHorario.Equals("Variable por Horas"))
                            {
                                FechaFueraLimite = System.DateTime.Now;
                            }
                            RegistroI.Fecha = FechaFueraLimite;
                            RegistroI.FueraLimiteFin = true;
                            RegistroI.HoraReal = System.DateTime.Now;
                            FueraLimite = false;
                        }

                        RegistroI.Justificacion = false;
                        RegistroI.Estado = "Activo";
                        // Permit-based window: the record takes the permit's start, opening margin
                        // and duration, Motivo 1 and schedule type "otro".
                        if (PorPermiso)
                        {
                            PermisoInfo PermisoI = new PermisoInfo();
                            PermisoI.ClavePermiso = ClaveGenerica;
                            PermisoControl PermisoC = new PermisoControl();
                            List<PermisoInfo> PermisoL = PermisoC.Cargar(PermisoI);
                            int Horas = 0;
                            DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                            // Limite converted to minutes, as in CalcularLimites.
                            DiferenciaFechas(FechaPermiso, PermisoL[0].Limite);
                            Horas = MinutosIntermedios;
                            RegistroI.InicioDia = PermisoL[0].HoraInicio.AddMinutes(-(Horas));
                            RegistroI.FinDia = PermisoL[0].Duracion;
                            RegistroI.HoraInicio = PermisoL[0].HoraInicio;
                            RegistroI.HoraFin = PermisoL[0].Duracion;
                            RegistroI.Motivo = 1;//Permiso
                            RegistroI.InicioActividades = Convert.ToDateTime(System.DateTime.Today.ToShortDateString() + " " + PermisoL[0].HoraInicio.ToShortTimeString());
                            RegistroI.FinActividades = RegistroI.InicioActividades.AddMinutes(PermisoL[0].Duracion);
                            RegistroI.TipoHorario = "otro";
                        }
                        else if (PorSancion)
                        {
                            // Sanction-based window: the same fields with Motivo 2, plus the
                            // lateness check against the sanction's start.
                            SancionInfo SancionI = new SancionInfo();
                            SancionI.ClaveSancion = ClaveGenerica;
                            SancionControl SancionC = new SancionControl();
                            List<SancionInfo> SancionL = SancionC.Cargar(SancionI);
                            int Horas = 0;
                            DateTime FechaPermiso = new DateTime(1900, 1, 1, 0, 0, 0);
                            DiferenciaFechas(FechaPermiso, SancionL[0].Limite);
                            Horas = MinutosIntermedios;
                            RegistroI.InicioDia = SancionL[0].HoraInicio.AddMinutes(-(Horas));
                            RegistroI.FinDia = SancionL[0].Duracion;
                            RegistroI.HoraInicio = SancionL[0].HoraInicio;
                            RegistroI.HoraFin = SancionL[0].Duracion;
                            RegistroI.TipoHorario = "otro";
                            RegistroI.Motivo = 2;
                            RegistroI.InicioActividades = Convert.ToDateTime(System.DateTime.Today.ToShortDateString() + " " + SancionL[0].HoraInicio.ToShortTimeString());
                            RegistroI.FinActividades = RegistroI.InicioActividades.AddMinutes(SancionL[0].Duracion);
                            if (TipoEvento == 0 && !TipoHorario.Equals("Variable"))
                            {
                                DateTime FechaHoraEntrada = Convert.ToDateTime(System.DateTime.Today.ToShortDateString() + " " + RegistroI.HoraInicio.ToShortTimeString());
                                DateTime RetardoMinMax = FechaHoraEntrada.AddMinutes(MinutosRetardo);
                                DateTime FaltaMinMax = FechaHoraEntrada.AddMinutes(MinutosFalta);
                                if (System.DateTime.Compare(RetardoMinMax, System.DateTime.Now) <= 0)
                                {
                                    if (System.DateTime.Compare(FaltaMinMax, System.DateTime.Now) <= 0)
                                    {
                                        TieneFalta = true;
                                        RegistroI.Falta = true;
                                    }
                                    else
                                    {
                                        if (VerFaltaRetardo())
                                        {
                                            TieneFaltaRetardo = true;
                                            RegistroI.Falta = true;
                                        }
                                        TieneRetardo = true;
                                        RegistroI.Retardo = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                TiemposHorariosControl TiempoHcontrol = new TiemposHorariosControl();
                                TiemposHorarioInfo THorarioI = new TiemposHorarioInfo();
                                // Rotating schedules use the number from Limites[0] and the
                                // matched weekday, after first keeping the schedule detail table
                                // in step.
                                if (TipoHorario.Equals("Rotativo"))
                                {
                                    THorarioI.ClaveHorario = ClaveHorario;
                                    THorarioI.NumeroHorario = Convert.ToInt16(Limites[0]);
                                    THorarioI.Dia = DiaSemana;
                                    HorarioControl HorarioC = new HorarioControl();
                                    HorarioInfo HorarioI = new HorarioInfo();
                                    HorarioI.ClaveHorario = ClaveEmpleado;
                                    List<HorarioInfo> HorarioL = HorarioC.CargarNumeroHorario(HorarioI);
                                    DetalleHorarioControl DetalleHorarioC = new DetalleHorarioControl();
                                    DetalleHorarioInfo DetalleHorarioI = new DetalleHorarioInfo();
                                    System.Threading.Thread.Sleep(100);
                                    // Applies when the last loaded horario's NumeroHorarios
                                    // differs from the current number, detail rows exist for that
                                    // number, and the first dated detail does not start yesterday.
                                    // DetalleActualizar is then called once with FechaFin
                                    // yesterday, and DetalleGuardar once per row with that row's
                                    // DiaDescanso and FechaInicio yesterday.
                                    if (HorarioL[HorarioL.Count - 1].NumeroHorarios != Convert.ToInt32(Limites[0]))
                                    {
                                        DetalleHorarioI.ClaveHorario = ClaveHorario;
                                        DetalleHorarioI.NumeroHorario = Convert.ToInt32(Limites[0]);
                                        DetalleHorariosCargados = DetalleHorarioC.DetalleCargarDias(DetalleHorarioI);
                                        if (DetalleHorariosCargados.Count > 0)
                                        {
                                            DetalleHorarioI.ClaveHorario = ClaveHorario;
                                            DetalleHorariosCargadosFecha = DetalleHorarioC.DetalleCargarFecha(DetalleHorarioI);
                                            if (!DetalleHorariosCargadosFecha[0].FechaInicio.ToShortDateString().Equals(System.DateTime.Now.AddDays(-1).ToShortDateString()))
                                            {
                                                int IndiceF = 0;
                                                foreach (DetalleHorarioInfo DHIT in DetalleHorariosCargados)
                                                {
                                                    if (IndiceF == 0)
                                                    {
                                                        DetalleHorarioI.ClaveHorario = ClaveHorario;
                                                        DetalleHorarioI.FechaFin = System.DateTime.Now.AddDays(-1);
                                                        DetalleHorarioC.DetalleActualizar(DetalleHorarioI);
                                                    }
                                                    DiaDescanso = DetalleHorariosCargados[IndiceF].DiaDescanso;

                                                    DetalleHorarioI.ClaveHorario = ClaveHorario;
                                                    DetalleHorarioI.DiaDescanso = DiaDescanso;
                                                    DetalleHorarioI.FechaInicio = System.DateTime.Now.AddDays(-1);
                                                    DetalleHorarioC.DetalleGuardar(DetalleHorarioI);
                                                    IndiceF++;
                                                }
                                            }
                                        }
                                    }
                                    DetalleHorarioC.Dispose();
                                    DetalleHorarioI.Dispose();

                                    // Day times for this number and weekday; the first row is
                                    // used.
                                    List<TiemposHorarioInfo> TiemposHorarioL = TiempoHcontrol.Cargar(THorarioI);
                                    RegistroI.InicioDia = TiemposHorarioL[0].InicioDia;
                                    RegistroI.FinDia = TiemposHorarioL[0].FinDia;
                                    RegistroI.HoraInicio = TiemposHorarioL[0].Entrada;
                                    RegistroI.HoraFin = TiemposHorarioL[0].Salida;
                                    RegistroI.Comida = TiemposHorarioL[0].Comida;
                                    RegistroI.SalidaComer = TiemposHorarioL[0].SalidaComer;
                                    RegistroI.RegresoComer = TiemposHorarioL[0].RegresoComer;
                                    RegistroI.NumeroHorarioActual = Convert.ToInt16(Limites[0]);
                                    RegistroI.TipoHorario = TiemposHorarioL[0].TipoHorario;
                                    // Whatever the weekday relation, the activity window comes
                                    // from the return window in Limites[6] and Limites[7].
                                    if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) == DiaSemana)
                                    {
                                        RegistroI.InicioActividades = Convert.ToDateTime(Limites[6]);
                                    }
                                    else if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) > DiaSemana)
                                    {
                                        RegistroI.InicioActividades = Convert.ToDateTime(Limites[6]);
                                    }
                                    else if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) < DiaSemana)
                                    {
                                        RegistroI.InicioActividades = Convert.ToDateTime(Limites[6]);
                                    }
                                    RegistroI.FinActividades = Convert.ToDateTime(Limites[7]);

                                }
                                else
                                {
                                    // Fixed schedules use the field NumeroHorario and the matched
                                    // weekday.
                                    THorarioI.ClaveHorario = ClaveHorario;
                                    THorarioI.NumeroHorario = NumeroHorario;
                                    THorarioI.Dia = DiaSemana;
                                    List<TiemposHorarioInfo> TiemposHorarioL = TiempoHcontrol.Cargar(THorarioI);
                                    RegistroI.InicioDia = TiemposHorarioL[0].InicioDia;
                                    RegistroI.FinDia = TiemposHorarioL[0].FinDia;
                                    RegistroI.HoraInicio = TiemposHorarioL[0].Entrada;
                                    RegistroI.HoraFin = TiemposHorarioL[0].Salida;
                                    RegistroI.Comida = TiemposHorarioL[0].Comida;
                                    RegistroI.SalidaComer = TiemposHorarioL[0].SalidaComer;
                                    RegistroI.RegresoComer = TiemposHorarioL[0].RegresoComer;
                                    RegistroI.NumeroHorarioActual = TiemposHorarioL[0].NumeroHorario;
                                    RegistroI.TipoHorario = TiemposHorarioL[0].TipoHorario;
                                    // On the same weekday the activity starts today at Entrada. A
                                    // different weekday means the shift began yesterday, except on
                                    // hourly schedules, which use today.
                                    if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) == DiaSemana)
                                    {
                                        RegistroI.InicioActividades = Convert.ToDateTime(System.DateTime.Today.ToShortDateString() + " " + TiemposHorarioL[0].Entrada.ToShortTimeString());
                                    }
                                    else
                                    {
                                        if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) > DiaSemana)
                                        {
                                            if (TipoHorario.Equals("Variable por Horas"))
                                            {
                                                RegistroI.InicioActividades = System.Convert.ToDateTime(System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year + " " + TiemposHorarioL[0].Entrada.ToShortTimeString());
                                            }
                                            else
                                            {
                                                RegistroI.InicioActividades = Convert.ToDateTime(System.DateTime.Today.AddDays(-1).ToShortDateString() + " " + TiemposHorarioL[0].Entrada.ToShortTimeString());
                                            }
                                        }
                                        else if (Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek) < DiaSemana)
                                        {
                                            if (TipoHorario.Equals("Variable por Horas"))
                                            {
                                                RegistroI.InicioActividades = System.Convert.ToDateTime(System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year + " " + TiemposHorarioL[0].Entrada.ToShortTimeString());
                                            }
                                            else
                                            {
                                                RegistroI.InicioActividades = Convert.ToDateTime(System.DateTime.Today.AddDays(-1).ToShortDateString() + " " + TiemposHorarioL[0].Entrada.ToShortTimeString());
                                            }
                                        }
                                    }
                                    // The activity ends Salida minutes after it starts.
                                    RegistroI.FinActividades = RegistroI.InicioActividades.AddMinutes(TiemposHorarioL[0].Salida);
                                }
                                // Lateness check for starts on non-"Variable" schedules, measured
                                // from today's entry time. With entry 08:00, MinutosRetardo 10 and
                                // MinutosFalta 30, 08:15 is a retardo and 08:40 a falta. A retardo
                                // that completes a group also counts as a falta.
                                if (TipoEvento == 0 && !TipoHorario.Equals("Variable"))
                                {
                                    DateTime FechaHoraEntrada = Convert.ToDateTime(System.DateTime.Today.ToShortDateString() + " " + RegistroI.HoraInicio.ToShortTimeString());
                                    DateTime RetardoMinMax = FechaHoraEntrada.AddMinutes(MinutosRetardo);
                                    DateTime FaltaMinMax = FechaHoraEntrada.AddMinutes(MinutosFalta);
                                    if (System.DateTime.Compare(RetardoMinMax, System.DateTime.Now) <= 0)
                                    {
                                        if (System.DateTime.Compare(FaltaMinMax, System.DateTime.Now) <= 0)
                                        {
                                            TieneFalta = true;
                                            RegistroI.Falta = true;
                                        }
                                        else
                                        {
                                            if (VerFaltaRetardo())
                                            {
                                                TieneFaltaRetardo = true;
                                                RegistroI.Falta = true;
                                            }
                                            TieneRetardo = true;
                                            RegistroI.Retardo = true;
                                        }
                                    }
                                }
                                TiempoHcontrol.Dispose();
                                THorarioI.Dispose();
                            }
                            catch (SystemException ex) { Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado); }
                        }
                        // After saving, the newest record is reloaded so a return can be described
                        // by what it ends, and the grid is refreshed.
                        try
                        {
                            RegistroControl RegistroC = new RegistroControl();
                            RegistroC.Guardar(RegistroI);
                            RegistroC.Dispose();
                            RegistroInfo Registro = CargarUltimoRegistro();
                            if (Registro != null)
                            {
                                // FALTA takes priority over RETARDO, and a retardo that completed
                                // a group shows as FALTA POR RETARDOS.
                                string MostrarFalta = "";
                                if (TieneFalta && TipoEvento == 0)
                                {
                                    MostrarFalta = "FALTA";
                                }
                                else if (TieneRetardo && TipoEvento == 0)
                                {
                                    if (TieneFaltaRetardo)
                                    {
                                        MostrarFalta = "FALTA POR RETARDOS";
                                    }
                                    else
                                    {
                                        MostrarFalta = "RETARDO";
                                    }
                                }
                                // The label shows the time, the event text and any lateness tag.
                                LblEventos.Text = System.DateTime.Now.ToShortTimeString() + " - " + Funcion.TextoEvento(TipoEvento, Registro.TipoEvento) + " " + MostrarFalta;
                                Registro.Dispose();
                                LblEventos.Refresh();
                            }
                            else
                            {
                                // Without a reloaded record, the event text is built without a
                                // previous type.
                                string MostrarFalta = "";
                                if (TieneFalta && TipoEvento == 0)
                                {
                                    MostrarFalta = "FALTA";
                                }
                                else if (TieneRetardo && TipoEvento == 0)
                                {
                                    if (TieneFaltaRetardo)
                                    {
                                        MostrarFalta = "FALTA POR RETARDOS";
                                    }
                                    else
                                    {
                                        MostrarFalta = "RETARDO";
                                    }
                                }
                                LblEventos.Text = System.DateTime.Now.ToShortTimeString() + " - " + Funcion.TextoEvento(TipoEvento, 0) + " " + MostrarFalta;
                                LblEventos.Refresh();
                            }
                            ActualizarRegistros();
                            Ocupado = false;
                        }
                        catch (SystemException ex) { Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado); }
                        finally { RegistroI.Dispose(); }
                    }
                }
                else
                {
                    Ocupado = false;
                }
            }
        }

        /// <summary>
        /// Returns true when the retardo being registered completes a group of RetardosFalta within
        /// the pay period chosen by FormaPago.
        /// </summary>
        private bool VerFaltaRetardo()
        {
            DateTime Inicio = new DateTime();
            DateTime Fin = new DateTime();
            // FormaPago 0 counts the week, from Monday 00:00:00 to Sunday 23:59:59.
            if (FormaPago == 0)
            {
                int DiaActual = Funcion.NumeroDiaSemana(System.DateTime.Today.DayOfWeek);
                Inicio = System.Convert.ToDateTime(System.DateTime.Today.AddDays(-DiaActual).ToShortDateString() + " " + "00:00:00");
                Fin = System.Convert.ToDateTime(System.DateTime.Today.AddDays(6 - DiaActual).ToShortDateString() + " " + "23:59:59");
            }
            else if (FormaPago == 1)
            {
                // First half runs from the 1st to the 15th; the second half starts on the 16th.
                if (System.DateTime.Today.Day <= 15)
                {
                    Inicio = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1, 0, 0, 0);
                    Fin = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 15, 23, 59, 0);
                }
                else
                {
                    Inicio = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 16, 0, 0, 0);
                    Fin = System.Convert.ToDateTime(System.DateTime.Today.AddMonths(1).AddDays(-1).ToShortDateString() + " " + "23:59:00");
                }
            }
            else if (FormaPago == 2)
            {
                // A whole month starting on the 1st.
                Inicio = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1, 0, 0, 0);
                Fin = System.Convert.ToDateTime(System.DateTime.Today.AddMonths(1).AddDays(-1).ToShortDateString() + " " + "23:59:00");
            }
            // Other FormaPago values leave both limits at DateTime's default.
            int Total = 0;
            GenericoInfo GenericoI = new GenericoInfo();
            GenericoControl GenericoC = new GenericoControl();
            GenericoI.ClaveEmpleado = ClaveEmpleado;
            GenericoI.FechaInicio = Inicio;
            GenericoI.FechaFin = Fin;
            // Counts retardos already saved in the period. The current one is saved later by
            // VerificarDatos, so it is not included.
            Total = GenericoC.ToralRetardos(GenericoI);
            int FaltasXRetardos = 0;
            bool TieneFalta = false;
            // A RetardosFalta of zero or less disables the rule. With RetardosFalta 3 and 2
            // earlier retardos, 2 % 3 = 2 = 3 − 1, so this third one becomes a falta; so do the
            // sixth, the ninth and so on.
            if (RetardosFalta > 0)
            {
                FaltasXRetardos = Total % RetardosFalta;
                if (FaltasXRetardos == RetardosFalta - 1)
                {
                    TieneFalta = true;
                }
            }
            return TieneFalta;
        }

        /// <summary>
        /// Acts on one Biopod message during a verify: alerts for swipe problems, result handling
        /// when a verify finishes, and a restart after a timeout.
        /// </summary>
        private void ProcesarCodigoVerificar(ref EvolucionDotNet.tsAT_API_MSG apiMensaje)
        {
            switch (apiMensaje.uiMessageType)
            {
                #region message types

                // Code 5 has no branch in ActualizarEstadoOfGUI, so it only resets the cursor; the
                // 2-second sleep paces the polling.
                case 20: //Deslice el dedo nuevamente
                    TipoMensaje = 5;
                    CodigoCadena = GetCodigoCadena(apiMensaje);
                    this.Invoke(ActualizarGUI);
                    Thread.Sleep(2000);
                    break;
                case 11: //Quita el dedo y vuelvelo a poner
                    break;
                case 10: //NO_CORE                    
                case 16: //Se deslizo el dedo demasiado rápido
                case 17: //Se deslizo el dedo demasiado lento
                case 18: //La superficie del sensor esta sucia
                case 22: //Se deslizo el dedo demasiado rápido
                case 23: //Deslice el dedo un poco al centro
                case 24: //Deslice el dedo un poco al centro
                case 25: //Deslize el dedo un poco al centro
                case 26: //SWIPE_TOO_LITTLE_PRESSURE
                    // Code 4 shows the message as a modal alert, and Invoke waits until it is
                    // dismissed.
                    TipoMensaje = 4;
                    CodigoCadena = GetCodigoCadena(apiMensaje);
                    this.Invoke(ActualizarGUI);
                    Thread.Sleep(2000);
                    break;
                // The verify has finished: the flags are cleared, result buffers sized by the
                // library are allocated, and EndVerify fills them.
                case 8: //Se verifico el dedo correctamente el resultado esta en apiMessagePtr
                    TransaccionIniciada = false;
                    Verificar = false;
                    Verificando = false;
                    EvolucionDotNet.tsAT_VERIFY_RESULTS_W ATVerifyResults = new EvolucionDotNet.tsAT_VERIFY_RESULTS_W();
                    ATVerifyResults.uiStructureSize = (uint)Marshal.SizeOf(ATVerifyResults);
                    int bufferSize = Evolucion.GetImageBufferSize();
                    ATVerifyResults.pImageItem = Marshal.AllocHGlobal(bufferSize);
                    EvolucionDotNet.tsAT_RETURN_TEMPLATE ATReturnTemplate = new EvolucionDotNet.tsAT_RETURN_TEMPLATE();
                    ATReturnTemplate.uiStructureSize = (uint)Marshal.SizeOf(ATReturnTemplate);
                    bufferSize = Evolucion.GetReferenceTemplateSize(IntPtr.Zero);
                    ATReturnTemplate.pTemplateBfr = Marshal.AllocHGlobal(bufferSize);
                    ATReturnTemplate.uiTemplateBfrSize = (uint)bufferSize;
                    ATReturnTemplate.uiTemplateSize = 0;
                    ATReturnTemplate.uwTemplateQuality = 0;
                    int result = Evolucion.EndVerify(ref ATVerifyResults, ref ATReturnTemplate);
                    // 1 is a match at uiMatchedTemplateIndex, which indexes TemplatesCargados; 3
                    // is no match; anything else is reported as a reader failure.
                    if (result == 1)
                    {
                        Verificando = false;
                        IndiceEmpleado = (int)ATVerifyResults.uiMatchedTemplateIndex;
                        TipoMensaje = 0;
                        if (this.IsHandleCreated)
                        {
                            this.BeginInvoke(ActualizarGUI);
                        }
                        Thread.Sleep(1500);
                    }
                    else if (result == 3)
                    {
                        TipoMensaje = 2;
                        if (this.IsHandleCreated)
                        {
                            CodigoCadena = "La huella no se encuentra en el sistema.";
                            this.BeginInvoke(ActualizarGUI);
                        }
                        Thread.Sleep(1500);
                    }
                    else
                    {
                        Funcion.Mensaje("Ocurrió una falla en el lector de huella, por favor consulte a su administrador", MensajeTipo.Inesperado);
                        Thread.Sleep(500);
                    }
                    // After a pause a new verify is started for the next finger.
                    Thread.Sleep(1000);
                    IniciarTransaccionVerificar();
                    break;
                case 12: //TIMEOUT
                    // On a timeout the running verify is aborted and a new one started.
                    if (TransaccionIniciada)
                    {
                        Evolucion.AbortTransaction();
                    }
                    TransaccionIniciada = false;
                    Verificar = false;
                    Verificando = false;
                    Thread.Sleep(50);
                    IniciarTransaccionVerificar();
                    break;
                case 21: //NAV_DATA_RDY
                    break;
                default:
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Polls the Biopod library for messages after a finger is detected. All types except 1 and
        /// 2 go to ProcesarCodigoVerificar, until a type-8 result arrives or the application exits.
        /// </summary>
        private void VerEstadoIntermedio()
        {
            // Wait cursor while the finger is processed.
            TipoMensaje = -5;
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(ActualizarGUI);
            }
            // MType starts at -1, so the loop keeps polling until a message arrives.
            int MType = -1;
            do
            {
                if (!Verificando)//El método acaba de entrar antes de lo debido
                {
                    break;
                }
                // A dialog is open: polling stops without touching the device.
                if (Ocupado)//Abortar código
                {
                    return;
                }
                // A zero pointer means no message yet, and the loop tries again.
                IntPtr messagePtr = Evolucion.GetNextMessage();
                if (messagePtr != IntPtr.Zero)//Agarro los estados que puede tener el lector y digo cual es el que tiene pendiente
                {
                    EvolucionDotNet.tsAT_API_MSG apiMessage = (EvolucionDotNet.tsAT_API_MSG)Marshal.PtrToStructure(messagePtr, typeof(EvolucionDotNet.tsAT_API_MSG));
                    MType = apiMessage.uiMessageType;
                    // Types 1 and 2, labelled finger detected and finger removed by
                    // GetCodigoCadena, are skipped.
                    if (MType != 1 && MType != 2)
                    {
                        ProcesarCodigoVerificar(ref apiMessage);
                    }
                }
                // The message is released on every pass.
                Evolucion.ReleaseMessage(messagePtr);
            } while (MType != 8 && !SalirAplicacion);
        }
        #endregion
    }
}
