/*
 * Produces one random bit: the operation takes a qubit, puts it into an equal superposition with a
 * Hadamard gate, measures it and returns the measured Result. __Init__ looks up the intrinsic
 * operations from the factory and stores them, and this must happen before __Body__ runs. Run
 * hands the operation to a simulator and returns the Result as a task.
 */
namespace NumberGenerator {
    
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("D:\\Quantum Computing\\RandomNumberGenerator\\NumberGenerator.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 6, -1)]
    public class GenerateNumber : global::Microsoft.Quantum.Simulation.Core.Operation<global::Microsoft.Quantum.Simulation.Core.QVoid, global::Microsoft.Quantum.Simulation.Core.Result>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData {
        public GenerateNumber(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base(m) {
        }
        
        string global::Microsoft.Quantum.Simulation.Core.ICallable.Name { get { return "GenerateNumber"; } }
        string global::Microsoft.Quantum.Simulation.Core.ICallable.FullName { get { return "NumberGenerator.GenerateNumber"; } }
        /// <summary>
        /// Each of these callables stays null until __Init__ fills it from the factory, so calling
        /// __Body__ first would fail on the first Apply.
        /// </summary>
        protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> H__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid> Reset__ { get; set; }
        
        public override System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, global::Microsoft.Quantum.Simulation.Core.Result> __Body__ { get {
            return (__in__) => 
            {
                var q = Allocate__.Apply();
                // Becomes false only when an exception escapes the try block. In that case Release
                // is skipped and the exception is rethrown unchanged.
                bool releaseQubit = true;
                try {
                    // H turns the newly allocated Zero qubit into an equal superposition, so on an
                    // ideal simulator the measurement gives Zero or One, each with probability one
                    // half.
                    H__.Apply(q);
                    var r = M__.Apply(q);
                    // Reset puts the qubit back into the Zero state it was allocated in before it
                    // is released. The measured value is already held in r.
                    Reset__.Apply(q);
                    return r;
                }
                catch{
                    releaseQubit = false;
                    throw;
                }
                finally {
                    if (releaseQubit) {
                        Release__.Apply(q);
                    }
                }
            };
        } }
        
        public override void __Init__()
        {
            this.Allocate__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            this.Release__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            // H is requested as an IUnitary rather than a plain callable, which matches the type
            // of H__.
            this.H__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            this.M__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
            this.Reset__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
        }
        
        
        public  override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        /// <summary>
        /// The single Result is wrapped in a one-element QTuple because outputs travel as
        /// IApplyData, while QVoid already implements IApplyData and passes through unchanged.
        /// </summary>
        public  override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.Result data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<global::Microsoft.Quantum.Simulation.Core.Result>(data);
        
        /// <summary>
        ///     Executes this operation as a task in the specified simulator.
        /// </summary>
        /// <param name="__m__">The simulator instance to use.</param>
        /// <returns>The result of executing this operation.</returns>
        public static System.Threading.Tasks.Task<global::Microsoft.Quantum.Simulation.Core.Result> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__)
        {
            // QVoid.Instance is the only possible input because the operation takes no arguments.
            return __m__.Run<GenerateNumber, global::Microsoft.Quantum.Simulation.Core.QVoid, global::Microsoft.Quantum.Simulation.Core.Result>(global::Microsoft.Quantum.Simulation.Core.QVoid.Instance);
        } 
    }
}
