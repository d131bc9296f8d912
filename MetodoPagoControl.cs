/*
 * Builds a fixed catalog of nine payment methods in memory, with no database access, by filling
 * new MetodoPagoControl objects and adding them to a Metodos collection. The class serves both as
 * the catalog entry, holding an ID, a clave and a name, and as the loader through Cargar.
 */
using System;

namespace PribeZa
{
    public class MetodoPagoControl : IDisposable
    {
        private int _intMetodoID = 0;
        public int intMetodoID { get { return _intMetodoID; } set { _intMetodoID = value; } }

        private string _strClave = string.Empty;
        public string strClave { get { return _strClave; } set { _strClave = value; } }
        
        private string _strNombre = string.Empty;
        public string strNombre { get { return _strNombre; } set { _strNombre = value; } }
        
        /// <summary>
        /// Cargar never assigns intIndice, so every catalog entry keeps 0.
        /// </summary>
        private int _intIndice = 0;
        public int intIndice { get { return _intIndice; } set { _intIndice = value; } }
        
        public MetodoPagoControl(){}
        /// <summary>
        /// Each call returns a new Metodos holding the same nine entries, added in ID order from 1
        /// to 9.
        /// </summary>
        public Metodos Cargar()
        {
             try
            {
                Metodos Metodos = new Metodos();
                // A fresh instance is created before each entry is filled. Reusing one object
                // would make every added item the same reference, all showing the last values set.
                MetodoPagoControl Unidad = new MetodoPagoControl();
                
                Unidad.intMetodoID = 1;
                Unidad.strNombre = "Efectivo";
                Unidad.strClave = "01";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 2;
                Unidad.strNombre = "Cheque nominativo";
                Unidad.strClave = "02";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 3;
                Unidad.strNombre = "Transferencia electrónica de fondos";
                Unidad.strClave = "03";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 4;
                Unidad.strNombre = "Tarjeta de crédito";
                Unidad.strClave = "04";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 5;
                Unidad.strNombre = "Monedero electrónico";
                Unidad.strClave = "05";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 6;
                Unidad.strNombre = "Dinero electrónico";
                Unidad.strClave = "06";
                Metodos.Add(Unidad);

                // From here on, intMetodoID and strClave stop matching: ID 7 gets clave 08, 8 gets
                // 28 and 9 gets 29. Lookups by ID and by clave are therefore not interchangeable.
                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 7;
                Unidad.strNombre = "Vales de despensa";
                Unidad.strClave = "08";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 8;
                Unidad.strNombre = "Tarjeta de débito";
                Unidad.strClave = "28";
                Metodos.Add(Unidad);

                Unidad = new MetodoPagoControl();
                Unidad.intMetodoID = 9;
                Unidad.strNombre = "Tarjeta de servicio";
                Unidad.strClave = "29";
                Metodos.Add(Unidad);
                                
                return Metodos;
            }
            catch (Exception er)
            {
                throw er;
            }
        }  
        /// <summary>
        /// Empty; an entry holds only plain value fields.
        /// </summary>
        public void Dispose() { }
    }
}
