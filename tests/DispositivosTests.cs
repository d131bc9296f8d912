using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>The Devices menu windows, used as the administrator would.</summary>
    [Collection("BaseDatos")]
    public class DispositivosTests
    {
        public DispositivosTests()
        {
            IniciarSesion();
        }

        [Fact]
        public void Bitacora_PorFechasSeExportaYSeVacia()
        {
            BitacoraControl control = new BitacoraControl();
            control.Guardar(new BitacoraInfo { Fecha = new DateTime(2026, 3, 2, 8, 0, 0), Lector = "Entrada", Evento = "Descarga", Descripcion = "120 registros" });
            control.Guardar(new BitacoraInfo { Fecha = new DateTime(2026, 3, 9, 8, 0, 0), Lector = "Entrada", Evento = "Error", Descripcion = "Sin conexión" });
            // The database server writes the export, so it goes where that server may write.
            string ruta = Path.Combine("/tmp", "bitacora" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta })
            using (Bitacora bitacora = new Bitacora())
            {
                bitacora.Show();
                DataGridView registros = Control<DataGridView>(bitacora, "DgvBitacora");
                Assert.Equal(2, registros.RowCount);
                Control<DateTimePicker>(bitacora, "DtpFin").Value = new DateTime(2026, 3, 5);
                Pulsar(bitacora, "TsbBuscar");
                Assert.Equal("Descarga", registros.Rows[0].Cells["Evento"].Value);
                Assert.Equal(1, registros.RowCount);
                Pulsar(bitacora, "TsbExportar");
                Assert.Contains("\"120 registros\"", File.ReadAllText(ruta));
                Assert.DoesNotContain("Sin conexión", File.ReadAllText(ruta));
                Pulsar(bitacora, "TsbEliminar");
                Assert.Equal(0, registros.RowCount);
            }
        }
        [Fact]
        public void Dispositivos_SeGuardaConSuConexionCifradaYNoSeRepiteElNumero()
        {
            using (Dialogos dialogos = new Dialogos())
            using (Dispositivos dispositivos = new Dispositivos())
            {
                dispositivos.Show();
                for (int vez = 0; vez < 2; vez++)
                {
                    Control<TextBox>(dispositivos, "TxtNombre").Text = vez == 0 ? "Puerta norte" : "Puerta sur";
                    Control<NumericUpDown>(dispositivos, "NudClave").Value = 7;
                    Control<ComboBox>(dispositivos, "DdlTipo").SelectedItem = "BioEntry Plus";
                    Control<TextBox>(dispositivos, "TxtDatosConexion").Text = "server=127.0.0.1;database=eventos";
                    Control<ComboBox>(dispositivos, "DdlManejadorBD").SelectedIndex = 1;
                    Pulsar(dispositivos, "TsbGuardar");
                }
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ya existe un dispositivo con ese número"));
                Control<DataGridView>(dispositivos, "DgvDispositivos").Rows[0].Selected = true;
                Assert.Equal("server=127.0.0.1;database=eventos", Control<TextBox>(dispositivos, "TxtDatosConexion").Text);
            }
            DispositivosInfo guardado = new DispositivosControl().Cargar(new DispositivosInfo()).Single();
            Assert.Equal("Puerta norte", guardado.Nombre);
            Assert.NotEqual("server=127.0.0.1;database=eventos", guardado.DatosConexion);
            // The download decrypts it with its own functions.
            Assert.Equal("server=127.0.0.1;database=eventos", new Funciones().Desencriptar(guardado.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256));
            new DispositivosControl().Borrar(guardado);
        }
    }
}
