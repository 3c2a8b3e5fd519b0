/*
 * Prints one heading line that describes an array of measurement results and a given spot count,
 * and the wording depends only on the first element. The body calls a Message callable that
 * __Init__ fetches from the factory, so __Init__ must run before the body. Run passes the array
 * and the count to the factory as one tuple.
 */
#pragma warning disable 1591

namespace LogicGates
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Microsoft.Quantum.Simulation.Core;
    using global::Microsoft.Quantum.Simulation.Simulators;

    [SourceLocation("C:\\Users\\devuser\\Desktop\\Fizyka-kwantowa\\LogicGates.qs", OperationFunctor.Body, 193, -1)]
    public class DisplayArray : Operation<(IQArray<Result>,long), QVoid>, ICallable
    {
        public DisplayArray(IOperationFactory m) : base(m)
        {
        }
        
        String ICallable.Name => "DisplayArray";
        String ICallable.FullName => "LogicGates.DisplayArray";
        
        protected ICallable<String, QVoid> Message__ { get; set; }

        public override Func<(IQArray<Result>,long), QVoid> __Body__ => (__in__) =>
        {
            // n is printed as passed and is never compared with the array's length.
            var (array,n) = __in__;
            // Reads array[0], so the array must hold at least one element. A first element of One
            // gets the plural suffix 's', and any other value (Zero) gets 'es'.
            if ((array[0] == Result.One))
            {
                Message__.Apply($"\nArray of {array[0]}s with {n} spots:");
            }
            else
            {
                Message__.Apply($"\nArray of {array[0]}es with {n} spots:");
            }
            return QVoid.Instance;
        };
        
        public override void __Init__()
        {
            Message__ = this.__Factory__.Get<ICallable<String, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
        }
        
        public override IApplyData __DataIn__((IQArray<Result>,long) data) => new DisplayArray.In(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        /// Wraps the argument tuple as apply data. Qubits returns null because an array of results
        /// and a count carry no qubits.
        /// </summary>
        public class In : QTuple<(IQArray<Result>,long)>, IApplyData
        {
            public In((IQArray<Result>,long) data) : base (data) { }
            IEnumerable<Qubit> IApplyData.Qubits => null;
        }
        public static Task<QVoid> Run(IOperationFactory __m__, IQArray<Result> array, long n)
        {
            return __m__.Run<DisplayArray, (IQArray<Result>,long), QVoid>((array, n));
        }
    }
}
