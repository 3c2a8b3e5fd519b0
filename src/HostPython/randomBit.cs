/*
 * Draws one random bit by taking a fresh qubit, putting it into an even superposition with H and
 * measuring it, so Zero and One each come back with probability one half. __Init__ fetches
 * Allocate, Release, H and M from the factory and has to run before the body. Qrng calls this once
 * per bit, and every call uses and frees its own qubit.
 */
#pragma warning disable 1591

namespace HostPython
{
    using System;
    using System.Threading.Tasks;
    using global::Microsoft.Quantum.Simulation.Core;
    using global::Microsoft.Quantum.Simulation.Simulators;

    [SourceLocation("C:\\Users\\devuser\\Desktop\\Fizyka-kwantowa\\HostPython.qs", OperationFunctor.Body, 16, 23)]
    public class randomBit : Operation<QVoid, Result>, ICallable
    {
        public randomBit(IOperationFactory m) : base(m)
        {
        }
        
        String ICallable.Name => "randomBit";
        String ICallable.FullName => "HostPython.randomBit";
        
        protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected IUnitary<Qubit> H__ { get; set; }
        protected ICallable<Qubit, Result> M__ { get; set; }

        public override Func<QVoid, Result> __Body__ => (__in__) =>
        {
            // Allocate hands out a qubit in the Zero state, which is what makes the H-then-M
            // sequence unbiased.
            var qubit = Allocate__.Apply();
            var releaseQubit = true;
            try
            {
                H__.Apply(qubit);
                // The return passes through the finally block, so the qubit is released only after
                // M has produced the result.
                return M__.Apply(qubit);
            }
            catch
            {
                // On an exception the flag stops the release in finally, and the exception is
                // rethrown unchanged.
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
        };
        
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            M__ = this.__Factory__.Get<ICallable<Qubit, Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
        }
        
        public override IApplyData __DataIn__(QVoid data) => data;
        public override IApplyData __DataOut__(Result data) => new QTuple<Result>(data);
        public static Task<Result> Run(IOperationFactory __m__)
        {
            return __m__.Run<randomBit, QVoid, Result>(QVoid.Instance);
        }
    }
}
