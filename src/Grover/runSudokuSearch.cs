/*
 * Allocates a four-qubit register, hands it and n to groverSearch, then measures every qubit and
 * returns the results in register order. A log message is written before the search and another
 * after the measurements. The qubits are released only at the end.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Diagnostics;
using Microsoft.Quantum.Intrinsic;
using Microsoft.Quantum.Canon;
using Microsoft.Quantum.Math;
namespace Grover {
    public class runSudokuSearch : Operation<long, IQArray<Result>>, ICallable, IApplyData
    {
        public runSudokuSearch(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "runSudokuSearch";

        string ICallable.FullName => "Grover.runSudokuSearch";

        protected ICallable<string, QVoid> Message__ { get; set; }

        protected Allocate Allocate__ { get; set; }

        protected Release Release__ { get; set; }

        protected ICallable<(IQArray<Qubit>, long), QVoid> groverSearch__ { get; set; }

        protected ICallable<Qubit, Result> M__ { get; set; }

        public override Func<long, IQArray<Result>> __Body__ => (n) =>
        {
            Message__.Apply("");
            // The register size is fixed at four, so the returned array always has four entries,
            // one per qubit.
            var qubits = Allocate__.Apply(4L);

            groverSearch__.Apply((qubits, n));

            IQArray<Result> resultsSample = new QArray<Result>(); 

            foreach (Qubit qubit in qubits) {

                // QArray.Add concatenates two arrays. Each pass therefore builds a new array with
                // this qubit's single measurement appended, which keeps the results in allocation
                // order.
                resultsSample = QArray<Result>.Add(resultsSample, new QArray<Result>(M__.Apply(qubit)));

            }

            Message__.Apply("Sudoku result");

            // Release happens only after every qubit has been measured and its result stored in
            // resultsSample.
            Release__.Apply(qubits);

            return resultsSample;
        };

        public override void __Init__()
        {
            Message__ = __Factory__.Get<ICallable<string, QVoid>>(typeof(Message));
            Allocate__ = __Factory__.Get<Allocate>(typeof(Allocate));
            Release__ = __Factory__.Get<Release>(typeof(Release));
            groverSearch__ = __Factory__.Get<ICallable<(IQArray<Qubit>, long), QVoid>>(typeof(groverSearch));
            M__ = __Factory__.Get<ICallable<Qubit, Result>>(typeof(M));
        }

        public override IApplyData __DataIn__(long data) => new QTuple<long>(data);

        public override IApplyData __DataOut__(IQArray<Result> data) => data;

        /// <summary>
        /// Starts the operation through the given factory, usually a simulator. The task completes
        /// with the four measured results.
        /// </summary>
        public static Task<IQArray<Result>> Run(IOperationFactory __m__, long n)
        {
            return __m__.Run<runSudokuSearch, long, IQArray<Result>>(n);
        }
    }
}
