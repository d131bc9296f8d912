using Xunit;

namespace PribeZa.Tests
{
    public class FuncionesTests
    {
        [Fact]
        public void Cifrado_RegresaElTextoEnLasDosClasesDeFunciones()
        {
            // El acceso (FuncionesCronox, 7 argumentos) y la cadena de conexión guardada (Funciones).
            FuncionesCronox cronox = new FuncionesCronox();
            // This is the overload that takes a hash name as its fourth argument.
            string cifrada = cronox.Encriptar("contraseña ñ", "clave", "sal", "sha1", 2, "1234567890123456", 256);
            Assert.NotEqual("contraseña ñ", cifrada);
            Assert.Equal("contraseña ñ", cronox.Desencriptar(cifrada, "clave", "sal", "sha1", 2, "1234567890123456", 256));
            // The overload without a hash name still round-trips the text.
            Assert.Equal("x", cronox.Desencriptar(cronox.Encriptar("x", "clave", "sal de prueba", 2, "1234567890123456", 256), "clave", "sal de prueba", 2, "1234567890123456", 256));

            Funciones funciones = new Funciones();
            string cadena = "server=127.0.0.1; database=pribeza; default command timeout=500;";
            // The hash name is given as "SHA1" here and as "sha1" elsewhere.
            Assert.Equal(cadena, funciones.Desencriptar(funciones.Encriptar(cadena, "clave", "sal", "SHA1", 2, "1234567890123456", 256), "clave", "sal", "SHA1", 2, "1234567890123456", 256));
            // Both classes give the same ciphertext for the same inputs, so text encrypted by one
            // decrypts in the other.
            Assert.Equal(cifrada, funciones.Encriptar("contraseña ñ", "clave", "sal", "sha1", 2, "1234567890123456", 256));
        }

        [Fact]
        public void NumLetra_EscribeLaCantidadConSuMoneda()
        {
            Funciones funciones = new Funciones();
            Assert.Equal("UN MIL DOSCIENTOS TREINTA Y CUATRO PESOS 50/100 M.N.", funciones.NumLetra(1234.5, false, "pesos"));
            Assert.Equal("DOSCIENTOS CINCUENTA PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(250, false, "pesos"));
            // With true the amount is wrapped in parentheses, and zero units are written CERO.
            Assert.Equal("(CERO PESOS 75/100 M.N.)", funciones.NumLetra(0.75, true, "pesos"));
            // The expected text keeps two spaces before PESOS, and the assertion depends on that
            // spacing.
            Assert.Equal("DOS MILLONES QUINIENTOS MIL  PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(2500000, false, "pesos"));
        }
    }
}
