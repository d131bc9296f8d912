/*
 * Supplies the string lists for report filters: areas, departments, positions and schedules. Each
 * method creates a CargarDatosReporte and returns the list it gives back. On failure the exception
 * text is written to the console and the exception is then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class CargarControlReporte : IDisposable
    {
        public CargarControlReporte() { }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <returns></returns>
        public List<string> GetAreas() 
        {
            // CargarDatosReporte is built inside the try, so an exception thrown by its
            // constructor is logged and rethrown like one from GetAreas itself.
            try
            {
                CargarDatosReporte cdr = new CargarDatosReporte();
                return cdr.GetAreas();
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
        }

        /// <summary>
        /// GetDepartamentos, GetPuestos and GetHorarios follow the same create, call and log
        /// pattern as GetAreas. Only the data method they call differs.
        /// </summary>
        public List<string> GetDepartamentos()
        {
            try
            {
                CargarDatosReporte cdr = new CargarDatosReporte();
                return cdr.GetDepartamentos();
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
        }

        public List<string> GetPuestos()
        {
            try
            {
                CargarDatosReporte cdr = new CargarDatosReporte();
                return cdr.GetPuestos();
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
        }

        public List<string> GetHorarios()
        {
            try
            {
                CargarDatosReporte cdr = new CargarDatosReporte();
                return cdr.GetHorarios();
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Nothing to release here: each CargarDatosReporte is a local of the method that created
        /// it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
