/*
 * Each class carries one call's raw results array together with the error, the cancellation flag
 * and the user state that AsyncCompletedEventArgs keeps. Reading Result first lets
 * RaiseExceptionIfNecessary rethrow a stored error or report a cancellation, and only then casts
 * the first array element. The four CancelarCFDIATEB classes return that element as an object
 * array; every other class returns it as a string. Every constructor is internal, so only code in
 * the same assembly can create these objects.
 */
using System.ComponentModel;

namespace PribeZa.Timbrado
{
    // The results of the service's asynchronous calls, in the shape the SOAP client generator gives them.

    public class CancelarCFDIATEBCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds the array exactly as it was passed to the constructor; only its first element is
        /// ever read.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The exception, the cancellation flag and the user state go to the base class, which
        /// exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal CancelarCFDIATEBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object[] Result
        {
            get
            {
                // Throws a TargetInvocationException wrapping Error when the call failed, or an
                // InvalidOperationException when it was cancelled, before the array is touched.
                this.RaiseExceptionIfNecessary();
                // The element must itself be an object array; a string array also passes this
                // cast, because arrays of reference types convert to object[].
                return ((object[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same shape as the class above: Result returns the first element as an object array.
    /// </summary>
    public class CancelarCFDIATEBPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIATEBPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The reference is stored, not copied, so later changes to the caller's array show
            // through Result.
            this.results = results;
        }

        public object[] Result
        {
            get
            {
                // Error and Cancelled can be read without throwing, so a handler can test them
                // before it reads Result.
                this.RaiseExceptionIfNecessary();
                // A null first element comes back as null; an element of any other non-array type
                // throws InvalidCastException.
                return ((object[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// One of the four classes here whose Result is an object array rather than a string.
    /// </summary>
    public class CancelarCFDIATEBTipoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIATEBTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object[] Result
        {
            get
            {
                // Nothing is cached: every read of Result repeats both the check and the cast.
                this.RaiseExceptionIfNecessary();
                // If the call neither failed nor was cancelled, an empty results array throws
                // IndexOutOfRangeException here and a null one throws NullReferenceException.
                return ((object[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The last of the object-array results; every class below returns a string.
    /// </summary>
    public class CancelarCFDIATEBTipoPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIATEBTipoPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object[] Result
        {
            get
            {
                // Because the check comes first, a failed call whose results array is null reports
                // its real error instead of a NullReferenceException.
                this.RaiseExceptionIfNecessary();
                // Only index 0 is read; any further elements in the array are ignored.
                return ((object[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// From here on, every Result casts the first element to string.
    /// </summary>
    public class CancelarCFDIFESCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIFESCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A null element yields null, not an empty string.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarCFDIFESPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIFESPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // UserState, unlike Result, can still be read after a failure or cancellation, so the
            // call that started the operation can be identified.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The cast does not convert: a number or any other non-string object throws
                // InvalidCastException instead of being turned into text.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarCFDIKoneshCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIKoneshCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                // A cancelled call throws InvalidOperationException even when a results array was
                // also supplied.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarCFDIKoneshPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIKoneshPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                // When both an error and cancellation are set, the error is the one thrown,
                // because Error is checked first.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarCFDIKoneshTipoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDIKoneshTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The constructor is internal, so only code in this assembly can build one.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The TargetInvocationException carries the original failure as its
                // InnerException.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarCFDISATCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarCFDISATCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                // Reading Result inside the completed handler of a failed call throws, so the
                // Error check has to come first there.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public class CancelarTimbradoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelarTimbradoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The string is returned as stored; no trimming or parsing happens here.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CargarDatosCuentaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CargarDatosCuentaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The base constructor keeps the exception and the flag, so Error and Cancelled report
            // what was passed here.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Same order as every class here: check the outcome, then cast element 0 to
                // string.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CargarDatosCuentaPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CargarDatosCuentaPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A results array holding a boxed value at index 0 fails this cast even though
                // Result is only a string.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CargarDatosCuentaUsuarioCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CargarDatosCuentaUsuarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Every read of Result runs RaiseExceptionIfNecessary again, so a failed call
                // throws on every access, not only the first.
                return ((string)(this.results[0]));
            }
        }
    }

    public class CargarDatosCuentaUsuarioPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CargarDatosCuentaUsuarioPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Null at index 0 passes the cast and is returned as null.
                return ((string)(this.results[0]));
            }
        }
    }

    public class ClienteActivoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ClienteActivoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // On success this is the first element of the array that was passed in.
                return ((string)(this.results[0]));
            }
        }
    }

    public class ClienteActivoPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ClienteActivoPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The array is not checked for null or length here; those cases only surface when
            // Result is read.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // An InvalidOperationException here means the call was cancelled and no result
                // should be used.
                return ((string)(this.results[0]));
            }
        }
    }

    public class ExisteClienteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExisteClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Exceptions stored in Error are never thrown directly; they come out wrapped in a
                // TargetInvocationException.
                return ((string)(this.results[0]));
            }
        }
    }

    public class ExisteClientePruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExisteClientePruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Returns the first element of the results array as a string.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The results array is kept as given, so a null array is stored without complaint.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Fails with IndexOutOfRangeException when the array is empty and the call
                // succeeded.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIATEBCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIATEBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The check happens before the index, so a cancelled call never reaches the array.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIATEBPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIATEBPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Only element 0 is read; a longer array is accepted and its other entries are
                // ignored.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIATEBTipoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIATEBTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A non-string first element throws InvalidCastException here, after the outcome
                // check has passed.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIATEBTipoPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIATEBTipoPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The string may be null when the array's first entry is null.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIFESCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIFESCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Each read repeats the outcome check and the cast; the value is not cached.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIFESPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIFESPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A failed call throws a TargetInvocationException whose InnerException is the
                // stored Error.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIKoneshCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIKoneshCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // When both an error and cancellation are set, the error is thrown first.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIKoneshPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIKoneshPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The returned string is the same object held in the array; no copy is made.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoCFDIKoneshTipoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoCFDIKoneshTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Cancelled calls throw InvalidOperationException instead of returning a value.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoRetencionesATEBCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoRetencionesATEBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // The array reference is kept, so later changes to its first element change what
            // Result returns.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The first element is cast to string; null passes through as null.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbradoRetencionesATEBPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbradoRetencionesATEBPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Error and Cancelled stay readable without throwing, unlike this property.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            // Any length of results array is accepted here; the length matters only when Result is
            // read.
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // An empty array with no error and no cancellation throws
                // IndexOutOfRangeException.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The outcome check runs before indexing, so a failure with a null array reports
                // the real error.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresTipoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A first element of another type throws InvalidCastException rather than being
                // converted.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresTipoPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresTipoPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Every access repeats the outcome check, so repeated reads of a failed call keep
                // throwing.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresTotalesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresTotalesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Only index 0 matters; further entries are ignored.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresTotalesPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresTotalesPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A null entry comes back as null rather than as an empty string.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresWebCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The TargetInvocationException thrown for a failed call wraps the stored Error as
                // its InnerException.
                return ((string)(this.results[0]));
            }
        }
    }

    public class TimbresWebPruebaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TimbresWebPruebaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                // The last class here follows the same order as all the others: the outcome check
                // comes first, then the cast of element 0.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
