using System;
using Xunit;

namespace PribeZa.Tests
{
    /// <summary>
    /// Points the program at the test database the way ValidarUsuario does when a branch is chosen
    /// (AccesoBaseDatosControl.GuardarConexion with tipo 1), once for every database test.
    /// </summary>
    public class BaseDatos
    {
        public static readonly string Nombre = Environment.GetEnvironmentVariable("PRIBEZA_BD") ?? "pribeza_pruebas";

        public BaseDatos()
        {
            new AccesoBaseDatosControl().GuardarConexion("server=127.0.0.1; user id=pribeza; password=pribeza; database=" + Nombre + ";", 1);
        }
    }

    [CollectionDefinition("BaseDatos")]
    public class ColeccionBaseDatos : ICollectionFixture<BaseDatos> { }
}
