/*
 * Forwards perception records to PercepcionDatos. Cargar returns its list. Guardar and Borrar
 * dispose their PercepcionDatos in a finally block after the call, even when it throws. No data is
 * held between calls.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class PercepcionControl : IDisposable
    {
        public PercepcionControl() { }

        public List<PercepcionInfo> Cargar(PercepcionInfo valor)
        {
            PercepcionDatos Datos = new PercepcionDatos();
            return Datos.Cargar(valor);
        }

        public void Guardar(PercepcionInfo valor)
        {
            PercepcionDatos Datos = new PercepcionDatos();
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

        public void Borrar(PercepcionInfo valor)
        {
            PercepcionDatos Datos = new PercepcionDatos();
            try
            {
                Datos.Borrar(valor);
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

        /// <summary>
        /// Empty because nothing is kept in fields; each data object lives only inside its method.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
