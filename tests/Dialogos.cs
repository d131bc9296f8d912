using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PribeZa.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens, the way a user would: the save dialog gets Ruta, the
    /// search dialog chooses the first row that shows Buscar, the preview's pages are counted and
    /// kept, it is printed when Imprimir asks it, and closed, a print dialog is accepted,
    /// message windows are read and closed, and questions are answered yes; the time clock's
    /// questions get the buttons queued in Botones, in turn; any other window is handed to Otra.
    /// </summary>
    public class Dialogos : IDisposable
    {
        public string Ruta;
        public string Buscar;
        public int Paginas = -1;
        public List<Bitmap> Hojas = new List<Bitmap>();
        public bool Imprimir, Impreso;
        public List<string> Mensajes = new List<string>();
        public Queue<string> Botones = new Queue<string>();
        public Action<Form> Otra = ventana => { };
        readonly Timer Reloj = new Timer { Interval = 100 };

        public Dialogos()
        {
            Reloj.Tick += Atender;
            Reloj.Start();
        }

        internal static IEnumerable<Control> Todos(Control padre)
        {
            foreach (Control hijo in padre.Controls)
            {
                yield return hijo;
                foreach (Control nieto in Todos(hijo))
                    yield return nieto;
            }
        }

        void Atender(object sender, EventArgs e)
        {
            foreach (Form ventana in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!ventana.Visible)
                    continue;
                if (ventana is VistaPrevia)
                {
                    // The pages the preview itself shows (Mono keeps them in page_infos).
                    PrintPreviewControl vista = Todos(ventana).OfType<PrintPreviewControl>().First();
                    vista.Refresh();
                    PreviewPageInfo[] hojas = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vista) ?? new PreviewPageInfo[0];
                    Paginas = hojas.Length;
                    Hojas = hojas.Select(hoja => new Bitmap(hoja.Image)).ToList();
                    if (Imprimir)
                    {
                        // The bar's Imprimir after this tick, so that the next one answers its print dialog.
                        Imprimir = false;
                        vista.Document.EndPrint += (s, a) => Impreso = !vista.Document.PrintController.IsPreview;
                        ventana.BeginInvoke((Action)(() =>
                        {
                            Todos(ventana).OfType<ToolStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).First(b => b.Text == "Imprimir").PerformClick();
                            ventana.Close();
                        }));
                    }
                    else
                        ventana.Close();
                }
                else if (ventana is Busquedas)
                {
                    ventana.Controls["TxtBuscar"].Text = Buscar;
                    DataGridView resultados = (DataGridView)ventana.Controls["DgvResultados"];
                    foreach (DataGridViewRow renglon in resultados.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Take(resultados.MultiSelect ? int.MaxValue : 1))
                        renglon.Selected = true;
                    ((Button)ventana.Controls["BtnAceptar"]).PerformClick();
                }
                else if (ventana is CargarRegistros)
                {
                    ventana.Controls.Find("TxtBusqueda", true)[0].Text = Buscar;
                    ((ToolStrip)ventana.Controls.Find("TsNavegacion", true)[0]).Items["TsbAceptar"].PerformClick();
                }
                else if (ventana is MensajesNuevos || ventana is MensajesNotificacion)
                {
                    Mensajes.Add(string.Join(" ", Todos(ventana).OfType<Label>().Where(l => l.Visible).Select(l => l.Text)));
                    Button si = (Button)ventana.Controls.Find("btnPreguntaAceptar", true)[0];
                    if (si.Parent.Visible)
                        si.PerformClick();
                    else
                        ventana.Close();
                }
                else if (Botones.Count > 0 && ventana.Controls.Find(Botones.Peek(), true).Length > 0)
                {
                    ((Button)ventana.Controls.Find(Botones.Dequeue(), true)[0]).PerformClick();
                }
                else if (ventana.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    foreach (ComboBox ruta in Todos(ventana).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Take(1))
                        ruta.Text = Ruta;
                    ((Button)ventana.AcceptButton).PerformClick();
                }
                else
                    Otra(ventana);
            }
        }

        public void Dispose()
        {
            Reloj.Stop();
            Reloj.Dispose();
        }
    }

    /// <summary>
    /// What the window tests share: the administrator's session (group 1, as ValidarUsuario
    /// leaves it) with the program's Mexican date format, finding a control by name, and pressing
    /// a button of a window's toolbars, and
    /// the login's encryption of a password.
    /// </summary>
    public static class Ventanas
    {
        public static void IniciarSesion()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            Properties.Settings.Default.ClaveGrupo = 1;
            Properties.Settings.Default.NombreUsuario = "Administrador";
        }

        public static T Control<T>(Control ventana, string nombre) where T : Control
        {
            return (T)ventana.Controls.Find(nombre, true)[0];
        }

        /// <summary>The login's own encryption of a password (ValidarUsuario.ValidarContrasena).</summary>
        public static string CifrarComoAcceso(string texto)
        {
            return new FuncionesCronox().Encriptar(texto, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
        }

        /// <summary>An employee with a fixed schedule, 9:00 to 18:00 every day unless dia gives each day.</summary>
        public static EmpleadoInfo Empleado(int numero, string nombre, Func<int, TiemposHorarioInfo> dia = null, bool soloClave = false)
        {
            dia = dia ?? (d => new TiemposHorarioInfo { Dia = d, NumeroHorario = 1, DiaHabilitado = 1, Entrada = new DateTime(1900, 1, 1, 9, 0, 0), Salida = 540, InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), FinDia = 1200 });
            List<TiemposHorarioInfo> dias = Enumerable.Range(0, 7).Select(dia).ToList();
            new HorarioControl().Guardar(new HorarioInfo { Nombre = "Horario " + nombre, TipoHorario = "Fijo", Tiempos = dias });
            int horario = new HorarioControl().Cargar(new HorarioInfo { Nombre = "Horario " + nombre, ConsultaNormal = 1 }).Single().ClaveHorario;
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = numero, Nombre = nombre, EstadoEmpresa = "Activo", ClaveHorario = horario, UsarSoloClave = soloClave, FotografiaGuardar = new Bitmap(8, 8) });
            return empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = numero, ConsultaNormal = 1 }).Single();
        }

        /// <summary>Removes the employee and its schedule; its events go unseen with it.</summary>
        public static void Borrar(EmpleadoInfo empleado)
        {
            new EmpleadoControl().Borrar(empleado);
            new HorarioControl().Borrar(new HorarioInfo { ClaveHorario = empleado.ClaveHorario });
        }

        /// <summary>
        /// The employee's schedule makes an arrival late from 10 minutes and an absence from 60, three late
        /// arrivals make an absence, and two are stored this week, neither on its Monday nor today.
        /// </summary>
        public static void DosRetardosEnLaSemana(EmpleadoInfo empleado)
        {
            using (MySqlConnection conexion = new MySqlConnection(Properties.Settings.Default.CadenaConexion))
            {
                conexion.Open();
                MySqlCommand cambio = new MySqlCommand("UPDATE Horarios SET MinutosRetardo = 10, MinutosFalta = 60 WHERE ClaveHorario = @Horario; UPDATE Empleados SET RetardosFalta = 3 WHERE ClaveEmpleado = @Empleado", conexion);
                cambio.Parameters.AddWithValue("@Horario", empleado.ClaveHorario);
                cambio.Parameters.AddWithValue("@Empleado", empleado.ClaveEmpleado);
                cambio.ExecuteNonQuery();
            }
            int hoy = new FuncionesCronox().NumeroDiaSemana(DateTime.Today.DayOfWeek);
            foreach (int dia in Enumerable.Range(1, 6).Where(d => d != hoy).Reverse().Take(2))
            {
                DateTime fecha = DateTime.Today.AddDays(dia - hoy).AddHours(9.5);
                new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 0, Fecha = fecha, HoraReal = fecha, Retardo = true, Estado = "Activo" });
            }
        }

        /// <summary>A key typed into a box, as its KeyPress handlers take it: true when they refuse it.</summary>
        public static bool Rechazada(Control caja, char letra)
        {
            KeyPressEventArgs tecla = new KeyPressEventArgs(letra);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caja, new object[] { tecla });
            return tecla.Handled;
        }

        public static void Pulsar(Control ventana, string boton)
        {
            foreach (ToolStrip barra in Dialogos.Todos(ventana).OfType<ToolStrip>().ToList())
                if (barra.Items[boton] != null)
                    barra.Items[boton].PerformClick();
        }
    }
}
