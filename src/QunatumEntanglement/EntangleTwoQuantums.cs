/*
 * Runs a two-qubit entanglement routine and returns both measurement results as a pair. The static
 * Run hands the operation to an IOperationFactory with an empty input. The factory calls __Init__
 * to fill the intrinsic-operation properties, and __Body then uses them in order: allocate,
 * entangle, measure, reset and release. The result pair leaves wrapped in the nested Out type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;

namespace QunatumEntanglement {
    [SourceLocation("D:\\Quantum Computing\\QuantumEntanglement\\QunatumEntanglement.qs", OperationFunctor.Body, 6, -1)]
    public class EntangleTwoQuantums : Operation<QVoid, (Result, Result)>, ICallable, IApplyData {
        public EntangleTwoQuantums(IOperationFactory m) : base(m) {
        }

        String ICallable.Name {
            get { return "EntangleTwoQuantums"; }
        }

        String ICallable.FullName {
            get { return "QunatumEntanglement.EntangleTwoQuantums"; }
        }

        protected Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected IUnitary<Qubit> H__ { get; set; }
        protected IUnitary<(Qubit,Qubit)> CNOT__ { get; set; }
        protected ICallable<Qubit, Result> M__ { get; set; }
        protected ICallable<Qubit, QVoid> Reset__ { get; set; }

        public override Func<QVoid, (Result, Result)> __Body__ { get => __Body; }
        /// <summary>
        /// Resolves each intrinsic through the factory. It must run before __Body, because every
        /// property it sets stays null until then.
        /// </summary>
        public override void __Init__() {
            this.Allocate__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            this.Release__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            this.H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.H));
            this.CNOT__ = this.__Factory__.Get<IUnitary<(Qubit,Qubit)>>(typeof(Microsoft.Quantum.Intrinsic.CNOT));
            this.M__ = this.__Factory__.Get<ICallable<Qubit, Result>>(typeof(Microsoft.Quantum.Intrinsic.M));
            this.Reset__ = this.__Factory__.Get<ICallable<Qubit, QVoid>>(typeof(Microsoft.Quantum.Intrinsic.Reset));
        }

        public override IApplyData __DataIn__(QVoid data) => data;
        /// <summary>
        /// Wraps the result pair so it travels as IApplyData.
        /// </summary>
        public override IApplyData __DataOut__((Result, Result) data) => new Out(data);

        /// <summary>
        ///   # Summary
        ///   Q# operation that entangles two Qubits and measures both of them.
        ///
        ///   # Output
        ///   A pair (r1, r2) of the measurement results.
        /// </summary>
        public static System.Threading.Tasks.Task<(Result, Result)> Run(IOperationFactory __m__) {
            return __m__.Run<EntangleTwoQuantums,QVoid,(Result, Result)>(QVoid.Instance);
        }

        private (Result, Result) __Body(QVoid __in__) {
            // Both results start as Zero and only hold real values once both measurements have
            // run.
            Result r1 = Result.Zero;
            Result r2 = Result.Zero;
            var q1 = Allocate__.Apply();
            var q2 = Allocate__.Apply();
            {
                var releaseQubits = true;
                try {
                    // H puts q1 into an equal superposition. CNOT, with q1 as control, then flips
                    // q2 only when q1 is One. In an ideal run the measurements therefore agree:
                    // (Zero, Zero) or (One, One), each with probability one half.
                    H__.Apply(q1);
                    CNOT__.Apply((q1, q2));

                    r1 = M__.Apply(q1);
                    r2 = M__.Apply(q2);

                    // Resetting returns both qubits to Zero before they are released.
                    Reset__.Apply(q1);
                    Reset__.Apply(q2);

                } catch {
                    // Clearing the flag makes the finally block skip the release, and the
                    // exception is rethrown unchanged.
                    releaseQubits = false;
                    throw;
                } finally {
                    if (releaseQubits) {
                        Release__.Apply(q1);
                        Release__.Apply(q2);
                    }
                }
            }
            return (r1, r2);
        }
        public class Out : QTuple<(Result, Result)>, IApplyData {
            public Out((Result, Result) data) : base(data) {
            }

            /// <summary>
            /// The pair holds only measurement results, so it reports no qubits.
            /// </summary>
            IEnumerable<Qubit> IApplyData.Qubits => null;
        }
    }
}
