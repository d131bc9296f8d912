/*
 * Holds a set of numeric bounds and amounts as doubles, in two groups: LimiteInferior,
 * LimiteSuperior, CuotaFija and Porcentaje, and IngresoDesde, IngresoHasta and CreditoSalario. It
 * also holds an int Tipo. Properties store and return values unchanged, so the bounds are not
 * checked to be in order and the class does no calculation.
 */
using System;

namespace PribeZa
{
    public class ImpuestosInfo : IDisposable
    {
        #region Variables

        double _LimiteInferior = 0;
        double _LimiteSuperior = 0;
        double _CuotaFija = 0;
        /// <summary>
        /// Porcentaje is a double with no fixed scale; whether 10 or 0.10 means ten percent is left
        /// to whoever fills and reads it.
        /// </summary>
        double _Porcentaje = 0;

        double _IngresoDesde = 0;
        double _IngresoHasta = 0;
        double _CreditoSalario = 0;

        /// <summary>
        /// Tipo defaults to 0 and is the only int field; its value is not interpreted here.
        /// </summary>
        int _Tipo = 0;

        #endregion
        #region Propiedades

        public double LimiteInferior
        {
            get { return _LimiteInferior; }
            set { _LimiteInferior = value; }
        }

        public double LimiteSuperior
        {
            get { return _LimiteSuperior; }
            set { _LimiteSuperior = value; }
        }

        public double CuotaFija
        {
            get { return _CuotaFija; }
            set { _CuotaFija = value; }
        }

        public double Porcentaje
        {
            get { return _Porcentaje; }
            set { _Porcentaje = value; }
        }

        public double IngresoDesde
        {
            get { return _IngresoDesde; }
            set { _IngresoDesde = value; }
        }

        public double IngresoHasta
        {
            get { return _IngresoHasta; }
            set { _IngresoHasta = value; }
        }

        public double CreditoSalario
        {
            get { return _CreditoSalario; }
            set { _CreditoSalario = value; }
        }

        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }


        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Destructor de la clase.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    
}
