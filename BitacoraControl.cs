/*
 * Moves log records between callers and BitacoraDatos. Each method creates its own BitacoraDatos
 * and hands it the BitacoraInfo. Saving, deleting and export dispose that object in a finally
 * block, even when the call throws. No state stays in the controller between calls, so the methods
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class BitacoraControl:IDisposable
    {
        public BitacoraControl() { }

        public void Guardar(BitacoraInfo valor)
        {
            BitacoraDatos Datos = new BitacoraDatos();
            try
            {
                Datos.Guardar(valor);
            }
            catch (Exception E)
            {
                throw E;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        /// <summary>
        /// Cargar and Fecha return the data layer's list directly, with no finally block around the
        /// call.
        /// </summary>
        public List<BitacoraInfo> Cargar(BitacoraInfo valor)
        {
            BitacoraDatos Datos = new BitacoraDatos();
            return Datos.Cargar(valor);
        }

        public void Borrar(BitacoraInfo valor)
        {
            BitacoraDatos Datos = new BitacoraDatos();
            try
            {
                Datos.Borrar(valor);
            }
            catch (Exception E)
            {
                throw E;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        public void ExportaExcel(BitacoraInfo valor)
        {
            BitacoraDatos Datos = new BitacoraDatos();
            try
            {
                Datos.ExportarExcel(valor);
            }
            catch (Exception E)
            {
                throw E;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        public List<BitacoraInfo> Fecha()
        {
            BitacoraDatos Datos = new BitacoraDatos();
            return Datos.Fecha();
        }

        #region IDisposable Members

        /// <summary>
        /// Empty because the controller has no fields; each data object is disposed in the method
        /// that made it, where one is disposed.
        /// </summary>
        public void Dispose()
        {
            
        }

        #endregion
    }
}
