/*
 * Passes electronic payroll records to NominaElectronicaDatos for loading, saving, cancelling,
 * storing a chain, storing XML and updating a comment. Each write returns the int from the data
 * layer and disposes its NominaElectronicaDatos in a finally block, so that value reaches the
 * caller only after disposal. Cargar returns its list without that block.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    public class NominaElectronicaControl : IDisposable
    {
        public NominaElectronicaControl() { }

        public List<NominaElectronicaInfo> Cargar(NominaElectronicaInfo valor) 
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Nothing here interprets the returned int; any caller that branches on it depends on
        /// NominaElectronicaDatos.Guardar.
        /// </summary>
        public int Guardar(NominaElectronicaInfo valor)
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            try
            {
                return Datos.Guardar(valor);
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

        /// <summary>
        /// Cancelar takes the same NominaElectronicaInfo type as Guardar; which fields identify the
        /// record to cancel is decided by the data layer.
        /// </summary>
        public int Cancelar(NominaElectronicaInfo valor)
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            try
            {
                return Datos.Cancelar(valor);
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

        /// <summary>
        /// GuardarCadena and GuardarXml each open a separate NominaElectronicaDatos, so storing the
        /// chain and storing the XML are two independent calls, not one unit.
        /// </summary>
        public int GuardarCadena(NominaElectronicaInfo valor)
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            try
            {
                return Datos.GuardarCadena(valor);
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

        public int GuardarXml(NominaElectronicaInfo valor)
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            try
            {
                return Datos.GuardarXml(valor);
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

        public int ActualizarComentario(NominaElectronicaInfo valor)
        {
            NominaElectronicaDatos Datos = new NominaElectronicaDatos();
            try
            {
                return Datos.ActualizarComentario(valor);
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
