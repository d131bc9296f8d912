/*
 * Carries a set of numeric values under the CuotaImss name: five double amounts, a Salario, a
 * whole number of Anios and a Factor. It computes nothing; callers fill and read every value.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// Cuota Imss Info
    /// </summary>
    public class CuotaImssInfo: IDisposable
    {
        private double _ExcedenteEspecie;
        private double _Prestaciones;
        private double _Pensionados;
        private double _Invalidez;
        private double _Vejez;
        private double _Salario;
        /// <summary>
        /// Anios is the only integer here; no range check is applied, so a negative count is stored
        /// as given.
        /// </summary>
        private int _Anios;
        private double _Factor;

        public double ExcedenteEspecie { get { return _ExcedenteEspecie; } set { _ExcedenteEspecie = value; } }
        public double Prestaciones { get { return _Prestaciones; } set { _Prestaciones = value; } }
        public double Pensionados { get { return _Pensionados; } set { _Pensionados = value; } }
        public double Invalidez { get { return _Invalidez; } set { _Invalidez = value; } }
        public double Vejez { get { return _Vejez; } set { _Vejez = value; } }
        public double Salario { get { return _Salario; } set { _Salario = value; } }
        public int Anios { get { return _Anios; } set { _Anios = value; } }
        public double Factor { get { return _Factor; } set { _Factor = value; } }

        /// <summary>
        /// Dispose releases nothing and only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
