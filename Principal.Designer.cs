using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;

using PribeZa;
using PribeZa.Timbrado;

namespace PribeZa
{
    public class Principal : Form
    {
        public Microsoft.Win32.RegistryKey regKeyColores;
        public Microsoft.Win32.RegistryKey regKeyOpciones;

        private int Ancho;
        private IContainer components;
        private System.Windows.Forms.Timer TmrOcultar;
        private Label LblHora;
        public Label LblSaludo;
        private System.Windows.Forms.Timer TmrReloj;
        private ToolStripDropDownButton TsdSistema;
        private ToolStripMenuItem TsmConfiguracionGeneral;
        private ToolStripSeparator TsSeparador;
        private ToolStripDropDownButton TsdPersonalizar;
        private ToolStripMenuItem TsmCambiarContrasena;
        private ToolStripMenuItem TsmCambiarColores;
        private ToolStripMenuItem TsmCambiarConexion;
        private ToolStripButton TsbSalir;
        public PictureBox picLogo;
        private ToolStripButton TsbMinimizar;
        private ToolStripButton TsbReiniciar;
        private ToolStripMenuItem TsmRespadosBaseDatos;
        private ToolStripDropDownButton tsdActividades;
        private ToolStripMenuItem tsmEquipos;
        private ToolStripMenuItem tsnServicios;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem tsmModelos;
        private ToolStripMenuItem tsmTiposInstalaciones;
        private ToolStripMenuItem tsmInstalaciones;
        public ToolStrip TlsBarra;
        private ToolStripDropDownButton TsdEmpleados;
        private ToolStripDropDownButton TsdUsuarios;
        private ToolStripMenuItem TsmEmpleados;
        private ToolStripMenuItem TsmHorarios;
        private ToolStripDropDownButton TsdEventos;
        private ToolStripDropDownButton TsdReportes;
        private ToolStripMenuItem TsmUsuarios;
        private ToolStripMenuItem TsmGrupos;
        private ToolStripMenuItem TsmPermisos;
        private ToolStripMenuItem TsmSanciones;
        private ToolStripMenuItem TsmJustificaciones;
        private ToolStripMenuItem TsmReporteAsistencia;
        public ToolStrip TlsEstado;
        private ToolStripMenuItem TsmDiasFeriados;
        private Label LblFecha;
        public PictureBox PibVerBarra;
        public System.Windows.Forms.Timer TmrMostrar;
        private ToolStripMenuItem TsmReporteInasistencia;
        private ToolStripMenuItem TsmReporteEmpleados;
        private ToolStripMenuItem TsmReporteHorarios;
        private ToolStripMenuItem TsmReporteGrupos;
        private ToolStripMenuItem TsmReporteUsuarios;
        private ToolStripMenuItem TsmReportePermisos;
        private ToolStripMenuItem TsmReporteSanciones;
        private ToolStripMenuItem TsmReporteJustificaciones;
        private ToolStripMenuItem TsmReporteDiasFeriados;
        private ToolStripSeparator TssSeparador1;
        private ToolStripSeparator TssSeparador2;
        private ToolStripSeparator TssSeparador3;
        private ToolStripSeparator TssSeparador4;
        private ToolStripMenuItem TsmReporteDetallado;
        private ToolStripMenuItem TsmAsistenteH;
        private ToolStripSeparator TsSeparodor;
        private ToolStripMenuItem TsmBitacora;
        private ToolStripMenuItem TsmDescargarDesdeArchivo;
        private ToolStripMenuItem TsmTablaImpuestos;
        private ToolStripSeparator TssSeparator5;
        private ToolStripMenuItem TsmPreNomina;
        private ToolStripMenuItem TsmDispositivos;
        private ToolStripSeparator TsSeparadorCuatro;
        private ToolStripSeparator TsSeparadorTres;
        private ToolStripMenuItem TsmNomina;
        private ToolStripMenuItem TsmActas;
        private ToolStripMenuItem TsmEditor;
        private ToolStripMenuItem TsmExportar;
        private ToolStripSeparator TsSeparator;
        private ToolStripButton TsCreditos;
        private ToolStripMenuItem TsmSucursales;
        public Label lblSucursal;
        private ToolStripMenuItem TsmReporteBonificaciones;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmConteoPersonas;
        private ToolStripMenuItem TsmReporteBitacora;
        private ToolStripMenuItem TsmCambiarHorarios;
        private ToolStripMenuItem TsmBonificaciones;
        private ToolStripMenuItem TsmPercepciones;
        private ToolStripMenuItem TsmDeducciones;
        private ToolStripDropDownButton TsdNomina;
        private ToolStripMenuItem TsmPlantillas;
        private ToolStripMenuItem TsmNominas;
        private ToolStripMenuItem TsmGenerarNomina;
        public ToolStripLabel lklRecordatorioTimbres;
        private ToolStripMenuItem TsmPermisosMasivos;
        private ToolStripMenuItem TsmSancionesMasivas;
        private ToolStripMenuItem TsmReporteInasistenciaD;
        private ToolStripDropDownButton tsdDispositivos;
        private FuncionesCronox Funcion = new FuncionesCronox();

