/*
 * Prints the sum of two 64-bit integers as one message line. It is a function rather than an
 * operation and uses no qubits. __Init__ must fetch Message from the factory before the body runs,
 * and Run packs x and y into the tuple that the body unpacks.
 */
#pragma warning disable 1591

namespace HostPython
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Microsoft.Quantum.Simulation.Core;
    using global::Microsoft.Quantum.Simulation.Simulators;

    [SourceLocation("C:\\Users\\devuser\\Desktop\\Fizyka-kwantowa\\HostPython.qs", OperationFunctor.Body, 12, 16)]
    public class Plus : Function<(Int64,Int64), QVoid>, ICallable
    {
        public Plus(IOperationFactory m) : base(m)
        {
        }
        
        String ICallable.Name => "Plus";
        String ICallable.FullName => "HostPython.Plus";
        
        protected ICallable<String, QVoid> Message__ { get; set; }

        public override Func<(Int64,Int64), QVoid> __Body__ => (__in__) =>
        {
            var (x,y) = __in__;
            // x + y is plain Int64 addition. Unless the build enables overflow checking, a sum
            // beyond the Int64 range wraps around instead of failing. For 2 and 3 the line reads
            // "Sum is equal to: 5".
            Message__.Apply($"\nSum is equal to: {x + y}");
            return QVoid.Instance;
        };
        
        public override void __Init__()
        {
            Message__ = this.__Factory__.Get<ICallable<String, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
        }
        
        public override IApplyData __DataIn__((Int64,Int64) data) => new Plus.In(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        /// Qubits is null because the pair of integers carries no qubits.
        /// </summary>
        public class In : QTuple<(Int64,Int64)>, IApplyData
        {
            public In((Int64,Int64) data) : base (data) { }
            IEnumerable<Qubit> IApplyData.Qubits => null;
        }
        public static Task<QVoid> Run(IOperationFactory __m__, Int64 x, Int64 y)
        {
            return __m__.Run<Plus, (Int64,Int64), QVoid>((x, y));
        }
    }
}
