/*
 * Carries a template in up to three representations together with the profile data used alongside
 * it: identity keys, photo, schedule and status fields. The three template members have different
 * types (an IntPtr, a byte array and a string) and sit side by side with no link between them.
 * TamanioTemplate is a separate int, not a value read from any of them. Unlike the other Info
 * types, Dispose is empty and does not even suppress finalization.
 */
using System;
using System.Drawing;

namespace PribeZa
{
    public class TemplateInfo : IDisposable
    {
        #region Variables

        int _ClaveTemplate = 0;
        int _ClaveEmpleado = 0;
        int _NumeroEmpleado = 0;

        /// <summary>
        /// TemplateBiopod is a raw IntPtr that defaults to IntPtr.Zero. This class neither
        /// allocates nor frees the memory it points to, so whoever fills it owns that memory and
        /// must keep it valid while the instance is in use.
        /// </summary>
        IntPtr _TemplateBiopod;
        /// <summary>
        /// TemplateBiomini and TemplateDigitalPersona have no initializer, so both start null,
        /// unlike Nombre and the other strings, which start empty.
        /// </summary>
        byte[] _TemplateBiomini;
        string _TemplateDigitalPersona;

        /// <summary>
        /// TamanioTemplate is not updated when a template is set: for a 400-byte TemplateBiomini
        /// the caller must also store 400 here.
        /// </summary>
        int _TamanioTemplate = 0;
        /// <summary>
        /// Dedo, FormaPago and TipoLector start at -1, so a value that was never set differs from a
        /// stored 0. EmpleadoInfo starts its FormaPago at 0.
        /// </summary>
        int _Dedo = -1;
        /// <summary>
        /// The photo is an Image reference kept as given, and Dispose does not dispose it.
        /// </summary>
        Image _FotografiaEmpleado = null;
        int _TamanioFotografia = 0;

        string _Nombre = string.Empty;
        DateTime _FechaNacimiento = new DateTime(1900, 1, 1, 0, 0, 0);
        string _Puesto = string.Empty;
        bool _UsarSoloClave;

        string _EstadoEmpresa = string.Empty;
        int _ClaveHorario = 0;
        bool _SalidaLaboral;
        int _FormaPago = -1;
        int _RetardosFaltas = 0;
        int _TipoLector = -1;
        bool _Reemplazar;
        DateTime _FechaReemplazar = new DateTime(1900, 1, 1, 0, 0, 0);

        #endregion

        #region Constructor
        public TemplateInfo()
        {

        }
        #endregion

        #region Propiedades

        public int ClaveTemplate
        {
            get { return _ClaveTemplate; }
            set { _ClaveTemplate = value; }
        }

        public int ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public int NumeroEmpleado
        {
            get { return _NumeroEmpleado; }
            set { _NumeroEmpleado = value; }
        }

        public IntPtr TemplateBiopod
        {
            get { return _TemplateBiopod; }
            set { _TemplateBiopod = value; }
        }

        public byte[] TemplateBiomini
        {
            get { return _TemplateBiomini; }
            set { _TemplateBiomini = value; }
        }

        public string TemplateDigitalPersona
        {
            get { return _TemplateDigitalPersona; }
            set { _TemplateDigitalPersona = value; }
        }

        public int TamanioTemplate
        {
            get { return _TamanioTemplate; }
            set { _TamanioTemplate = value; }
        }

        public int Dedo
        {
            get { return _Dedo; }
            set { _Dedo = value; }
        }

        public Image FotografiaEmpleado
        {
            get { return _FotografiaEmpleado; }
            set { _FotografiaEmpleado = value; }
        }

        public int TamanioFotografia
        {
            get { return _TamanioFotografia; }
            set { _TamanioFotografia = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public DateTime FechaNacimiento
        {
            get { return _FechaNacimiento; }
            set { _FechaNacimiento = value; }
        }

        public string Puesto
        {
            get { return _Puesto; }
            set { _Puesto = value; }
        }

        public bool UsarSoloClave
        {
            get { return _UsarSoloClave; }
            set { _UsarSoloClave = value; }
        }

        public string EstadoEmpresa
        {
            get { return _EstadoEmpresa; }
            set { _EstadoEmpresa = value; }
        }

        public int ClaveHorario
        {
            get { return _ClaveHorario; }
            set { _ClaveHorario = value; }
        }

        public bool SalidaLaboral
        {
            get { return _SalidaLaboral; }
            set { _SalidaLaboral = value; }
        }

        public int FormaPago
        {
            get { return _FormaPago; }
            set { _FormaPago = value; }
        }

        public int RetardosFaltas
        {
            get { return _RetardosFaltas; }
            set { _RetardosFaltas = value; }
        }

        public int TipoLector
        {
            get { return _TipoLector; }
            set { _TipoLector = value; }
        }

        public bool Reemplazar
        {
            get { return _Reemplazar; }
            set { _Reemplazar = value; }
        }

        public DateTime FechaReemplazar
        {
            get { return _FechaReemplazar; }
            set { _FechaReemplazar = value; }
        }

        #endregion

        #region Metodos Publicos
        /// <summary>
        /// The empty body releases nothing and leaves every field, including TemplateBiopod,
        /// unchanged.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
