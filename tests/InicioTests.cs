using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// The administrator program's start: Program.Main with its trial check, run as a user runs
    /// it (a fresh copy of the build on this display, with its own machine registry holding the
    /// two empty keys every Windows install has), and the login under the main window.
    /// </summary>
    [Collection("BaseDatos")]
    public class InicioTests
    {
        static readonly string Compilado = Path.GetDirectoryName(new Uri(typeof(InicioTests).Assembly.CodeBase).LocalPath);
        const string Estado = "LaunchOLEDCOMX", UltimaVez = "DefaultOLEDCOMX";

        public InicioTests()
        {
            IniciarSesion();
        }

        static string Cifrar(string texto)
        {
            return new FuncionesCronox().Encriptar(texto, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256);
        }

        /// <summary>A registry with the two keys; the trial state's key may already hold values.</summary>
        static string Registro(string valores)
        {
            string raiz = Path.Combine(Path.GetTempPath(), "registro" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(raiz, "LocalMachine", "software", "microsoft", "windows nt", "currentversion", "winlogon"));
            string ole = Directory.CreateDirectory(Path.Combine(raiz, "LocalMachine", "software", "microsoft", "ole")).FullName;
            if (valores != null)
                File.WriteAllText(Path.Combine(ole, "values.xml"), "<values>" + valores + "</values>");
            return raiz;
        }

        static string Valor(string registro, string nombre)
        {
            string valores = File.ReadAllText(Path.Combine(registro, "LocalMachine", "software", "microsoft", "ole", "values.xml"));
            int inicio = valores.IndexOf('>', valores.IndexOf("name=\"" + nombre + "\"")) + 1;
            return new FuncionesCronox().Desencriptar(valores.Substring(inicio, valores.IndexOf('<', inicio) - inicio), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256);
        }

        /// <summary>The names of the windows on the display.</summary>
        static string Pantalla()
        {
            Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string ventanas = xwininfo.StandardOutput.ReadToEnd();
            xwininfo.WaitForExit();
            return ventanas;
        }

        /// <summary>Starts a fresh copy of the program and waits until the window it should open shows.</summary>
        static bool Arranca(string registro, string ventanaEsperada, string ventanaAusente = "\"\"")
        {
            string carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "programa" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (string archivo in Directory.GetFiles(Compilado))
                File.Copy(archivo, Path.Combine(carpeta, Path.GetFileName(archivo)));
            // The trial stores its start to the second: the folder is a moment older than it.
            Thread.Sleep(1500);
            ProcessStartInfo inicio = new ProcessStartInfo("mono", "PribeZa.exe") { WorkingDirectory = carpeta, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            inicio.EnvironmentVariables["MONO_REGISTRY_PATH"] = registro;
            inicio.EnvironmentVariables["MONO_IOMAP"] = "all";
            inicio.EnvironmentVariables["LANG"] = "es_MX.UTF-8";
            // Windows of that name already on the display are not the program's.
            Func<string, int> abiertas = nombre => Pantalla().Split('\n').Count(l => l.Contains(nombre));
            int antes = abiertas(ventanaEsperada), ausentes = abiertas(ventanaAusente);
            using (Process programa = Process.Start(inicio))
            {
                try
                {
                    for (int i = 0; i < 120; i++)
                    {
                        if (abiertas(ventanaEsperada) > antes)
                        {
                            // Mono writes the registry out a few seconds after a change.
                            Thread.Sleep(4000);
                            return ventanaAusente == "\"\"" || abiertas(ventanaAusente) == ausentes;
                        }
                        Thread.Sleep(500);
                    }
                    return false;
                }
                finally
                {
                    programa.Kill();
                }
            }
        }

        [Fact]
        public void Programa_ElPeriodoDePruebaAbrePrincipalYVencidoSeRechaza()
        {
            // A fresh install: Main writes the trial state (1) and opens the main window, whose
            // home window asks for the connection.
            string nuevo = Registro(null);
            Assert.True(Arranca(nuevo, "\"Inicio\""));
            Assert.Equal("1", Valor(nuevo, Estado));

            // A last run stored after now: the trial is over (0) and the program asks to register.
            string vencido = Registro("<value name=\"" + Estado + "\" type=\"string\">" + Cifrar("1") + "</value><value name=\"" + UltimaVez + "\" type=\"string\">"
                + Cifrar(DateTime.Now.AddDays(1).ToString(new CultureInfo("es-MX"))) + "</value>");
            Assert.True(Arranca(vencido, "\"No\"", "\"Inicio\""));
            Assert.Equal("0", Valor(vencido, Estado));
        }

        [Fact]
        public void Acceso_ElUsuarioVeLoQueSuGrupoPermiteYUnaContrasenaErroneaSeRechaza()
        {
            GrupoInfo grupo = new GrupoInfo { Nombre = "Solo empleados", NombreUsuarioCreo = "Administrador" };
            grupo.Privilegios.Add(new PrivilegiosInfo { Modulo = "Empleados", Visualizar = 1 });
            grupo.Privilegios.Add(new PrivilegiosInfo { Modulo = "CambiarColores", Visualizar = 1 });
            new GrupoControl().Guardar(grupo);
            short clave = new GrupoControl().Cargar(new GrupoInfo { Nombre = "Solo empleados", ConsultaNormal = 1 }).Single().ClaveGrupo;
            new UsuarioControl().Guardar(new UsuarioInfo { Nombre = "Lola", Contrasena = CifrarComoAcceso("clave1"), NombreGrupo = "Solo empleados", Estado = "Activo", NombreUsuarioCreo = "Administrador" });
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"Software\Evolución IT\Cronox\Opciones\Lola", false);
            // A fresh install: the connection is saved over the default colours, and a new start reads them back.
            foreach (System.Configuration.SettingsProperty propiedad in Properties.Settings.Default.Properties)
                if (propiedad.PropertyType == typeof(Color))
                {
                    Properties.Settings.Default.PropertyValues.Remove(propiedad.Name);
                    Properties.Settings.Default.PropertyValues.Add(new System.Configuration.SettingsPropertyValue(propiedad));
                }
            new BaseDatos();
            Properties.Settings.Default.Reload();
            try
            {
                using (Dialogos dialogos = new Dialogos())
                using (Principal principal = new Principal())
                {
                    principal.Show();
                    // The open login, which lists the branch's users once shown, with Lola chosen.
                    Func<ValidarUsuario> entrar = () =>
                    {
                        ValidarUsuario ventana = null;
                        for (int i = 0; i < 200 && (ventana == null || Control<ComboBox>(ventana, "DdlUsuarios").FindStringExact("Lola") < 0); i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                            ventana = Application.OpenForms.OfType<ValidarUsuario>().FirstOrDefault();
                        }
                        Control<ComboBox>(ventana, "DdlUsuarios").SelectedIndex = Control<ComboBox>(ventana, "DdlUsuarios").FindStringExact("Lola");
                        return ventana;
                    };
                    // The home window opens the login.
                    ValidarUsuario acceso = entrar();
                    ToolStripItem aceptar = Control<ToolStrip>(acceso, "tsMovimientos").Items["TsbAceptar"];
                    Control<TextBox>(acceso, "TxtContrasena").Text = "otra";
                    aceptar.PerformClick();
                    Assert.Contains(dialogos.Mensajes, m => m.Contains("La contraseña de acceso no es válida"));
                    Assert.False(Control<ToolStrip>(principal, "TlsBarra").Visible);

                    Control<TextBox>(acceso, "TxtContrasena").Text = "clave1";
                    aceptar.PerformClick();
                    // The user's colours are kept in the machine registry and read back without an error.
                    Assert.DoesNotContain(dialogos.Mensajes, m => m.Contains("excepción"));
                    ToolStrip barra = Control<ToolStrip>(principal, "TlsBarra");
                    Func<string, ToolStripItem> menu = nombre => barra.Items.OfType<ToolStripDropDownButton>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(m => m.Name == nombre);
                    Assert.True(menu("TsmEmpleados").Available);
                    Assert.False(menu("TsmHorarios").Available);
                    Assert.False(menu("TsmUsuarios").Available);

                    // A colour chosen in Personalizar ▸ Cambiar Colores is the user's at the next login.
                    dialogos.Otra = ventana =>
                    {
                        if (!(ventana is Colores)) return;
                        Control<TextBox>(ventana, "txtColorBarrasSistema").BackColor = Color.FromArgb(128, 0, 64);
                        Pulsar(ventana, "TsbAceptar");
                    };
                    menu("TsmCambiarColores").PerformClick();
                    new ValidarUsuario(principal).Show(principal);
                    acceso = entrar();
                    Control<TextBox>(acceso, "TxtContrasena").Text = "clave1";
                    Pulsar(acceso, "TsbAceptar");
                    Assert.Equal(Color.FromArgb(128, 0, 64).ToArgb(), Properties.Settings.Default.ColorBarrasSistema.ToArgb());
                    Assert.DoesNotContain(dialogos.Mensajes, m => m.Contains("excepción"));
                }
            }
            finally
            {
                IniciarSesion();
                new UsuarioControl().Borrar(new UsuarioControl().Cargar(new UsuarioInfo()).Single(u => u.Nombre == "Lola"));
                new GrupoControl().Borrar(new GrupoInfo { ClaveGrupo = clave });
            }
        }
    }
}
