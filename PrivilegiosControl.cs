using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Read-only wrapper. Privileges are only loaded in this class, never saved or removed.
    /// </summary>
    public class PrivilegiosControl : IDisposable
    {
        public PrivilegiosControl() { }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de PrivilegiosInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<PrivilegiosInfo> Cargar(PrivilegiosInfo valor)
        {
            PrivilegiosDatos Datos = new PrivilegiosDatos();
            return Datos.Cargar(valor);
        }


        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion
    }
}
