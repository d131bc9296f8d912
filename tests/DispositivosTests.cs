using System;
using System.IO;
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
    }
}
