/*
 * Builds a random integer from n independent random bits and prints it together with the largest
 * value n bits can hold. One qubit flipped to One is measured n times to fill a list of n Ones,
 * and ResultArrayAsInt turns that list into the upper bound. Then randomBit is called n times, and
 * the same conversion turns those results into the number. All callables come from the factory in
 * __Init__, which must run before the body.
 */
#pragma warning disable 1591

namespace HostPython
{
    using System;
    using System.Threading.Tasks;
    using global::Microsoft.Quantum.Simulation.Core;
    using global::Microsoft.Quantum.Simulation.Simulators;

    [SourceLocation("C:\\Users\\devuser\\Desktop\\Fizyka-kwantowa\\HostPython.qs", OperationFunctor.Body, 23, -1)]
    public class Qrng : Operation<Int64, QVoid>, ICallable
    {
        public Qrng(IOperationFactory m) : base(m)
        {
        }
        
        String ICallable.Name => "Qrng";
        String ICallable.FullName => "HostPython.Qrng";
        
        protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected IUnitary<Qubit> X__ { get; set; }
        protected ICallable<Qubit, Result> M__ { get; set; }
        protected ICallable<Qubit, QVoid> Reset__ { get; set; }
        protected ICallable<QVoid, Result> randomBit__ { get; set; }
        protected ICallable<String, QVoid> Message__ { get; set; }
        protected ICallable<IQArray<Result>, Int64> Microsoft__Quantum__Convert__ResultArrayAsInt { get; set; }

        public override Func<Int64, QVoid> __Body__ => (__in__) =>
        {
            var n = __in__;
            // result_list collects the random bits, and result_list_initial collects the all-One
            // bits used for the bound.
            var result_list = new QArray<Result>();
            var result_list_initial = new QArray<Result>();
            var qubit = Allocate__.Apply();
            var releaseQubit = true;
            try
            {
                // X turns the freshly allocated Zero qubit into One. Measuring a qubit that is
                // exactly One gives One every time without changing it, so every pass adds One.
                X__.Apply(qubit);
                // QRange(1, n) runs from 1 to n inclusive, giving n passes. For n below 1 the
                // range is empty and no bits are gathered. Each Add builds a new array with one
                // more element.
                foreach (var _ in new QRange(1L, n))
                {
                    result_list_initial = QArray<Result>.Add(result_list_initial, new QArray<Result>(M__.Apply(qubit)));
                }
                // Reset brings the qubit back to Zero before finally releases it.
                Reset__.Apply(qubit);
                foreach (var _ in new QRange(1L, n))
                {
                    // Each randomBit call allocates and releases its own qubit, so this loop never
                    // touches the qubit held here.
                    result_list = QArray<Result>.Add(result_list, new QArray<Result>(randomBit__.Apply(QVoid.Instance)));
                }
                // ResultArrayAsInt reads the array as little-endian bits with One as 1. For n = 3
                // the bound is 1 + 2 + 4 = 7, and random results [One, Zero, One] give 1 + 4 = 5,
                // so the line shows range [0,7] and the number 5.
                Message__.Apply($"\nAt range [0,{Microsoft__Quantum__Convert__ResultArrayAsInt.Apply(result_list_initial?.Copy())}] random number generated: {Microsoft__Quantum__Convert__ResultArrayAsInt.Apply(result_list?.Copy())}");
            }
            catch
            {
                // On failure the release is skipped and the exception propagates to the caller.
                releaseQubit = false;
                throw;
            }
            finally
            {
                if (releaseQubit)
                {
                    Release__.Apply(qubit);
                }
            }
            return QVoid.Instance;
        };
        
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            M__ = this.__Factory__.Get<ICallable<Qubit, Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
            Reset__ = this.__Factory__.Get<ICallable<Qubit, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
            randomBit__ = this.__Factory__.Get<ICallable<QVoid, Result>>(typeof(HostPython.randomBit));
            Message__ = this.__Factory__.Get<ICallable<String, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
            Microsoft__Quantum__Convert__ResultArrayAsInt = this.__Factory__.Get<ICallable<IQArray<Result>, Int64>>(typeof(global::Microsoft.Quantum.Convert.ResultArrayAsInt));
        }
        
        public override IApplyData __DataIn__(Int64 data) => new QTuple<Int64>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        public static Task<QVoid> Run(IOperationFactory __m__, Int64 n)
        {
            return __m__.Run<Qrng, Int64, QVoid>(n);
        }
    }
}
