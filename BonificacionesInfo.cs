/*
 * Holds one bonus record as settable properties over private fields, with no logic between them.
 * Each getter returns its field and each setter overwrites it without checks, so the object keeps
 * exactly what callers assign. Strings start as String.Empty and Tipo starts at -1 until assigned.
 */
using System;

namespace PribeZa
{
    public class BonificacionesInfo : IDisposable
    {
        private System.Int32 _ClaveBonificacion;
        private System.String _Nombre = String.Empty;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a Tipo that was never assigned can be
        /// told apart from one explicitly set to 0.
        /// </summary>
        private System.Int32 _Tipo = -1;
        private System.String _TipoBonificacion = String.Empty;
        /// <summary>
        /// Boolean here, while PermisoInfo declares a ConsultaNormal of type Int32, so values moved
        /// between the two types need a conversion.
        /// </summary>
        private System.Boolean _ConsultaNormal;

        public System.Int32 ClaveBonificacion
        {
            get
            {
                return _ClaveBonificacion;
            }
            set
            {
                _ClaveBonificacion = value;
            }
        }

        public System.String Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }

        public System.Int32 Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                _Tipo = value;
            }
        }

        public System.String TipoBonificacion
        {
            get
            {
                return _TipoBonificacion;
            }
            set
            {
                _TipoBonificacion = value;
            }
        }

        public System.Boolean ConsultaNormal
        {
            get
            {
                return _ConsultaNormal;
            }
            set
            {
                _ConsultaNormal = value;
            }
        }

        /// <summary>
        /// Releases nothing. The class has no finalizer and holds no unmanaged state, so this only
        /// calls GC.SuppressFinalize. The object stays fully readable after disposal, which makes
        /// wrapping it in a using block harmless.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
