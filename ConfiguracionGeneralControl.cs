/*
 * Wraps ConfiguracionGeneralDatos for the general settings record: saving, two kinds of load,
 * storing the logo bytes, and deriving a branch limit from those bytes. Guardar, GuardarLogotipo
 * and CargarLimiteSucursal dispose their data object in a finally block. Cargar and CargarDatos
 * return the data layer's result as it comes.
 */
using System;
using PribeZa;

namespace PribeZa
{
    public class ConfiguracionGeneralControl : IDisposable
    {
        public ConfiguracionGeneralControl() { }

        public void Guardar(ConfiguracionGeneralInfo valor)
        {
            ConfiguracionGeneralDatos Datos = new ConfiguracionGeneralDatos();
            try
            {
                Datos.Guardar(valor);
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        public ConfiguracionGeneralInfo Cargar()
        {
            ConfiguracionGeneralDatos Datos = new ConfiguracionGeneralDatos();
            return Datos.Cargar();
        }

        public ConfiguracionGeneralInfo CargarDatos()
        {
            ConfiguracionGeneralDatos Datos = new ConfiguracionGeneralDatos();
            return Datos.CargarDatos();
        }

        public int CargarLimiteSucursal()
        {
            ConfiguracionGeneralDatos Datos = new ConfiguracionGeneralDatos();
            try
            {
                ConfiguracionGeneralInfo valor = Datos.Cargar();
                // 10 is the result when Logotipo is null, that is, when no logo bytes came back.
                int total = 10;

                // The code that is read is the last byte of Logotipo, reached through its upper
                // bound; a 4-byte array, for example, is read at index 3.
                if (valor.Logotipo != null)
                    total = valor.Logotipo[valor.Logotipo.GetUpperBound(0)];

                // Each mapped result (300, 10, 25, 50) differs from every code tested after it, so
                // at most one branch changes total. A last byte of 2 becomes 25, and a code not
                // listed, such as 7, is returned as the byte value itself.
                if (total == (int)255)    // Ilimitado
                    total = 300;
                if (total == (int)1)      // Recepcionista
                    total = 10;
                if (total == (int)2)      // SOporte
                    total = 25;
                if (total == (int)5)      // Demo
                    total = 50;
                if (total == (int)3)      // Profesional
                    total = 300;

                return total;
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        public void GuardarLogotipo(byte[] logotipo)
        {
            ConfiguracionGeneralDatos Datos = new ConfiguracionGeneralDatos();
            try
            {
                Datos.GuardarLogotipo(logotipo);
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }

}
