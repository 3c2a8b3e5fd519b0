/*
 * Greets a name by sending one line, a newline followed by "Hello, name!", through the Message
 * callable. __Init__ must resolve that callable from the factory before the body runs. Run passes
 * the name to the factory and returns a task that completes once the message has been sent.
 */
#pragma warning disable 1591

namespace HostPython
{
    using System;
    using System.Threading.Tasks;
    using global::Microsoft.Quantum.Simulation.Core;
    using global::Microsoft.Quantum.Simulation.Simulators;

    [SourceLocation("C:\\Users\\devuser\\Desktop\\Fizyka-kwantowa\\HostPython.qs", OperationFunctor.Body, 8, 12)]
    public class SayHello : Operation<String, QVoid>, ICallable
    {
        public SayHello(IOperationFactory m) : base(m)
        {
        }
        
        String ICallable.Name => "SayHello";
        String ICallable.FullName => "HostPython.SayHello";
        
        protected ICallable<String, QVoid> Message__ { get; set; }

        public override Func<String, QVoid> __Body__ => (__in__) =>
        {
            var name = __in__;
            Message__.Apply($"\nHello, {name}!");
            return QVoid.Instance;
        };
        
        public override void __Init__()
        {
            Message__ = this.__Factory__.Get<ICallable<String, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
        }
        
        /// <summary>
        /// A lone string argument is wrapped in a one-item tuple so the factory can carry it as
        /// apply data.
        /// </summary>
        public override IApplyData __DataIn__(String data) => new QTuple<String>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        public static Task<QVoid> Run(IOperationFactory __m__, String name)
        {
            return __m__.Run<SayHello, String, QVoid>(name);
        }
    }
}
