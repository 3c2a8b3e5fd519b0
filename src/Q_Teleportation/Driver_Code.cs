/*
 * Runs a teleportation experiment and reports how often the sent bit came back. The operation
 * class QuantumSimulator repeats count trials, each sending a random bit through Teleportation and
 * tallying how many results were true and how many matched what was sent. Driver_Code runs 1000
 * such trials and reports the tallies through Message. Both classes resolve the operations they
 * call from their IOperationFactory in __Init__, which must run before their bodies use those
 * properties. Each static Run is a Driver entry point: Q_Teleportation.QuantumSimulator takes the
 * trial count and Driver_Code takes no arguments.
 */
namespace Q_Teleportation {
    using System;
    using Microsoft.Quantum.Simulation.Core;
    using System.Collections.Generic;
    using Microsoft.Quantum.Intrinsic;
    using Microsoft.Quantum.Characterization;
    
    
    #line hidden
    #line 53 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
    /// <summary>
    /// Despite its name this is an operation from a trial count to a pair of counts, not a
    /// simulator; the new QuantumSimulator() in Driver.cs does not refer to it, because that file
    /// does not import Q_Teleportation.
    /// </summary>
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\Q_teleportation.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 53, 75)]
    public class QuantumSimulator : global::Microsoft.Quantum.Simulation.Core.Operation<global::System.Int64, (global::System.Int64, global::System.Int64)>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData {
        #line hidden

        public QuantumSimulator(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) 
        : base(m) {
        }

        string global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "QuantumSimulator";
        string global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "Q_Teleportation.QuantumSimulator";

        /// <summary>
        /// Takes a list of probabilities and returns the index it picked.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.IQArray<global::System.Double>, global::System.Int64> Random__
        { get; set; }

        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.Boolean, global::System.Boolean> Teleportation__
        { get; set; }

        /// <summary>
        /// The body is the private RunTrials method, bound as a delegate.
        /// </summary>
        public override System.Func<System.Int64, (global::System.Int64, global::System.Int64)> __Body__ => this.RunTrials;

        public override void __Init__()
        {
            this.Random__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.IQArray<global::System.Double>, global::System.Int64>>(typeof(global::Microsoft.Quantum.Intrinsic.Random));
            this.Teleportation__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.Boolean, global::System.Boolean>>(typeof(global::Q_Teleportation.Teleportation));
        }

        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::System.Int64 data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<global::System.Int64>(data);
        /// <summary>
        /// The pair of counts is wrapped in Out, whose Qubits is null because it holds only
        /// integers.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__((global::System.Int64, global::System.Int64) data) => new global::Q_Teleportation.QuantumSimulator.Out(data);

        public static global::System.Threading.Tasks.Task<(global::System.Int64, global::System.Int64)> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 count)
        {
            // For example, Driver arguments Q_Teleportation.QuantumSimulator 1000 run 1000 trials;
            // the pair is not IEnumerable, so the host prints it on one line as (trues, equal).
            return __m__.Run<global::Q_Teleportation.QuantumSimulator, global::System.Int64, (global::System.Int64, global::System.Int64)>(count);
        }

        #line 58 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
        private (global::System.Int64, global::System.Int64) RunTrials(global::System.Int64 __in__)
        {   
            global::System.Int64 count = __in__;
            #line 59 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            
            #line hidden
            #line 60 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            // trues counts trials whose result was true, and equal counts trials whose result
            // matched the sent bit; both start at zero, so a count of zero or less returns (0, 0).
            var trues = 0L;

        #line hidden
        #line 61 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            var equal = 0L;

        #line hidden
        #line 62 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            // The bit is declared outside the loop but is overwritten at the start of every trial
            // before it is read.
            var sentMessage = default(global::System.Boolean);

        #line hidden
        #line 63 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            // QRange includes both ends, so the trials run from 1 through count.
            foreach (var i in new global::Microsoft.Quantum.Simulation.Core.QRange(1L, count)) {
        #line 64 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                // Random with weights 0.5 and 0.5 returns 0 or 1 with equal chance, so the sent
                // bit is true in about half the trials, roughly 500 of 1000.
                sentMessage = (Random__.Apply(new global::Microsoft.Quantum.Simulation.Core.QArray<global::System.Double>(0.5, 0.5)) == 0L);

        #line hidden
        #line 65 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                var result = Teleportation__.Apply(sentMessage);

        #line hidden
        #line 66 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                if (result) {
        #line hidden
        #line 67 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                    trues = trues + 1L;
                }

        #line 68 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                // This check is independent of the first one: sending true and getting true back
                // adds one to trues and one to equal.
                if (result == sentMessage) {
        #line hidden
        #line 69 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
                    equal = equal + 1L;
                }
            }

        #line hidden
        #line 72 "C:\Users\valvalin\Desktop\Fizyka-kwantowa\Q_teleportation.qs"
            return (trues,equal);
        }


        #line default
        #line hidden

        /// <summary>
        /// The tuple holds no qubits, so Qubits is null.
        /// </summary>
        public class Out : global::Microsoft.Quantum.Simulation.Core.QTuple<(global::System.Int64, global::System.Int64)>, IApplyData {
            public Out((global::System.Int64, global::System.Int64) data) : base(data) {}
            global::System.Collections.Generic.IEnumerable<global::Microsoft.Quantum.Simulation.Core.Qubit> IApplyData.Qubits => null;
        }
    }
    /// <summary>
    /// The host runs this with the name Q_Teleportation.Driver_Code and no further arguments; its
    /// QVoid result makes the host print nothing itself.
    /// </summary>
    [Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\Q_teleportation.qs", Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 75, -1)]
    public class Driver_Code : Microsoft.Quantum.Simulation.Core.Operation<Microsoft.Quantum.Simulation.Core.QVoid, Microsoft.Quantum.Simulation.Core.QVoid>, Microsoft.Quantum.Simulation.Core.ICallable, Microsoft.Quantum.Simulation.Core.IApplyData {
        public Driver_Code(IOperationFactory m) : base(m) { }
        string Microsoft.Quantum.Simulation.Core.ICallable.Name {
            get { return "Driver_Code"; }
        }
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName {
            get { return "Q_Teleportation.Driver_Code"; }
        }
        protected Microsoft.Quantum.Simulation.Core.ICallable<global::System.Int64, (global::System.Int64, global::System.Int64)> QuantumSimulator__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, Microsoft.Quantum.Simulation.Core.QVoid> Message__ { get; set; }

        public override Func<QVoid, QVoid> __Body__ { get { return (__in) => {
            var count = 1000L;
            var (trues,equal) = QuantumSimulator__.Apply(count);
            // falses is derived rather than counted: every trial that did not return true, so
            // trues = 512 gives falses = 488.
            var falses = (count - trues);
            Message__.Apply("Teleportation result: ");
            // The labels One and Zero stand for results true and false, and Equal is the number of
            // trials whose result matched the sent bit.
            Message__.Apply($"   One: {trues}");
            Message__.Apply($"   Zero: {falses}");
            Message__.Apply($"   Equal: {equal}");
return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
 } ; } }

        public override void __Init__()
        {
            // This resolves the local QuantumSimulator operation class by its type, not a
            // simulator.
            this.QuantumSimulator__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<global::System.Int64, (global::System.Int64, global::System.Int64)>>(typeof(Q_Teleportation.QuantumSimulator));
            this.Message__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(Microsoft.Quantum.Intrinsic.Message));
        }

        public override Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        public override Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        public static global::System.Threading.Tasks.Task<Microsoft.Quantum.Simulation.Core.QVoid> Run(Microsoft.Quantum.Simulation.Core.IOperationFactory __m__) {
            return __m__.Run<Driver_Code, Microsoft.Quantum.Simulation.Core.QVoid, Microsoft.Quantum.Simulation.Core.QVoid>(Microsoft.Quantum.Simulation.Core.QVoid.Instance);
        }
    }
    #line default
}
