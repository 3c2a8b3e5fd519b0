#pragma warning disable 1591
#pragma warning disable 162

namespace GroverDivisor
{
    [Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\developer\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 20, 40)]
    [Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\developer\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", Microsoft.Quantum.Simulation.Core.OperationFunctor.Adjoint, 20, 40)]
    [Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\developer\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", Microsoft.Quantum.Simulation.Core.OperationFunctor.Controlled, 20, 40)]
    [Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\developer\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", Microsoft.Quantum.Simulation.Core.OperationFunctor.ControlledAdjoint, 20, 40)]
    public class MarkDivisor : Microsoft.Quantum.Simulation.Core.Unitary<(System.Int64, Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>, Microsoft.Quantum.Simulation.Core.Qubit)>, Microsoft.Quantum.Simulation.Core.ICallable, Microsoft.Quantum.Simulation.Core.IApplyData
    {
        public MarkDivisor (Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name => "MarkDivisor";
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName => "GroverDivisor.MarkDivisor";
        protected Microsoft.Quantum.Simulation.Core.ICallable<System.Int64, System.Int64> Microsoft__Quantum__Math__BitSizeI
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Intrinsic.Allocate Allocate__
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Intrinsic.Release Release__
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>, Microsoft.Quantum.Arithmetic.LittleEndian> Microsoft__Quantum__Arithmetic__LittleEndian
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<(System.Int64, Microsoft.Quantum.Arithmetic.LittleEndian)> Microsoft__Quantum__Arithmetic__ApplyXorInPlace
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Arithmetic.LittleEndian, Microsoft.Quantum.Arithmetic.LittleEndian, Microsoft.Quantum.Arithmetic.LittleEndian)> Microsoft__Quantum__Arithmetic__DivideI
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Simulation.Core.IAdjointable Microsoft__Quantum__Canon__ApplyToEachA
        {
            get;
            set;
        }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> X__
        {
            get;
            set;
        }

        public override System.Func<(System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit), Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in) =>
        {
            var (dividend,divisor,target) = __in;
            var width = Microsoft__Quantum__Math__BitSizeI.Apply(dividend);
            var dividendRegister = Allocate__.Apply(width);
            bool releaseDividendRegister = true;
            try
            {
                var shiftedDividendRegister = Allocate__.Apply(width);
                bool releaseShiftedDividendRegister = true;
                try
                {
                    var dividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(dividendRegister);
                    var divisorLE = new Microsoft.Quantum.Arithmetic.LittleEndian(divisor);
                    var shiftedDividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(shiftedDividendRegister);
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Apply((dividend, dividendLE));
                    Microsoft__Quantum__Arithmetic__DivideI.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Canon__ApplyToEachA.Apply((X__, dividendLE!.Data));
                    X__.Controlled.Apply((dividendLE!.Data, target));
                    Microsoft__Quantum__Canon__ApplyToEachA.Adjoint.Apply((X__, dividendLE!.Data));
                    Microsoft__Quantum__Arithmetic__DivideI.Adjoint.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Adjoint.Apply((dividend, dividendLE));
                }
                catch
                {
                    releaseShiftedDividendRegister = false;
                    throw;
                }
                finally
                {
                    if (releaseShiftedDividendRegister)
                    {
                        Release__.Apply(shiftedDividendRegister);
                    }
                }
            }
            catch
            {
                releaseDividendRegister = false;
                throw;
            }
            finally
            {
                if (releaseDividendRegister)
                {
                    Release__.Apply(dividendRegister);
                }
            }
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        };
        public override System.Func<(System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit), Microsoft.Quantum.Simulation.Core.QVoid> __AdjointBody__ => (__in) =>
        {
            var (dividend,divisor,target) = __in;
            var width = Microsoft__Quantum__Math__BitSizeI.Apply(dividend);
            var dividendRegister = Allocate__.Apply(width);
            bool releaseDividendRegister = true;
            try
            {
                var shiftedDividendRegister = Allocate__.Apply(width);
                bool releaseShiftedDividendRegister = true;
                try
                {
                    var dividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(dividendRegister);
                    var divisorLE = new Microsoft.Quantum.Arithmetic.LittleEndian(divisor);
                    var shiftedDividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(shiftedDividendRegister);
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Apply((dividend, dividendLE));
                    Microsoft__Quantum__Arithmetic__DivideI.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Canon__ApplyToEachA.Apply((X__, dividendLE!.Data));
                    X__.Controlled.Adjoint.Apply((dividendLE!.Data, target));
                    Microsoft__Quantum__Canon__ApplyToEachA.Adjoint.Apply((X__, dividendLE!.Data));
                    Microsoft__Quantum__Arithmetic__DivideI.Adjoint.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Adjoint.Apply((dividend, dividendLE));
                }
                catch
                {
                    releaseShiftedDividendRegister = false;
                    throw;
                }
                finally
                {
                    if (releaseShiftedDividendRegister)
                    {
                        Release__.Apply(shiftedDividendRegister);
                    }
                }
            }
            catch
            {
                releaseDividendRegister = false;
                throw;
            }
            finally
            {
                if (releaseDividendRegister)
                {
                    Release__.Apply(dividendRegister);
                }
            }
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        };
        public override System.Func<(Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,(System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit)), Microsoft.Quantum.Simulation.Core.QVoid> __ControlledBody__ => (__in) =>
        {
            var (controls,(dividend,divisor,target)) = __in;
            var width = Microsoft__Quantum__Math__BitSizeI.Apply(dividend);
            var dividendRegister = Allocate__.Apply(width);
            bool releaseDividendRegister = true;
            try
            {
                var shiftedDividendRegister = Allocate__.Apply(width);
                bool releaseShiftedDividendRegister = true;
                try
                {
                    var dividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(dividendRegister);
                    var divisorLE = new Microsoft.Quantum.Arithmetic.LittleEndian(divisor);
                    var shiftedDividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(shiftedDividendRegister);
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Apply((dividend, dividendLE));
                    Microsoft__Quantum__Arithmetic__DivideI.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Canon__ApplyToEachA.Apply((X__, dividendLE!.Data));
                    X__.Controlled.Controlled.Apply((controls, (dividendLE!.Data, target)));
                    Microsoft__Quantum__Canon__ApplyToEachA.Adjoint.Apply((X__, dividendLE!.Data));
                    Microsoft__Quantum__Arithmetic__DivideI.Adjoint.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Adjoint.Apply((dividend, dividendLE));
                }
                catch
                {
                    releaseShiftedDividendRegister = false;
                    throw;
                }
                finally
                {
                    if (releaseShiftedDividendRegister)
                    {
                        Release__.Apply(shiftedDividendRegister);
                    }
                }
            }
            catch
            {
                releaseDividendRegister = false;
                throw;
            }
            finally
            {
                if (releaseDividendRegister)
                {
                    Release__.Apply(dividendRegister);
                }
            }
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        };
        public override System.Func<(Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,(System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit)), Microsoft.Quantum.Simulation.Core.QVoid> __ControlledAdjointBody__ => (__in) =>
        {
            var (controls,(dividend,divisor,target)) = __in;
            var width = Microsoft__Quantum__Math__BitSizeI.Apply(dividend);
            var dividendRegister = Allocate__.Apply(width);
            bool releaseDividendRegister = true;
            try
            {
                var shiftedDividendRegister = Allocate__.Apply(width);
                bool releaseShiftedDividendRegister = true;
                try
                {
                    var dividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(dividendRegister);
                    var divisorLE = new Microsoft.Quantum.Arithmetic.LittleEndian(divisor);
                    var shiftedDividendLE = new Microsoft.Quantum.Arithmetic.LittleEndian(shiftedDividendRegister);
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Apply((dividend, dividendLE));
                    Microsoft__Quantum__Arithmetic__DivideI.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Canon__ApplyToEachA.Apply((X__, dividendLE!.Data));
                    X__.Controlled.Adjoint.Controlled.Apply((controls, (dividendLE!.Data, target)));
                    Microsoft__Quantum__Canon__ApplyToEachA.Adjoint.Apply((X__, dividendLE!.Data));
                    Microsoft__Quantum__Arithmetic__DivideI.Adjoint.Apply((dividendLE, divisorLE, shiftedDividendLE));
                    Microsoft__Quantum__Arithmetic__ApplyXorInPlace.Adjoint.Apply((dividend, dividendLE));
                }
                catch
                {
                    releaseShiftedDividendRegister = false;
                    throw;
                }
                finally
                {
                    if (releaseShiftedDividendRegister)
                    {
                        Release__.Apply(shiftedDividendRegister);
                    }
                }
            }
            catch
            {
                releaseDividendRegister = false;
                throw;
            }
            finally
            {
                if (releaseDividendRegister)
                {
                    Release__.Apply(dividendRegister);
                }
            }
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        };
        /// <summary>
        /// Initializes any of the operation dependencies for this callable.
        /// Initialization of all dependencies must happen within this method in
        /// order to avoid issues with reentrancy and circular dependencies.
        /// </summary>
        public override void __Init__()
        {
            Microsoft__Quantum__Math__BitSizeI = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<System.Int64,System.Int64>>(typeof(Microsoft.Quantum.Math.BitSizeI));
            Allocate__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            Microsoft__Quantum__Arithmetic__LittleEndian = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Arithmetic.LittleEndian>>(typeof(Microsoft.Quantum.Arithmetic.LittleEndian));
            Microsoft__Quantum__Arithmetic__ApplyXorInPlace = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<(System.Int64,Microsoft.Quantum.Arithmetic.LittleEndian)>>(typeof(Microsoft.Quantum.Arithmetic.ApplyXorInPlace));
            Microsoft__Quantum__Arithmetic__DivideI = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Arithmetic.LittleEndian,Microsoft.Quantum.Arithmetic.LittleEndian,Microsoft.Quantum.Arithmetic.LittleEndian)>>(typeof(Microsoft.Quantum.Arithmetic.DivideI));
            Microsoft__Quantum__Canon__ApplyToEachA = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IAdjointable>(typeof(Microsoft.Quantum.Canon.ApplyToEachA<>));
            X__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(Microsoft.Quantum.Intrinsic.X));
        }

        public override Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit) data) => new In(data);
        public override Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        
        #region Static methods

        /// <summary>
        /// Executes the operation on the target machine asynchronously.
        /// </summary>
        /// <param name="__m__">The machine to execute the operation on.</param>
        public static System.Threading.Tasks.Task<Microsoft.Quantum.Simulation.Core.QVoid> Run(Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, System.Int64 dividend, Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit> divisor, Microsoft.Quantum.Simulation.Core.Qubit target)
        {
            return __m__.Run<GroverDivisor.MarkDivisor, (System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit), Microsoft.Quantum.Simulation.Core.QVoid>((dividend, divisor, target));
        }
        #endregion

        #region IApplyData
        public class In : Microsoft.Quantum.Simulation.Core.QTuple<(System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit)>, Microsoft.Quantum.Simulation.Core.IApplyData
        {
            public In((System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit) data) : base(data) { }

            System.Collections.Generic.IEnumerable<Microsoft.Quantum.Simulation.Core.Qubit> Microsoft.Quantum.Simulation.Core.IApplyData.Qubits => Microsoft.Quantum.Simulation.Core.Qubit.Concat(new System.Collections.Generic.IEnumerable<Microsoft.Quantum.Simulation.Core.Qubit>[]{((Microsoft.Quantum.Simulation.Core.IApplyData)this.Data.Item2)?.Qubits, ((Microsoft.Quantum.Simulation.Core.IApplyData)this.Data.Item3)?.Qubits});
        }
        #endregion
    }
}