        public Principal()
        {
            try
            {
                InitializeComponent();

                this.AutoScroll = false;
                this.HScroll = false;
                this.VScroll = false;
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }
        
        #region Eventos

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Properties.Settings.Default.OcultarBarra)
                {
                    TmrOcultar.Enabled = false;
                    TmrMostrar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                TmrMostrar.Enabled = false;

                if (Properties.Settings.Default.OcultarBarra)
                {
                    TmrOcultar.Enabled = true;
                }
                else
                {
                    TmrOcultar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void MostrarBarra_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Tag != null)
                {
                    string tipoTag = this.Tag.GetType().ToString();

                    if (tipoTag.Equals("System.Boolean"))
                    {
                        if ((bool) this.Tag)
                        {
                            Funcion.Restricciones(this, "Principal");
                        }

                    }
                    else if (Tag != null && Tag.ToString() == "1")
                    {
                        Funcion.Restricciones(this, "Principal");
                    }
                }

                if (Properties.Settings.Default.OcultarBarra)
                {
                    Ancho = 0;
                    TlsBarra.Width = 0;
                    TmrMostrar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void Principal_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.lklRecordatorioTimbres.Visible = false;

                PibVerBarra.Dock = DockStyle.Left;
                PibVerBarra.Width = 2;
                PibVerBarra.BackColor = Color.Transparent;

                Inicio FormularioClientes = new Inicio(this);
                FormularioClientes.StartPosition = FormStartPosition.Manual;
                FormularioClientes.Size = new Size(this.Width - 4, this.Height - (this.TlsEstado.Size.Height + 4));
                FormularioClientes.Top = 0;
                FormularioClientes.MdiParent = this;
                this.Show();

                TlsBarra.Visible = false;
                PibVerBarra.Visible = false;
                FormularioClientes.Show();

                if (Properties.Settings.Default.intFacturaElectronica > 0)
                {
                    this.lklRecordatorioTimbres.Visible = true;
                }
                
                if (Properties.Settings.Default.intFacturaElectronica > 0)
                {
                    int ResultadoTimbres = 0;

                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        TimbradoEIT TimbradoEIT = new TimbradoEIT();

                        TimbradoEIT.Url = Properties.Settings.Default.URLWS;

                        ResultadoTimbres = int.Parse(TimbradoEIT.Timbres(Properties.Settings.Default.ClienteID));

                        this.lklRecordatorioTimbres.Text = "Timbres = " + ResultadoTimbres;
                    }
                    catch
                    {
                        ResultadoTimbres = 0;

                        this.lklRecordatorioTimbres.Text = "Timbres = N/D";
                    }

                    if (ResultadoTimbres <= 10)
                    {
                        this.lklRecordatorioTimbres.BackColor = Color.Red;
                    }
                    else
                    {
                        this.lklRecordatorioTimbres.BackColor = Color.Blue;
                    }

                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    this.lklRecordatorioTimbres.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void TmrMostrar_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((TlsBarra.Width <= 130) && TlsBarra.Visible)
                {
                    Ancho += 13;

                    TlsBarra.Width = Ancho;
                    TmrOcultar.Enabled = false;
                }

                if (TlsBarra.Width == 130)
                {
                    TmrMostrar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TmrOcultar_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.OcultarBarra)
                {
                    Ancho -= 13;
                    TlsBarra.Width = Ancho;

                    if (Ancho == 26)
                    {
                        try
                        {
                            foreach (ToolStripItem Opcion in TlsBarra.Items)
                            {
                                if (Opcion is ToolStripDropDownButton)
                                {
                                    ToolStripDropDownButton DropDownButton = (ToolStripDropDownButton) Opcion;
                                    DropDownButton.HideDropDown();
                                }
                            }
                        }
                        catch { }
                    }

                    if (Ancho == 0)
                    {
                        TmrOcultar.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TmrReloj_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Properties.Settings.Default.AlertaMostrada)
                {
                    if (TlsBarra.Visible)
                    {
                        MostrarAlerta(false);
                    }
                }

                Screen MasterPantalla = Screen.FromControl(TlsEstado);
                LblHora.Location = new Point(TlsEstado.Size.Width - 220, 5);

                LblHora.BackColor = TlsBarra.BackColor;
                LblFecha.BackColor = TlsBarra.BackColor;
                LblSaludo.BackColor = TlsBarra.BackColor;
                lblSucursal.BackColor = TlsBarra.BackColor;

                LblHora.Text = DateTime.Now.ToString("hh:mm:ss tt");
                CultureInfo CultureInfoActual = Thread.CurrentThread.CurrentCulture;
                TextInfo TextInfoActual = CultureInfoActual.TextInfo;
                LblFecha.Text = TextInfoActual.ToTitleCase(DateTime.Now.ToString("dddd, dd ")) + "de" + TextInfoActual.ToTitleCase(DateTime.Now.ToString(" MMMM ")) + "de" + DateTime.Now.ToString(" yyyy");
                LblFecha.Location = new Point(TlsEstado.Size.Width - 300, 35);

                if (Properties.Settings.Default.NombreUsuario != string.Empty)
                {
                    string Saludo = string.Empty;

                    if (DateTime.Now.Hour > 5)
                    {
                        if (DateTime.Now.Hour < 12)
                        {
                            Saludo = "Buenos Días ";
                        }
                    }

                    if (DateTime.Now.Hour >= 12)
                    {
                        if (DateTime.Now.Hour < 19)
                        {
                            Saludo = "Buenas Tardes ";
                        }
                    }

                    if (DateTime.Now.Hour >= 19)
                    {
                            Saludo = "Buenas Noches ";
                    }
                    if (DateTime.Now.Hour >= 0)
                    {
                        if (DateTime.Now.Hour <= 4)
                        {
                            Saludo = "Buenas Noches ";
                        }
                    }

                    LblSaludo.Text = Saludo + Properties.Settings.Default.NombreUsuario;
                    lblSucursal.Text = "Conectado a " + Properties.Settings.Default.NombreSucursal;
                }

                LblSaludo.Location = new Point((this.Width - LblSaludo.Width) / 2, LblSaludo.Location.Y);
                lblSucursal.Location = new Point((this.Width - lblSucursal.Width) / 2, lblSucursal.Location.Y);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
          
                Funcion.FlushMemory();
            }
        }

        private void TsmAsistente_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Asistente")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Asistente Formulario = new Asistente();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsbMinimizar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsbReiniciar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Application.Restart();

                CrearRegistroColores();
                LeerRegistroColores();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Funcion.MensajeCronox("¿Estas seguro de salir?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    Control[] ventanas = this.Controls.Find("frmEditor", true);

                    if (ventanas.Length == 0)
                    {
                        Application.Exit();
                    }
                    else
                    {
                        Funcion.MensajeCronox("Cierre la ventana del Editor antes de terminar la aplicación.", MensajeTipoCronox.Información);
                    }
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmRespadosBaseDatos_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Application.OpenForms.Count < 2)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    RespaldosDB ConexionRespaldos = new RespaldosDB();
                    ConexionRespaldos.ShowDialog();
                    
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, cierre las ventanas abiertas, para poder cambiar la conexión de la aplicación.", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmCambiarColores_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Application.OpenForms.Count < 2)
                {
                    this.Cursor = Cursors.WaitCursor;

                    foreach (Form Ventana in this.MdiChildren)
                    {
                        if (Ventana.Name == "Colores")
                        {
                            Ventana.Activate();
                            return;
                        }
                    }

                    Colores Fomulario = new Colores();
                    Fomulario.txtColorEtiquetasVentana.BackColor = Properties.Settings.Default.ColorFondoVentana;
                    Fomulario.txtColorBarrasVentana.BackColor = Properties.Settings.Default.ColorBarraVentana;
                    Fomulario.txtColortituloVentana.BackColor = Properties.Settings.Default.ColorTituloVentana;
                    Fomulario.txtColorEtiquetasVentana.BackColor = Properties.Settings.Default.ColorEtiquetasVentana;
                    Fomulario.txtColorEtiquetasIconosVentana.BackColor = Properties.Settings.Default.ColorEtiqIconosVentana;
                    Fomulario.txtColorBarrasSistema.BackColor = Properties.Settings.Default.ColorBarrasSistema;
                    Fomulario.txtColorEtiquetasSistema.BackColor = Properties.Settings.Default.ColorEtiquetasSistema;
                    Fomulario.txtColorFondosistema.BackColor = Properties.Settings.Default.ColorFondosistema;
                    Fomulario.txtColoredicionControl.BackColor = Properties.Settings.Default.ColorEditable;
                    Fomulario.txtColorNoEdicionControl.BackColor = Properties.Settings.Default.ColorNoEditable;
                    Fomulario.txtColorSinfocoControl.BackColor = Properties.Settings.Default.ColorSinFoco;
                    Fomulario.txtColorFondoVentana.BackColor = Properties.Settings.Default.ColorFondoVentana;
                    Fomulario.chkOcultarBarra.Checked = Properties.Settings.Default.OcultarBarra;
                    Fomulario.ShowDialog(this);

                    Cursor.Current = Cursors.Default;

                    CambiarColoresGeneral();
                    MostrarBarra();
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, cierre las ventanas abiertas, para poder cambiar los colores de la aplicación.", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmCambiarConexion_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (Application.OpenForms.Count < 2)
                {
                    ConexionDB FormularioConexion = new ConexionDB(this);
                    FormularioConexion.ShowDialog();

                    Form Formulario = new ValidarUsuario(this);
                    this.PibVerBarra.Visible = false;
                    Formulario.Show(this);
                }
                else
                {
                    Funcion.MensajeCronox("Por favor, cierre las ventanas abiertas, para poder cambiar la conexión de la aplicación.", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Alerta);
            }
            finally
            {
                this.Cursor = Cursors.Default;    
            }
        }

        private void TsmCambioContrasena_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "CambioContrasena")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                CambioContrasena Formulario = new CambioContrasena();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmControl_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "ControlSistema")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                ControlSistema Formulario = new ControlSistema();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmDiasFeriados_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "DiasFeriados")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                DiasFeriados Formulario = new DiasFeriados();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmEmpleados_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Empleados")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Empleados Formulario = new Empleados();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmGrupos_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Grupos")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Grupos Formulario = new Grupos();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmHorarios_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Horarios")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Horarios Fomulario = new Horarios();
                Fomulario.MdiParent = this;
                Fomulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmJustificaciones_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Justificaciones")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Justificaciones Formulario = new Justificaciones();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmPermisos_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Permisos")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Permisos Formulario = new Permisos();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmReportes_Click(object sender, EventArgs e)
        {
            try
            {
                string TituloReporte = sender.ToString();
                bool Diseñador = false;

                if(TituloReporte.Equals("Grupos") || TituloReporte.Equals("Horarios"))
                {
                    Diseñador = true;
                }

                Filtros Formulario = new Filtros(TituloReporte, Diseñador);
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmReporteBonificaciones_Click(object sender, EventArgs e)
        {
              
            string TituloReporte = "Bonificaciones";
            bool Diseñador = false;

            ReporteBonificaciones ventana = new ReporteBonificaciones(TituloReporte,Diseñador);
            ventana.MdiParent = this;
            ventana.Show();
        }

        private void TsmSanciones_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Sanciones")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Sanciones Formulario = new Sanciones();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmUsuarios_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Usuarios")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Usuarios Formulario = new Usuarios();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmLeerArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "ExaminarArchivo")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                ExaminarArchivo Formulario = new ExaminarArchivo();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmBitacora_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Bitacora")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Bitacora Formulario = new Bitacora();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmImpuesto_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "TablaImpuestos")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                TablaImpuestos Formulario = new TablaImpuestos();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmDispositivos_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Dispositivos")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Dispositivos Formulario = new Dispositivos();
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmSucursales_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (Form Ventana in this.MdiChildren)
                {
                    if (Ventana.Name == "Sucursales")
                    {
                        Ventana.Activate();
                        return;
                    }
                }

                Sucursales Fomulario = new Sucursales();
                Fomulario.MdiParent = this;
                Fomulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsmEditor_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmEditor Ventana = new frmEditor();
            Ventana.MdiParent = this;
            Ventana.WindowState = FormWindowState.Normal;
            Ventana.Show();
            Cursor.Current = Cursors.Arrow;
        }

        private void TsmExportar_Click(object sender, EventArgs e)
        {
            try
            {
                string TituloReporte = sender.ToString();
                bool Diseñador = false;

                if (TituloReporte.Equals("Grupos") || TituloReporte.Equals("Horarios"))
                {
                    Diseñador = true;
                }

                Filtros Formulario = new Filtros(TituloReporte, Diseñador);
                Formulario.MdiParent = this;
                Formulario.Show();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsCreditos_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCreditos Ventana = new frmCreditos();
            Ventana.MdiParent = this;
            Ventana.Show();
            Cursor.Current = Cursors.Arrow;
        }

        private void TsmReporteBitacora_Click(object sender, EventArgs e)
        {

            string TituloReporte = "Bitacora";
            bool Diseñador = false;

            ReporteBitacora ventana = new ReporteBitacora(TituloReporte, Diseñador);
            ventana.MdiParent = this;
            ventana.Show();
        }

        private void TsmBonificaciones_Click(object sender, EventArgs e)
        {
            Bonificaciones FormularioBonificaciones = new Bonificaciones();
            FormularioBonificaciones.MdiParent = this;
            FormularioBonificaciones.Show();
        }

        private void TsmCambiarHorarios_Click(object sender, EventArgs e)
        {
            CambiarHorarios FormularioHorarios = new CambiarHorarios();
            FormularioHorarios.MdiParent = this;
            FormularioHorarios.Show();
        }

        private void TsmPercepciones_Click(object sender, EventArgs e)
        {

            Percepciones FormularioPercepciones = new Percepciones();
            FormularioPercepciones.MdiParent = this;
            FormularioPercepciones.Show();
        }

        private void TsmDeducciones_Click(object sender, EventArgs e)
        {

            Deducciones FormularioDeducciones = new Deducciones();
            FormularioDeducciones.MdiParent = this;
            FormularioDeducciones.Show();
        }

        private void TsmPlantillas_Click(object sender, EventArgs e)
        {

            PlantillasNomina FormularioPlantillas = new PlantillasNomina();
            FormularioPlantillas.MdiParent = this;
            FormularioPlantillas.Show();
        }

        private void TsmNominaElectronica_Click(object sender, EventArgs e)
        {

            Nominas FormulatioNomina = new Nominas();
            FormulatioNomina.MdiParent = this;
            FormulatioNomina.Show();
        }

        private void TsmGenerarNomina_Click(object sender, EventArgs e)
        {
            GenerarNomina FormularioGenerar = new GenerarNomina();
            FormularioGenerar.MdiParent = this;
            FormularioGenerar.Show();
        }

        private void TsmPermisosMasivos_Click(object sender, EventArgs e)
        {
            PermisosMasivos Formulario = new PermisosMasivos();
            Formulario.MdiParent = this;
            Formulario.Show();
        }

        private void TsmSancionesMasivas_Click(object sender, EventArgs e)
        {

            SancionesMasivas Formulario = new SancionesMasivas();
            Formulario.MdiParent = this;
            Formulario.Show();
        }
       
        #endregion
        
        #region Metodos

        private void lklRecordatorioTimbres_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.lklRecordatorioTimbres.BackColor = Color.Transparent; 

                try
                {
                    TimbradoEIT TimbradoEIT = new TimbradoEIT();
                    TimbradoEIT.Url = Properties.Settings.Default.URLWS;

                    int ResultadoTimbres = 0;
                    ResultadoTimbres = int.Parse(TimbradoEIT.Timbres(Properties.Settings.Default.ClienteID));

                    Funcion.MensajeCronox(" Numero Cuenta: " + Properties.Settings.Default.NumeroCuenta + "\n Timbres Totales: " + Properties.Settings.Default.NumeroTimbres + "\n Timbres Restantes: " + ResultadoTimbres, MensajeTipoCronox.Información);
                }
                catch
                {
                    Funcion.MensajeCronox(" Numero Cuenta: " + Properties.Settings.Default.NumeroCuenta + "\n Timbres Totales: " + Properties.Settings.Default.NumeroTimbres + "\n Timbres Restantes: N/D", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }     

        public void CambiarColoresGeneral()
        {
            TlsBarra.BackColor = Properties.Settings.Default.ColorBarrasSistema;
            TlsEstado.BackColor = Properties.Settings.Default.ColorBarrasSistema;
            LblHora.BackColor = Properties.Settings.Default.ColorBarrasSistema;
            LblFecha.BackColor = Properties.Settings.Default.ColorBarrasSistema;
            LblSaludo.BackColor = Properties.Settings.Default.ColorBarrasSistema;
            LblFecha.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
            LblHora.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
            LblSaludo.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
            this.BackColor = Properties.Settings.Default.ColorFondosistema;
    
            foreach (ToolStripItem Opcion in TlsBarra.Items)
            {
                if (Opcion.Text != string.Empty)
                {
                    Opcion.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
                }

                if (Opcion is ToolStripDropDownButton)
                {
                    foreach (ToolStripItem Item in ((ToolStripDropDownButton) Opcion).DropDownItems)
                    {
                        Item.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
                        Item.BackColor = Properties.Settings.Default.ColorBarrasSistema;
                    }
                }
            }

            foreach (ToolStripItem Item in TlsEstado.Items)
            {
                if (Item.Text != string.Empty)
                {
                    Item.ForeColor = Properties.Settings.Default.ColorEtiquetasSistema;
                }
            }
        }

        public void CrearRegistroColores()
        {
            try
            {
                using (regKeyColores = Registry.CurrentUser)
                {
                    //Comprobamos si existe la clave "ColoresSistema" de lo contrario se creara junto con todos sus valores
                    if (regKeyColores.OpenSubKey(@"Software\Evolución IT\Cronox\Versión 1.0.6\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\") == null)
                    {
                        regKeyColores = Registry.CurrentUser.CreateSubKey(@"Software\Evolución IT\Cronox\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\");
                        regKeyColores.SetValue("ColorFondoVentana", Properties.Settings.Default.ColorFondoVentana.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorBarrasVentana", Properties.Settings.Default.ColorBarraVentana.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorTituloVentana", Properties.Settings.Default.ColorTituloVentana.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorEtiquetasVentana", Properties.Settings.Default.ColorEtiquetasVentana.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorEtiqetasIconosVentana", Properties.Settings.Default.ColorEtiqIconosVentana.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorBarrasSistema", Properties.Settings.Default.ColorBarrasSistema.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorEtiquetasSistema", Properties.Settings.Default.ColorEtiquetasSistema.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorFondoSistema", Properties.Settings.Default.ColorFondosistema.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorEdicion", Properties.Settings.Default.ColorEditable.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorNoEdicion", Properties.Settings.Default.ColorNoEditable.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorSinFoco", Properties.Settings.Default.ColorSinFoco.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("ColorMensaje", Properties.Settings.Default.ColorMensaje.ToArgb().ToString(), RegistryValueKind.String);
                        regKeyColores.SetValue("OcultarBarra", Properties.Settings.Default.OcultarBarra.ToString(), RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        public void LeerRegistroColores()
        {
            try
            {
                RegistryKey Lectura;

                //Comprobamos si existe la clave "ColoresSistema" de lo contrario se creara junto con todos sus valores
                if (Registry.LocalMachine.OpenSubKey(@"Software\Evolución IT\Cronox\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\") == null)
                {
                    Lectura = Registry.LocalMachine.CreateSubKey(@"Software\Evolución IT\Cronox\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\");
                    Lectura.SetValue("ColorFondoVentana", Properties.Settings.Default.ColorFondoVentana.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorBarrasVentana", Properties.Settings.Default.ColorBarraVentana.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorTituloVentana", Properties.Settings.Default.ColorTituloVentana.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorEtiquetasVentana", Properties.Settings.Default.ColorEtiquetasVentana.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorEtiqetasIconosVentana", Properties.Settings.Default.ColorEtiqIconosVentana.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorBarrasSistema", Properties.Settings.Default.ColorBarrasSistema.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorEtiquetasSistema", Properties.Settings.Default.ColorEtiquetasSistema.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorFondoSistema", Properties.Settings.Default.ColorFondosistema.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorEdicion", Properties.Settings.Default.ColorEditable.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorNoEdicion", Properties.Settings.Default.ColorNoEditable.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("ColorSinFoco", Properties.Settings.Default.ColorSinFoco.ToArgb().ToString(), RegistryValueKind.String);
                    Lectura.SetValue("OcultarBarra", Properties.Settings.Default.OcultarBarra ? "1" : "0", RegistryValueKind.String);
                }

                //Primero comprobamos desde las clave 
                Lectura = Registry.LocalMachine.OpenSubKey(@"Software\Evolución IT\Cronox\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\");

                if (Lectura == null)
                {
                    Lectura = Registry.CurrentUser.OpenSubKey(@"Software\Evolución IT\Cronox\Opciones\" + Properties.Settings.Default.NombreUsuario + @"\ColoresSistema\");
                }

                Properties.Settings.Default.ColorNoEditable = Color.FromArgb(int.Parse(Lectura.GetValue("ColorNoEdicion").ToString()));
                Properties.Settings.Default.ColorSinFoco = Color.FromArgb(int.Parse(Lectura.GetValue("ColorSinFoco").ToString()));
                Properties.Settings.Default.ColorEditable = Color.FromArgb(int.Parse(Lectura.GetValue("ColorEdicion").ToString()));
                Properties.Settings.Default.ColorFondosistema = Color.FromArgb(int.Parse(Lectura.GetValue("ColorFondoSistema").ToString()));
                Properties.Settings.Default.ColorEtiquetasSistema = Color.FromArgb(int.Parse(Lectura.GetValue("ColorEtiquetasSistema").ToString()));
                Properties.Settings.Default.ColorBarrasSistema = Color.FromArgb(int.Parse(Lectura.GetValue("ColorBarrasSistema").ToString()));
                Properties.Settings.Default.ColorEtiqIconosVentana = Color.FromArgb(int.Parse(Lectura.GetValue("ColorEtiqetasIconosVentana").ToString()));
                Properties.Settings.Default.ColorEtiquetasVentana = Color.FromArgb(int.Parse(Lectura.GetValue("ColorEtiquetasVentana").ToString()));
                Properties.Settings.Default.ColorTituloVentana = Color.FromArgb(int.Parse(Lectura.GetValue("ColorTituloVentana").ToString()));
                Properties.Settings.Default.ColorBarraVentana = Color.FromArgb(int.Parse(Lectura.GetValue("ColorBarrasVentana").ToString()));
                Properties.Settings.Default.ColorFondoVentana = Color.FromArgb(int.Parse(Lectura.GetValue("ColorFondoVentana").ToString()));

                int ocultarBarra = 0;
                int.TryParse(Lectura.GetValue("OcultarBarra").ToString(), out ocultarBarra);
                Properties.Settings.Default.OcultarBarra = ocultarBarra == 1 ? true : false;

                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        public void MostrarAlerta(bool onLoad)
        {
            if (TlsBarra.Visible)
            {
                string Mensaje = "Por favor, ejecute el asistente para hacer un respaldo de la base de datos.";

                switch (DateTime.Today.DayOfWeek)
                {
                    #region Lunes
                    case DayOfWeek.Monday:
                        {
                            if (Properties.Settings.Default.AlertaLunes)
                            {
                                if (Properties.Settings.Default.HoraLunes.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraLunes.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraLunes.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraLunes.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraLunes.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    #endregion

                    #region Martes
                    case DayOfWeek.Tuesday:
                        {
                            if (Properties.Settings.Default.AlertaMartes)
                            {
                                if (Properties.Settings.Default.HoraMartes.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraMartes.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraMartes.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraMartes.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraMartes.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    #endregion

                    #region Miercoles
                    case DayOfWeek.Wednesday:
                        {
                            if (Properties.Settings.Default.AlertaMiercoles)
                            {
                                if (Properties.Settings.Default.HoraMiercoles.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraMiercoles.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraMiercoles.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraMiercoles.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraMiercoles.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    #endregion

                    #region Jueves
                    case DayOfWeek.Thursday:
                        {
                            if (Properties.Settings.Default.AlertaJueves)
                            {
                                if (Properties.Settings.Default.HoraJueves.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraJueves.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraJueves.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraJueves.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraJueves.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    #endregion

                    #region Viernes
                    case DayOfWeek.Friday:
                        {
                            if (Properties.Settings.Default.AlertaViernes)
                            {
                                if (Properties.Settings.Default.HoraViernes.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraViernes.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraViernes.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraViernes.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraViernes.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    #endregion

                    #region Sabado
                    case DayOfWeek.Saturday:
                        {
                            if (Properties.Settings.Default.AlertaSabado)
                            {
                                if (Properties.Settings.Default.HoraSabado.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraSabado.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraSabado.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraSabado.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraSabado.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    #endregion

                        #region Domingo
                    case DayOfWeek.Sunday:
                        {
                            if (Properties.Settings.Default.AlertaDomingo)
                            {
                                if (Properties.Settings.Default.HoraDomingo.Hour == DateTime.Now.Hour)
                                {
                                    if (Properties.Settings.Default.HoraDomingo.Minute == DateTime.Now.Minute)
                                    {
                                        if (Properties.Settings.Default.HoraDomingo.Second == DateTime.Now.Second)
                                        {
                                            if (DateTime.Now.Millisecond < 100)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (onLoad)
                                        {
                                            if (Properties.Settings.Default.HoraDomingo.Minute < DateTime.Now.Minute)
                                            {
                                                Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                                Properties.Settings.Default.AlertaMostrada = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (onLoad)
                                    {
                                        if (Properties.Settings.Default.HoraDomingo.Hour < DateTime.Now.Hour)
                                        {
                                            Funcion.MensajeCronox(Mensaje, MensajeTipoCronox.Información);

                                            Properties.Settings.Default.AlertaMostrada = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                        #endregion    
                }
            }
        }

        public void MostrarBarra()
        {
            if (TlsBarra.Width <= 130)
            {
                TlsBarra.Width = 0;
            }

            TlsBarra.Visible = true;
            TmrMostrar.Enabled = true;
        }

        #endregion

        #region Codigo Generado por el Diseñador
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Componentes Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.TlsEstado = new System.Windows.Forms.ToolStrip();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TsbReiniciar = new System.Windows.Forms.ToolStripButton();
            this.TsbMinimizar = new System.Windows.Forms.ToolStripButton();
            this.TmrOcultar = new System.Windows.Forms.Timer(this.components);
            this.TmrMostrar = new System.Windows.Forms.Timer(this.components);
            this.LblHora = new System.Windows.Forms.Label();
            this.LblSaludo = new System.Windows.Forms.Label();
            this.TmrReloj = new System.Windows.Forms.Timer(this.components);
            this.tsdActividades = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmEquipos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsnServicios = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmModelos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTiposInstalaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInstalaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TlsBarra = new System.Windows.Forms.ToolStrip();
            this.TsdEmpleados = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmHorarios = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmEmpleados = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmBonificaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmAsistenteH = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmCambiarHorarios = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmPermisosMasivos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmSancionesMasivas = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdUsuarios = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmGrupos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmUsuarios = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdNomina = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmPercepciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmDeducciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmTablaImpuestos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmPlantillas = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNominas = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmGenerarNomina = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdDispositivos = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmDispositivos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmBitacora = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmDescargarDesdeArchivo = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdEventos = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmPermisos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmSanciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmJustificaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdReportes = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmReporteAsistencia = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteInasistencia = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteInasistenciaD = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteDetallado = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteBitacora = new System.Windows.Forms.ToolStripMenuItem();
            this.TssSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmReporteEmpleados = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteHorarios = new System.Windows.Forms.ToolStripMenuItem();
            this.TssSeparador2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmReporteGrupos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteUsuarios = new System.Windows.Forms.ToolStripMenuItem();
            this.TssSeparador3 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmReportePermisos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteSanciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteJustificaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmReporteBonificaciones = new System.Windows.Forms.ToolStripMenuItem();
            this.TssSeparador4 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmReporteDiasFeriados = new System.Windows.Forms.ToolStripMenuItem();
            this.TssSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmPreNomina = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNomina = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmActas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmConteoPersonas = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdPersonalizar = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmCambiarContrasena = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmCambiarColores = new System.Windows.Forms.ToolStripMenuItem();
            this.TsdSistema = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmConfiguracionGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmDiasFeriados = new System.Windows.Forms.ToolStripMenuItem();
            this.TsSeparador = new System.Windows.Forms.ToolStripSeparator();
            this.TsmCambiarConexion = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmSucursales = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmRespadosBaseDatos = new System.Windows.Forms.ToolStripMenuItem();
            this.TsSeparodor = new System.Windows.Forms.ToolStripSeparator();
            this.TsmExportar = new System.Windows.Forms.ToolStripMenuItem();
            this.TsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.TsCreditos = new System.Windows.Forms.ToolStripButton();
            this.lklRecordatorioTimbres = new System.Windows.Forms.ToolStripLabel();
            this.TsSeparadorTres = new System.Windows.Forms.ToolStripSeparator();
            this.TsSeparadorCuatro = new System.Windows.Forms.ToolStripSeparator();
            this.LblFecha = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.PibVerBarra = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.TlsEstado.SuspendLayout();
            this.TlsBarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PibVerBarra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // TlsEstado
            // 
            this.TlsEstado.AutoSize = false;
            this.TlsEstado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TlsEstado.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TlsEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbSalir,
            this.TsbReiniciar,
            this.TsbMinimizar});
            this.TlsEstado.Location = new System.Drawing.Point(0, 0);
            this.TlsEstado.Name = "TlsEstado";
            this.TlsEstado.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TlsEstado.Size = new System.Drawing.Size(1024, 57);
            this.TlsEstado.TabIndex = 4;
            // 
            // TsbSalir
            // 
            this.TsbSalir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbSalir.Image = global::PribeZa.Properties.Resources.apagar;
            this.TsbSalir.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Size = new System.Drawing.Size(37, 54);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // TsbReiniciar
            // 
            this.TsbReiniciar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbReiniciar.Image = global::PribeZa.Properties.Resources.reiniciar;
            this.TsbReiniciar.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbReiniciar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbReiniciar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbReiniciar.Name = "TsbReiniciar";
            this.TsbReiniciar.Size = new System.Drawing.Size(61, 54);
            this.TsbReiniciar.Text = "Reiniciar";
            this.TsbReiniciar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbReiniciar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbReiniciar.ToolTipText = "Terminar";
            this.TsbReiniciar.Click += new System.EventHandler(this.TsbReiniciar_Click);
            // 
            // TsbMinimizar
            // 
            this.TsbMinimizar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbMinimizar.Image = global::PribeZa.Properties.Resources.minimizar;
            this.TsbMinimizar.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbMinimizar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbMinimizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbMinimizar.Name = "TsbMinimizar";
            this.TsbMinimizar.Size = new System.Drawing.Size(66, 54);
            this.TsbMinimizar.Text = "Minimizar";
            this.TsbMinimizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbMinimizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbMinimizar.ToolTipText = "Terminar";
            this.TsbMinimizar.Click += new System.EventHandler(this.TsbMinimizar_Click);
            // 
            // TmrOcultar
            // 
            this.TmrOcultar.Interval = 50;
            this.TmrOcultar.Tick += new System.EventHandler(this.TmrOcultar_Tick);
            // 
            // TmrMostrar
            // 
            this.TmrMostrar.Interval = 20;
            this.TmrMostrar.Tick += new System.EventHandler(this.TmrMostrar_Tick);
            // 
            // LblHora
            // 
            this.LblHora.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblHora.AutoSize = true;
            this.LblHora.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHora.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblHora.Location = new System.Drawing.Point(702, 2);
            this.LblHora.Name = "LblHora";
            this.LblHora.Size = new System.Drawing.Size(0, 32);
            this.LblHora.TabIndex = 16;
            // 
            // LblSaludo
            // 
            this.LblSaludo.AutoSize = true;
            this.LblSaludo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.LblSaludo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblSaludo.Location = new System.Drawing.Point(309, 11);
            this.LblSaludo.Name = "LblSaludo";
            this.LblSaludo.Size = new System.Drawing.Size(0, 22);
            this.LblSaludo.TabIndex = 18;
            this.LblSaludo.Visible = false;
            // 
            // TmrReloj
            // 
            this.TmrReloj.Enabled = true;
            this.TmrReloj.Tick += new System.EventHandler(this.TmrReloj_Tick);
            // 
            // tsdActividades
            // 
            this.tsdActividades.Name = "tsdActividades";
            this.tsdActividades.Size = new System.Drawing.Size(23, 23);
            // 
            // tsmEquipos
            // 
            this.tsmEquipos.Name = "tsmEquipos";
            this.tsmEquipos.Size = new System.Drawing.Size(32, 19);
            // 
            // tsnServicios
            // 
            this.tsnServicios.Name = "tsnServicios";
            this.tsnServicios.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 6);
            // 
            // tsmModelos
            // 
            this.tsmModelos.Name = "tsmModelos";
            this.tsmModelos.Size = new System.Drawing.Size(32, 19);
            // 
            // tsmTiposInstalaciones
            // 
            this.tsmTiposInstalaciones.Name = "tsmTiposInstalaciones";
            this.tsmTiposInstalaciones.Size = new System.Drawing.Size(32, 19);
            // 
            // tsmInstalaciones
            // 
            this.tsmInstalaciones.Name = "tsmInstalaciones";
            this.tsmInstalaciones.Size = new System.Drawing.Size(32, 19);
            // 
            // TlsBarra
            // 
            this.TlsBarra.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.TlsBarra.AutoSize = false;
            this.TlsBarra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TlsBarra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.TlsBarra.Dock = System.Windows.Forms.DockStyle.Left;
            this.TlsBarra.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlsBarra.GripMargin = new System.Windows.Forms.Padding(0);
            this.TlsBarra.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TlsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsdEmpleados,
            this.TsdUsuarios,
            this.TsdNomina,
            this.tsdDispositivos,
            this.TsdEventos,
            this.TsdReportes,
            this.TsdPersonalizar,
            this.TsdSistema,
            this.TsSeparator,
            this.TsCreditos,
            this.lklRecordatorioTimbres});
            this.TlsBarra.Location = new System.Drawing.Point(0, 57);
            this.TlsBarra.Name = "TlsBarra";
            this.TlsBarra.Padding = new System.Windows.Forms.Padding(0);
            this.TlsBarra.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TlsBarra.Size = new System.Drawing.Size(130, 707);
            this.TlsBarra.TabIndex = 24;
            this.TlsBarra.Tag = "4";
            this.TlsBarra.Text = "Menu";
            this.TlsBarra.Visible = false;
            this.TlsBarra.MouseHover += new System.EventHandler(this.Control_MouseEnter);
            this.TlsBarra.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // TsdEmpleados
            // 
            this.TsdEmpleados.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmHorarios,
            this.TsmEmpleados,
            this.TsmBonificaciones,
            this.TsmAsistenteH,
            this.TsmCambiarHorarios,
            this.TsmPermisosMasivos,
            this.TsmSancionesMasivas});
            this.TsdEmpleados.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TsdEmpleados.ForeColor = System.Drawing.Color.White;
            this.TsdEmpleados.Image = global::PribeZa.Properties.Resources.empleado;
            this.TsdEmpleados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdEmpleados.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdEmpleados.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdEmpleados.Name = "TsdEmpleados";
            this.TsdEmpleados.Size = new System.Drawing.Size(129, 39);
            this.TsdEmpleados.Text = "Empleados";
            this.TsdEmpleados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdEmpleados.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmHorarios
            // 
            this.TsmHorarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmHorarios.ForeColor = System.Drawing.Color.White;
            this.TsmHorarios.Image = global::PribeZa.Properties.Resources.horario;
            this.TsmHorarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmHorarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmHorarios.Name = "TsmHorarios";
            this.TsmHorarios.Size = new System.Drawing.Size(203, 42);
            this.TsmHorarios.Text = "Horarios";
            this.TsmHorarios.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmHorarios.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmHorarios.Click += new System.EventHandler(this.TsmHorarios_Click);
            // 
            // TsmEmpleados
            // 
            this.TsmEmpleados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmEmpleados.ForeColor = System.Drawing.Color.White;
            this.TsmEmpleados.Image = global::PribeZa.Properties.Resources.empleado;
            this.TsmEmpleados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmEmpleados.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmEmpleados.Name = "TsmEmpleados";
            this.TsmEmpleados.Size = new System.Drawing.Size(203, 42);
            this.TsmEmpleados.Text = "Empleados";
            this.TsmEmpleados.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmEmpleados.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmEmpleados.Click += new System.EventHandler(this.TsmEmpleados_Click);
            // 
            // TsmBonificaciones
            // 
            this.TsmBonificaciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmBonificaciones.ForeColor = System.Drawing.Color.White;
            this.TsmBonificaciones.Image = global::PribeZa.Properties.Resources.aceptar;
            this.TsmBonificaciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmBonificaciones.Name = "TsmBonificaciones";
            this.TsmBonificaciones.Size = new System.Drawing.Size(203, 42);
            this.TsmBonificaciones.Text = "Bonificaciones";
            this.TsmBonificaciones.ToolTipText = "Bonificaciones";
            this.TsmBonificaciones.Click += new System.EventHandler(this.TsmBonificaciones_Click);
            // 
            // TsmAsistenteH
            // 
            this.TsmAsistenteH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmAsistenteH.ForeColor = System.Drawing.Color.White;
            this.TsmAsistenteH.Image = global::PribeZa.Properties.Resources.Huella;
            this.TsmAsistenteH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmAsistenteH.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmAsistenteH.Name = "TsmAsistenteH";
            this.TsmAsistenteH.Size = new System.Drawing.Size(203, 42);
            this.TsmAsistenteH.Text = "Asistente de Huella";
            this.TsmAsistenteH.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmAsistenteH.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmAsistenteH.Click += new System.EventHandler(this.TsmAsistente_Click);
            // 
            // TsmCambiarHorarios
            // 
            this.TsmCambiarHorarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmCambiarHorarios.ForeColor = System.Drawing.Color.White;
            this.TsmCambiarHorarios.Image = global::PribeZa.Properties.Resources.horaempleados;
            this.TsmCambiarHorarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmCambiarHorarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmCambiarHorarios.Name = "TsmCambiarHorarios";
            this.TsmCambiarHorarios.Size = new System.Drawing.Size(203, 42);
            this.TsmCambiarHorarios.Text = "Cambiar Horarios";
            this.TsmCambiarHorarios.Click += new System.EventHandler(this.TsmCambiarHorarios_Click);
            // 
            // TsmPermisosMasivos
            // 
            this.TsmPermisosMasivos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmPermisosMasivos.ForeColor = System.Drawing.Color.White;
            this.TsmPermisosMasivos.Image = global::PribeZa.Properties.Resources.vacaciones;
            this.TsmPermisosMasivos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmPermisosMasivos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmPermisosMasivos.Name = "TsmPermisosMasivos";
            this.TsmPermisosMasivos.Size = new System.Drawing.Size(203, 42);
            this.TsmPermisosMasivos.Text = "Permisos Masivos";
            this.TsmPermisosMasivos.Click += new System.EventHandler(this.TsmPermisosMasivos_Click);
            // 
            // TsmSancionesMasivas
            // 
            this.TsmSancionesMasivas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmSancionesMasivas.ForeColor = System.Drawing.Color.White;
            this.TsmSancionesMasivas.Image = global::PribeZa.Properties.Resources.sanciones;
            this.TsmSancionesMasivas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmSancionesMasivas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmSancionesMasivas.Name = "TsmSancionesMasivas";
            this.TsmSancionesMasivas.Size = new System.Drawing.Size(203, 42);
            this.TsmSancionesMasivas.Text = "Sanciones Masivas";
            this.TsmSancionesMasivas.Click += new System.EventHandler(this.TsmSancionesMasivas_Click);
            // 
            // TsdUsuarios
            // 
            this.TsdUsuarios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmGrupos,
            this.TsmUsuarios});
            this.TsdUsuarios.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TsdUsuarios.ForeColor = System.Drawing.Color.White;
            this.TsdUsuarios.Image = global::PribeZa.Properties.Resources.usuario;
            this.TsdUsuarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdUsuarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdUsuarios.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdUsuarios.Name = "TsdUsuarios";
            this.TsdUsuarios.Size = new System.Drawing.Size(129, 39);
            this.TsdUsuarios.Text = "Usuarios";
            this.TsdUsuarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdUsuarios.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmGrupos
            // 
            this.TsmGrupos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmGrupos.ForeColor = System.Drawing.Color.White;
            this.TsmGrupos.Image = global::PribeZa.Properties.Resources.grupos;
            this.TsmGrupos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmGrupos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmGrupos.Name = "TsmGrupos";
            this.TsmGrupos.Size = new System.Drawing.Size(144, 42);
            this.TsmGrupos.Text = "Grupos";
            this.TsmGrupos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmGrupos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmGrupos.Click += new System.EventHandler(this.TsmGrupos_Click);
            // 
            // TsmUsuarios
            // 
            this.TsmUsuarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmUsuarios.ForeColor = System.Drawing.Color.White;
            this.TsmUsuarios.Image = global::PribeZa.Properties.Resources.usuario;
            this.TsmUsuarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmUsuarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmUsuarios.Name = "TsmUsuarios";
            this.TsmUsuarios.Size = new System.Drawing.Size(144, 42);
            this.TsmUsuarios.Text = "Usuarios";
            this.TsmUsuarios.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmUsuarios.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmUsuarios.Click += new System.EventHandler(this.TsmUsuarios_Click);
            // 
            // TsdNomina
            // 
            this.TsdNomina.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmPercepciones,
            this.TsmDeducciones,
            this.TsmTablaImpuestos,
            this.TsmPlantillas,
            this.TsmNominas,
            this.TsmGenerarNomina});
            this.TsdNomina.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TsdNomina.ForeColor = System.Drawing.Color.White;
            this.TsdNomina.Image = global::PribeZa.Properties.Resources.nomina;
            this.TsdNomina.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdNomina.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdNomina.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdNomina.Name = "TsdNomina";
            this.TsdNomina.Size = new System.Drawing.Size(129, 36);
            this.TsdNomina.Text = "Nómina";
            this.TsdNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdNomina.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmPercepciones
            // 
            this.TsmPercepciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmPercepciones.ForeColor = System.Drawing.Color.White;
            this.TsmPercepciones.Image = global::PribeZa.Properties.Resources.percepciones;
            this.TsmPercepciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmPercepciones.Name = "TsmPercepciones";
            this.TsmPercepciones.Size = new System.Drawing.Size(186, 42);
            this.TsmPercepciones.Text = "Percepciones";
            this.TsmPercepciones.ToolTipText = "Percepciones";
            this.TsmPercepciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmPercepciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmPercepciones.Click += new System.EventHandler(this.TsmPercepciones_Click);
            // 
            // TsmDeducciones
            // 
            this.TsmDeducciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmDeducciones.ForeColor = System.Drawing.Color.White;
            this.TsmDeducciones.Image = global::PribeZa.Properties.Resources.deducciones;
            this.TsmDeducciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmDeducciones.Name = "TsmDeducciones";
            this.TsmDeducciones.Size = new System.Drawing.Size(186, 42);
            this.TsmDeducciones.Text = "Deducciones";
            this.TsmDeducciones.ToolTipText = "Deducciones";
            this.TsmDeducciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmDeducciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmDeducciones.Click += new System.EventHandler(this.TsmDeducciones_Click);
            // 
            // TsmTablaImpuestos
            // 
            this.TsmTablaImpuestos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmTablaImpuestos.ForeColor = System.Drawing.Color.White;
            this.TsmTablaImpuestos.Image = global::PribeZa.Properties.Resources.tablas_de_impuestos;
            this.TsmTablaImpuestos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmTablaImpuestos.Name = "TsmTablaImpuestos";
            this.TsmTablaImpuestos.Size = new System.Drawing.Size(186, 42);
            this.TsmTablaImpuestos.Text = "Tabla Impuestos";
            this.TsmTablaImpuestos.ToolTipText = "Tabla De Impuestos";
            this.TsmTablaImpuestos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmTablaImpuestos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmTablaImpuestos.Click += new System.EventHandler(this.TsmImpuesto_Click);
            // 
            // TsmPlantillas
            // 
            this.TsmPlantillas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmPlantillas.ForeColor = System.Drawing.Color.White;
            this.TsmPlantillas.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsmPlantillas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmPlantillas.Name = "TsmPlantillas";
            this.TsmPlantillas.Size = new System.Drawing.Size(186, 42);
            this.TsmPlantillas.Text = "Plantillas";
            this.TsmPlantillas.ToolTipText = "Plantillas";
            this.TsmPlantillas.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmPlantillas.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmPlantillas.Click += new System.EventHandler(this.TsmPlantillas_Click);
            // 
            // TsmNominas
            // 
            this.TsmNominas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmNominas.ForeColor = System.Drawing.Color.White;
            this.TsmNominas.Image = global::PribeZa.Properties.Resources.nomina;
            this.TsmNominas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmNominas.Name = "TsmNominas";
            this.TsmNominas.Size = new System.Drawing.Size(186, 42);
            this.TsmNominas.Text = "Nómina";
            this.TsmNominas.ToolTipText = "Plantillas";
            this.TsmNominas.Click += new System.EventHandler(this.TsmNominaElectronica_Click);
            // 
            // TsmGenerarNomina: the payroll of a template's employees at once.
            // 
            this.TsmGenerarNomina.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmGenerarNomina.ForeColor = System.Drawing.Color.White;
            this.TsmGenerarNomina.Image = global::PribeZa.Properties.Resources.nomina;
            this.TsmGenerarNomina.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmGenerarNomina.Name = "TsmGenerarNomina";
            this.TsmGenerarNomina.Size = new System.Drawing.Size(186, 42);
            this.TsmGenerarNomina.Text = "Generar Nómina";
            this.TsmGenerarNomina.Click += new System.EventHandler(this.TsmGenerarNomina_Click);
            // 
            // tsdDispositivos
            // 
            this.tsdDispositivos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmDispositivos,
            this.TsmBitacora,
            this.TsmDescargarDesdeArchivo});
            this.tsdDispositivos.Image = global::PribeZa.Properties.Resources.dispositivos;
            this.tsdDispositivos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsdDispositivos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdDispositivos.Name = "tsdDispositivos";
            this.tsdDispositivos.Size = new System.Drawing.Size(129, 36);
            this.tsdDispositivos.Text = "Dispositivos";
            // 
            // TsmDispositivos
            // 
            this.TsmDispositivos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmDispositivos.ForeColor = System.Drawing.Color.White;
            this.TsmDispositivos.Image = global::PribeZa.Properties.Resources.dispositivos;
            this.TsmDispositivos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmDispositivos.Name = "TsmDispositivos";
            this.TsmDispositivos.Size = new System.Drawing.Size(251, 38);
            this.TsmDispositivos.Text = "Dispositivos";
            this.TsmDispositivos.ToolTipText = "Dispositivos";
            this.TsmDispositivos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmDispositivos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmDispositivos.Click += new System.EventHandler(this.TsmDispositivos_Click);
            // 
            // TsmBitacora
            // 
            this.TsmBitacora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmBitacora.ForeColor = System.Drawing.Color.White;
            this.TsmBitacora.Image = global::PribeZa.Properties.Resources.bitacora;
            this.TsmBitacora.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmBitacora.Name = "TsmBitacora";
            this.TsmBitacora.Size = new System.Drawing.Size(251, 38);
            this.TsmBitacora.Text = "Bitácora del Dispositivo";
            this.TsmBitacora.ToolTipText = "Bitácora";
            this.TsmBitacora.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmBitacora.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmBitacora.Click += new System.EventHandler(this.TsmBitacora_Click);
            // 
            // TsmDescargarDesdeArchivo
            // 
            this.TsmDescargarDesdeArchivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmDescargarDesdeArchivo.ForeColor = System.Drawing.Color.White;
            this.TsmDescargarDesdeArchivo.Image = global::PribeZa.Properties.Resources.descargar_desde_archivo;
            this.TsmDescargarDesdeArchivo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmDescargarDesdeArchivo.Name = "TsmDescargarDesdeArchivo";
            this.TsmDescargarDesdeArchivo.Size = new System.Drawing.Size(251, 38);
            this.TsmDescargarDesdeArchivo.Text = "Descargar Desde Archivo";
            this.TsmDescargarDesdeArchivo.ToolTipText = "Descargar Desde Archivo";
            this.TsmDescargarDesdeArchivo.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmDescargarDesdeArchivo.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmDescargarDesdeArchivo.Click += new System.EventHandler(this.TsmLeerArchivo_Click);
            // 
            // TsdEventos
            // 
            this.TsdEventos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmPermisos,
            this.TsmSanciones,
            this.TsmJustificaciones,
            this.TsmEditor});
            this.TsdEventos.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TsdEventos.ForeColor = System.Drawing.Color.White;
            this.TsdEventos.Image = global::PribeZa.Properties.Resources.eventos;
            this.TsdEventos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdEventos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdEventos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdEventos.Name = "TsdEventos";
            this.TsdEventos.Size = new System.Drawing.Size(129, 39);
            this.TsdEventos.Text = "Eventos";
            this.TsdEventos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdEventos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmPermisos
            // 
            this.TsmPermisos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmPermisos.ForeColor = System.Drawing.Color.White;
            this.TsmPermisos.Image = global::PribeZa.Properties.Resources.vacaciones;
            this.TsmPermisos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmPermisos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmPermisos.Name = "TsmPermisos";
            this.TsmPermisos.Size = new System.Drawing.Size(226, 42);
            this.TsmPermisos.Text = "Permisos y Vacaciones";
            this.TsmPermisos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmPermisos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmPermisos.Click += new System.EventHandler(this.TsmPermisos_Click);
            // 
            // TsmSanciones
            // 
            this.TsmSanciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmSanciones.ForeColor = System.Drawing.Color.White;
            this.TsmSanciones.Image = global::PribeZa.Properties.Resources.sanciones;
            this.TsmSanciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmSanciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmSanciones.Name = "TsmSanciones";
            this.TsmSanciones.Size = new System.Drawing.Size(226, 42);
            this.TsmSanciones.Text = "Sanciones";
            this.TsmSanciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmSanciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmSanciones.Click += new System.EventHandler(this.TsmSanciones_Click);
            // 
            // TsmJustificaciones
            // 
            this.TsmJustificaciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmJustificaciones.ForeColor = System.Drawing.Color.White;
            this.TsmJustificaciones.Image = global::PribeZa.Properties.Resources.justicante;
            this.TsmJustificaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmJustificaciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmJustificaciones.Name = "TsmJustificaciones";
            this.TsmJustificaciones.Size = new System.Drawing.Size(226, 42);
            this.TsmJustificaciones.Text = "Justificaciones";
            this.TsmJustificaciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmJustificaciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmJustificaciones.Click += new System.EventHandler(this.TsmJustificaciones_Click);
            // 
            // TsmEditor
            // 
            this.TsmEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmEditor.ForeColor = System.Drawing.Color.White;
            this.TsmEditor.Image = global::PribeZa.Properties.Resources.editar_documento;
            this.TsmEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmEditor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmEditor.Name = "TsmEditor";
            this.TsmEditor.Size = new System.Drawing.Size(226, 42);
            this.TsmEditor.Text = "Editor de Actas";
            this.TsmEditor.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmEditor.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmEditor.Click += new System.EventHandler(this.TsmEditor_Click);
            // 
            // TsdReportes
            // 
            this.TsdReportes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmReporteAsistencia,
            this.TsmReporteInasistencia,
            this.TsmReporteInasistenciaD,
            this.TsmReporteDetallado,
            this.TsmReporteBitacora,
            this.TssSeparador1,
            this.TsmReporteEmpleados,
            this.TsmReporteHorarios,
            this.TssSeparador2,
            this.TsmReporteGrupos,
            this.TsmReporteUsuarios,
            this.TssSeparador3,
            this.TsmReportePermisos,
            this.TsmReporteSanciones,
            this.TsmReporteJustificaciones,
            this.TsmReporteBonificaciones,
            this.TssSeparador4,
            this.TsmReporteDiasFeriados,
            this.TssSeparator5,
            this.TsmPreNomina,
            this.TsmNomina,
            this.TsmActas,
            this.toolStripMenuItem1,
            this.tsmConteoPersonas});
            this.TsdReportes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TsdReportes.ForeColor = System.Drawing.Color.White;
            this.TsdReportes.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsdReportes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdReportes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdReportes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdReportes.Name = "TsdReportes";
            this.TsdReportes.Size = new System.Drawing.Size(129, 36);
            this.TsdReportes.Text = "Reportes";
            this.TsdReportes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdReportes.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmReporteAsistencia
            // 
            this.TsmReporteAsistencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteAsistencia.ForeColor = System.Drawing.Color.White;
            this.TsmReporteAsistencia.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsmReporteAsistencia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteAsistencia.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteAsistencia.Name = "TsmReporteAsistencia";
            this.TsmReporteAsistencia.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteAsistencia.Text = "Asistencia";
            this.TsmReporteAsistencia.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteAsistencia.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteAsistencia.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteInasistencia
            // 
            this.TsmReporteInasistencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteInasistencia.ForeColor = System.Drawing.Color.White;
            this.TsmReporteInasistencia.Image = global::PribeZa.Properties.Resources.Faltas1;
            this.TsmReporteInasistencia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteInasistencia.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteInasistencia.Name = "TsmReporteInasistencia";
            this.TsmReporteInasistencia.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteInasistencia.Text = "Inasistencia";
            this.TsmReporteInasistencia.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteInasistencia.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteInasistencia.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteInasistenciaD
            // 
            this.TsmReporteInasistenciaD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteInasistenciaD.ForeColor = System.Drawing.Color.White;
            this.TsmReporteInasistenciaD.Image = global::PribeZa.Properties.Resources.Faltas1;
            this.TsmReporteInasistenciaD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteInasistenciaD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteInasistenciaD.Name = "TsmReporteInasistenciaD";
            this.TsmReporteInasistenciaD.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteInasistenciaD.Text = "Inasistencia Detallado";
            this.TsmReporteInasistenciaD.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteDetallado
            // 
            this.TsmReporteDetallado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteDetallado.ForeColor = System.Drawing.Color.White;
            this.TsmReporteDetallado.Image = global::PribeZa.Properties.Resources.detalles;
            this.TsmReporteDetallado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteDetallado.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteDetallado.Name = "TsmReporteDetallado";
            this.TsmReporteDetallado.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteDetallado.Text = "Detallado";
            this.TsmReporteDetallado.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteDetallado.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteDetallado.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteBitacora
            // 
            this.TsmReporteBitacora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteBitacora.ForeColor = System.Drawing.Color.White;
            this.TsmReporteBitacora.Image = global::PribeZa.Properties.Resources.bitacora;
            this.TsmReporteBitacora.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteBitacora.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteBitacora.Name = "TsmReporteBitacora";
            this.TsmReporteBitacora.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteBitacora.Text = "Bitácora";
            this.TsmReporteBitacora.Click += new System.EventHandler(this.TsmReporteBitacora_Click);
            // 
            // TssSeparador1
            // 
            this.TssSeparador1.AutoSize = false;
            this.TssSeparador1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TssSeparador1.ForeColor = System.Drawing.Color.Black;
            this.TssSeparador1.Name = "TssSeparador1";
            this.TssSeparador1.Size = new System.Drawing.Size(215, 2);
            // 
            // TsmReporteEmpleados
            // 
            this.TsmReporteEmpleados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteEmpleados.ForeColor = System.Drawing.Color.White;
            this.TsmReporteEmpleados.Image = global::PribeZa.Properties.Resources.empleado;
            this.TsmReporteEmpleados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteEmpleados.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteEmpleados.Name = "TsmReporteEmpleados";
            this.TsmReporteEmpleados.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteEmpleados.Text = "Empleados";
            this.TsmReporteEmpleados.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteEmpleados.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteEmpleados.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteHorarios
            // 
            this.TsmReporteHorarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteHorarios.ForeColor = System.Drawing.Color.White;
            this.TsmReporteHorarios.Image = global::PribeZa.Properties.Resources.horario;
            this.TsmReporteHorarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteHorarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteHorarios.Name = "TsmReporteHorarios";
            this.TsmReporteHorarios.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteHorarios.Text = "Horarios";
            this.TsmReporteHorarios.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteHorarios.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteHorarios.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TssSeparador2
            // 
            this.TssSeparador2.AutoSize = false;
            this.TssSeparador2.Name = "TssSeparador2";
            this.TssSeparador2.Size = new System.Drawing.Size(215, 2);
            // 
            // TsmReporteGrupos
            // 
            this.TsmReporteGrupos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteGrupos.ForeColor = System.Drawing.Color.White;
            this.TsmReporteGrupos.Image = global::PribeZa.Properties.Resources.grupos;
            this.TsmReporteGrupos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteGrupos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteGrupos.Name = "TsmReporteGrupos";
            this.TsmReporteGrupos.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteGrupos.Text = "Grupos";
            this.TsmReporteGrupos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteGrupos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteGrupos.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteUsuarios
            // 
            this.TsmReporteUsuarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteUsuarios.ForeColor = System.Drawing.Color.White;
            this.TsmReporteUsuarios.Image = global::PribeZa.Properties.Resources.usuario;
            this.TsmReporteUsuarios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteUsuarios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteUsuarios.Name = "TsmReporteUsuarios";
            this.TsmReporteUsuarios.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteUsuarios.Text = "Usuarios";
            this.TsmReporteUsuarios.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteUsuarios.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteUsuarios.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TssSeparador3
            // 
            this.TssSeparador3.AutoSize = false;
            this.TssSeparador3.Name = "TssSeparador3";
            this.TssSeparador3.Size = new System.Drawing.Size(215, 2);
            // 
            // TsmReportePermisos
            // 
            this.TsmReportePermisos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReportePermisos.ForeColor = System.Drawing.Color.White;
            this.TsmReportePermisos.Image = global::PribeZa.Properties.Resources.vacaciones;
            this.TsmReportePermisos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReportePermisos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReportePermisos.Name = "TsmReportePermisos";
            this.TsmReportePermisos.Size = new System.Drawing.Size(218, 42);
            this.TsmReportePermisos.Text = "Permisos";
            this.TsmReportePermisos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReportePermisos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReportePermisos.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteSanciones
            // 
            this.TsmReporteSanciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteSanciones.ForeColor = System.Drawing.Color.White;
            this.TsmReporteSanciones.Image = global::PribeZa.Properties.Resources.sanciones;
            this.TsmReporteSanciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteSanciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteSanciones.Name = "TsmReporteSanciones";
            this.TsmReporteSanciones.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteSanciones.Text = "Sanciones";
            this.TsmReporteSanciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteSanciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteSanciones.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteJustificaciones
            // 
            this.TsmReporteJustificaciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteJustificaciones.ForeColor = System.Drawing.Color.White;
            this.TsmReporteJustificaciones.Image = global::PribeZa.Properties.Resources.justicante;
            this.TsmReporteJustificaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteJustificaciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteJustificaciones.Name = "TsmReporteJustificaciones";
            this.TsmReporteJustificaciones.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteJustificaciones.Text = "Justificaciones";
            this.TsmReporteJustificaciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteJustificaciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteJustificaciones.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmReporteBonificaciones
            // 
            this.TsmReporteBonificaciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteBonificaciones.ForeColor = System.Drawing.Color.White;
            this.TsmReporteBonificaciones.Image = global::PribeZa.Properties.Resources.aceptar;
            this.TsmReporteBonificaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteBonificaciones.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteBonificaciones.Name = "TsmReporteBonificaciones";
            this.TsmReporteBonificaciones.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteBonificaciones.Text = "Bonificaciones";
            this.TsmReporteBonificaciones.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteBonificaciones.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteBonificaciones.Click += new System.EventHandler(this.TsmReporteBonificaciones_Click);
            // 
            // TssSeparador4
            // 
            this.TssSeparador4.AutoSize = false;
            this.TssSeparador4.Name = "TssSeparador4";
            this.TssSeparador4.Size = new System.Drawing.Size(215, 2);
            // 
            // TsmReporteDiasFeriados
            // 
            this.TsmReporteDiasFeriados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmReporteDiasFeriados.ForeColor = System.Drawing.Color.White;
            this.TsmReporteDiasFeriados.Image = global::PribeZa.Properties.Resources.calendario;
            this.TsmReporteDiasFeriados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsmReporteDiasFeriados.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmReporteDiasFeriados.Name = "TsmReporteDiasFeriados";
            this.TsmReporteDiasFeriados.Size = new System.Drawing.Size(218, 42);
            this.TsmReporteDiasFeriados.Text = "Días Feriados";
            this.TsmReporteDiasFeriados.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmReporteDiasFeriados.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmReporteDiasFeriados.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TssSeparator5
            // 
            this.TssSeparator5.AutoSize = false;
            this.TssSeparator5.Name = "TssSeparator5";
            this.TssSeparator5.Size = new System.Drawing.Size(215, 2);
            // 
            // TsmPreNomina
            // 
            this.TsmPreNomina.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmPreNomina.ForeColor = System.Drawing.Color.White;
            this.TsmPreNomina.Image = global::PribeZa.Properties.Resources.nomina;
            this.TsmPreNomina.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmPreNomina.Name = "TsmPreNomina";
            this.TsmPreNomina.Size = new System.Drawing.Size(218, 42);
            this.TsmPreNomina.Text = "Pre-Nómina";
            this.TsmPreNomina.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmPreNomina.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmPreNomina.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmNomina
            // 
            this.TsmNomina.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmNomina.ForeColor = System.Drawing.Color.White;
            this.TsmNomina.Image = global::PribeZa.Properties.Resources.nomina;
            this.TsmNomina.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmNomina.Name = "TsmNomina";
            this.TsmNomina.Size = new System.Drawing.Size(218, 42);
            this.TsmNomina.Text = "Nómina";
            this.TsmNomina.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmNomina.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmNomina.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsmActas
            // 
            this.TsmActas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmActas.ForeColor = System.Drawing.Color.White;
            this.TsmActas.Image = global::PribeZa.Properties.Resources.actas;
            this.TsmActas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmActas.Name = "TsmActas";
            this.TsmActas.Size = new System.Drawing.Size(218, 42);
            this.TsmActas.Text = "Actas";
            this.TsmActas.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmActas.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmActas.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 2);
            // 
            // tsmConteoPersonas
            // 
            this.tsmConteoPersonas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsmConteoPersonas.ForeColor = System.Drawing.Color.White;
            this.tsmConteoPersonas.Image = global::PribeZa.Properties.Resources.grupos;
            this.tsmConteoPersonas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmConteoPersonas.Name = "tsmConteoPersonas";
            this.tsmConteoPersonas.Size = new System.Drawing.Size(218, 42);
            this.tsmConteoPersonas.Text = "Conteo de Personas";
            this.tsmConteoPersonas.Click += new System.EventHandler(this.TsmReportes_Click);
            // 
            // TsdPersonalizar
            // 
            this.TsdPersonalizar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmCambiarContrasena,
            this.TsmCambiarColores});
            this.TsdPersonalizar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsdPersonalizar.ForeColor = System.Drawing.Color.White;
            this.TsdPersonalizar.Image = global::PribeZa.Properties.Resources.personalizado;
            this.TsdPersonalizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdPersonalizar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdPersonalizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdPersonalizar.Name = "TsdPersonalizar";
            this.TsdPersonalizar.Size = new System.Drawing.Size(129, 39);
            this.TsdPersonalizar.Text = "Personalizar";
            this.TsdPersonalizar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdPersonalizar.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmCambiarContrasena
            // 
            this.TsmCambiarContrasena.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmCambiarContrasena.ForeColor = System.Drawing.Color.White;
            this.TsmCambiarContrasena.Image = global::PribeZa.Properties.Resources.contraseña;
            this.TsmCambiarContrasena.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmCambiarContrasena.Name = "TsmCambiarContrasena";
            this.TsmCambiarContrasena.Size = new System.Drawing.Size(210, 42);
            this.TsmCambiarContrasena.Text = "Cambiar Contraseña";
            this.TsmCambiarContrasena.ToolTipText = "Cambiar Contraseña";
            this.TsmCambiarContrasena.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmCambiarContrasena.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmCambiarContrasena.Click += new System.EventHandler(this.TsmCambioContrasena_Click);
            // 
            // TsmCambiarColores
            // 
            this.TsmCambiarColores.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmCambiarColores.ForeColor = System.Drawing.Color.White;
            this.TsmCambiarColores.Image = global::PribeZa.Properties.Resources.personalizado;
            this.TsmCambiarColores.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmCambiarColores.Name = "TsmCambiarColores";
            this.TsmCambiarColores.Size = new System.Drawing.Size(210, 42);
            this.TsmCambiarColores.Text = "Cambiar Colores";
            this.TsmCambiarColores.ToolTipText = "Cambiar Colores de Visualización";
            this.TsmCambiarColores.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmCambiarColores.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmCambiarColores.Click += new System.EventHandler(this.TsmCambiarColores_Click);
            // 
            // TsdSistema
            // 
            this.TsdSistema.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmConfiguracionGeneral,
            this.TsmDiasFeriados,
            this.TsSeparador,
            this.TsmCambiarConexion,
            this.TsmSucursales,
            this.TsmRespadosBaseDatos,
            this.TsSeparodor,
            this.TsmExportar});
            this.TsdSistema.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsdSistema.ForeColor = System.Drawing.Color.White;
            this.TsdSistema.Image = global::PribeZa.Properties.Resources.sistema;
            this.TsdSistema.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdSistema.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsdSistema.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsdSistema.Name = "TsdSistema";
            this.TsdSistema.Size = new System.Drawing.Size(129, 39);
            this.TsdSistema.Text = "Sistema";
            this.TsdSistema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TsdSistema.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // TsmConfiguracionGeneral
            // 
            this.TsmConfiguracionGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmConfiguracionGeneral.ForeColor = System.Drawing.Color.White;
            this.TsmConfiguracionGeneral.Image = global::PribeZa.Properties.Resources.control_del_sisitema;
            this.TsmConfiguracionGeneral.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmConfiguracionGeneral.Name = "TsmConfiguracionGeneral";
            this.TsmConfiguracionGeneral.Size = new System.Drawing.Size(255, 42);
            this.TsmConfiguracionGeneral.Text = "Control del Sistema";
            this.TsmConfiguracionGeneral.ToolTipText = "Control del Sistema";
            this.TsmConfiguracionGeneral.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmConfiguracionGeneral.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmConfiguracionGeneral.Click += new System.EventHandler(this.TsmControl_Click);
            // 
            // TsmDiasFeriados
            // 
            this.TsmDiasFeriados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmDiasFeriados.ForeColor = System.Drawing.Color.White;
            this.TsmDiasFeriados.Image = global::PribeZa.Properties.Resources.calendario;
            this.TsmDiasFeriados.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmDiasFeriados.Name = "TsmDiasFeriados";
            this.TsmDiasFeriados.Size = new System.Drawing.Size(255, 42);
            this.TsmDiasFeriados.Text = "Días Feriados";
            this.TsmDiasFeriados.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmDiasFeriados.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmDiasFeriados.Click += new System.EventHandler(this.TsmDiasFeriados_Click);
            // 
            // TsSeparador
            // 
            this.TsSeparador.AutoSize = false;
            this.TsSeparador.BackColor = System.Drawing.Color.Black;
            this.TsSeparador.Name = "TsSeparador";
            this.TsSeparador.Size = new System.Drawing.Size(252, 2);
            // 
            // TsmCambiarConexion
            // 
            this.TsmCambiarConexion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmCambiarConexion.ForeColor = System.Drawing.Color.White;
            this.TsmCambiarConexion.Image = global::PribeZa.Properties.Resources.cambio_de_conexion;
            this.TsmCambiarConexion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmCambiarConexion.Name = "TsmCambiarConexion";
            this.TsmCambiarConexion.Size = new System.Drawing.Size(255, 42);
            this.TsmCambiarConexion.Text = "Cambiar Conexión";
            this.TsmCambiarConexion.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmCambiarConexion.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmCambiarConexion.Click += new System.EventHandler(this.TsmCambiarConexion_Click);
            // 
            // TsmSucursales
            // 
            this.TsmSucursales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmSucursales.ForeColor = System.Drawing.Color.White;
            this.TsmSucursales.Image = global::PribeZa.Properties.Resources.sucursales;
            this.TsmSucursales.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmSucursales.Name = "TsmSucursales";
            this.TsmSucursales.Size = new System.Drawing.Size(255, 42);
            this.TsmSucursales.Text = "Sucursales";
            this.TsmSucursales.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmSucursales.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmSucursales.Click += new System.EventHandler(this.TsmSucursales_Click);
            // 
            // TsmRespadosBaseDatos
            // 
            this.TsmRespadosBaseDatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmRespadosBaseDatos.ForeColor = System.Drawing.Color.White;
            this.TsmRespadosBaseDatos.Image = global::PribeZa.Properties.Resources.respaldo_base_de_datos;
            this.TsmRespadosBaseDatos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmRespadosBaseDatos.Name = "TsmRespadosBaseDatos";
            this.TsmRespadosBaseDatos.Size = new System.Drawing.Size(255, 42);
            this.TsmRespadosBaseDatos.Text = "Respaldos de Base de Datos";
            this.TsmRespadosBaseDatos.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmRespadosBaseDatos.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmRespadosBaseDatos.Click += new System.EventHandler(this.TsmRespadosBaseDatos_Click);
            // 
            // TsSeparodor
            // 
            this.TsSeparodor.AutoSize = false;
            this.TsSeparodor.BackColor = System.Drawing.Color.Black;
            this.TsSeparodor.Name = "TsSeparodor";
            this.TsSeparodor.Size = new System.Drawing.Size(252, 2);
            // 
            // TsmExportar
            // 
            this.TsmExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TsmExportar.ForeColor = System.Drawing.Color.White;
            this.TsmExportar.Image = global::PribeZa.Properties.Resources.exportar;
            this.TsmExportar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmExportar.Name = "TsmExportar";
            this.TsmExportar.Size = new System.Drawing.Size(255, 42);
            this.TsmExportar.Text = "Exportar a Nomipaq";
            this.TsmExportar.ToolTipText = "Exportar";
            this.TsmExportar.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.TsmExportar.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.TsmExportar.Click += new System.EventHandler(this.TsmExportar_Click);
            // 
            // TsSeparator
            // 
            this.TsSeparator.AutoSize = false;
            this.TsSeparator.BackColor = System.Drawing.Color.Black;
            this.TsSeparator.Name = "TsSeparator";
            this.TsSeparator.Size = new System.Drawing.Size(261, 2);
            // 
            // TsCreditos
            // 
            this.TsCreditos.ForeColor = System.Drawing.Color.White;
            this.TsCreditos.Image = global::PribeZa.Properties.Resources.soporte_tecnico;
            this.TsCreditos.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsCreditos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsCreditos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsCreditos.Name = "TsCreditos";
            this.TsCreditos.Size = new System.Drawing.Size(129, 52);
            this.TsCreditos.Text = "Soporte Técnico";
            this.TsCreditos.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsCreditos.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.TsCreditos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsCreditos.Click += new System.EventHandler(this.TsCreditos_Click);
            // 
            // lklRecordatorioTimbres
            // 
            this.lklRecordatorioTimbres.Name = "lklRecordatorioTimbres";
            this.lklRecordatorioTimbres.Size = new System.Drawing.Size(129, 16);
            this.lklRecordatorioTimbres.Text = "Timbres";
            this.lklRecordatorioTimbres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklRecordatorioTimbres.Click += new System.EventHandler(this.lklRecordatorioTimbres_Click);
            // 
            // TsSeparadorTres
            // 
            this.TsSeparadorTres.AutoSize = false;
            this.TsSeparadorTres.BackColor = System.Drawing.Color.Black;
            this.TsSeparadorTres.Name = "TsSeparadorTres";
            this.TsSeparadorTres.Size = new System.Drawing.Size(252, 2);
            // 
            // TsSeparadorCuatro
            // 
            this.TsSeparadorCuatro.AutoSize = false;
            this.TsSeparadorCuatro.BackColor = System.Drawing.Color.Black;
            this.TsSeparadorCuatro.Name = "TsSeparadorCuatro";
            this.TsSeparadorCuatro.Size = new System.Drawing.Size(252, 2);
            // 
            // LblFecha
            // 
            this.LblFecha.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblFecha.AutoSize = true;
            this.LblFecha.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFecha.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblFecha.Location = new System.Drawing.Point(649, 36);
            this.LblFecha.Name = "LblFecha";
            this.LblFecha.Size = new System.Drawing.Size(0, 19);
            this.LblFecha.TabIndex = 16;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblSucursal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSucursal.Location = new System.Drawing.Point(309, 36);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(0, 16);
            this.lblSucursal.TabIndex = 28;
            this.lblSucursal.Visible = false;
            // 
            // PibVerBarra
            // 
            this.PibVerBarra.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PibVerBarra.BackColor = System.Drawing.Color.Transparent;
            this.PibVerBarra.InitialImage = null;
            this.PibVerBarra.Location = new System.Drawing.Point(0, 62);
            this.PibVerBarra.Name = "PibVerBarra";
            this.PibVerBarra.Size = new System.Drawing.Size(10, 710);
            this.PibVerBarra.TabIndex = 26;
            this.PibVerBarra.TabStop = false;
            this.PibVerBarra.Tag = "0";
            this.PibVerBarra.Visible = false;
            this.PibVerBarra.MouseHover += new System.EventHandler(this.MostrarBarra_MouseHover);
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLogo.Enabled = false;
            this.picLogo.ErrorImage = null;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(900, 746);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 18);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 22;
            this.picLogo.TabStop = false;
            this.picLogo.Tag = "-1";
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1024, 764);
            this.ControlBox = false;
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.TlsBarra);
            this.Controls.Add(this.PibVerBarra);
            this.Controls.Add(this.LblSaludo);
            this.Controls.Add(this.LblFecha);
            this.Controls.Add(this.LblHora);
            this.Controls.Add(this.TlsEstado);
            this.Controls.Add(this.picLogo);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Principal";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cronox [Administrador]";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Principal_Load);
            this.TlsEstado.ResumeLayout(false);
            this.TlsEstado.PerformLayout();
            this.TlsBarra.ResumeLayout(false);
            this.TlsBarra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PibVerBarra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
