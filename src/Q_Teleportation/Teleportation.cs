/*
 * Simulates quantum teleportation of single classical bits and reports how often they arrive
 * unchanged. Main gives a round count to Simulator. For each round, Simulator draws a random bit,
 * sends it through Teleportation, and tallies the received trues, the received falses and the
 * rounds where sent and received match. Display then prints those three tallies as a bordered
 * table whose width follows the size of the match count. TeleportationResult is a separate entry
 * that teleports one given bit and logs what arrived. Each class fetches the operations it calls
 * from the shared factory in __Init__, and its static Run starts it through that factory as a
 * task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Diagnostics;
using Microsoft.Quantum.Intrinsic;
using Microsoft.Quantum.Canon;
using Microsoft.Quantum.Math;
namespace Q_Teleportation {
    //DEFINICJA TELEPORTACJI
    //start
    public class Teleportation : Operation<Boolean, Boolean>, ICallable, IApplyData {

        public Teleportation(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "Teleportation";

        string ICallable.FullName => "Q_Teleportation.Teleportation";

        protected Allocate Allocate__ { get; set; }

        protected Release Release__ { get; set; }

        protected IUnitary<Qubit> X__ { get; set; }

        protected IUnitary<Qubit> H__ { get; set; }

        protected IUnitary<(Qubit, Qubit)> CNOT__ { get; set; }

        protected ICallable<Qubit, Result> M__ { get; set; }

        protected IUnitary<Qubit> Z__ { get; set; }

        protected ICallable<IQArray<Qubit>, QVoid> ResetAll__ { get; set; }
        
        /// <summary>
        /// Moves the bit from qubits[0] to qubits[2], with qubits[1] acting as the sender's half of
        /// an entangled pair. The returned bool is read from the receiving qubit.
        /// </summary>
        public override Func<Boolean, Boolean> __Body__ => (sentMessage) =>
        {
            bool message = false;

            // All three qubits start in |0⟩. qubits[0] carries the message, and qubits[1] and
            // qubits[2] become the shared pair.
            var qubits = Allocate__.Apply(3L);

            // true is encoded as |1⟩ and false as |0⟩. With false the message qubit is left
            // untouched.
            if (sentMessage) {X__.Apply(qubits[0]);}
           
            // H followed by CNOT from qubits[1] to qubits[2] puts the pair into the Bell state
            // (|00⟩+|11⟩)/√2. This must happen before the message qubit is entangled with
            // qubits[1].
            H__.Apply(qubits[1]);
            CNOT__.Apply((qubits[1], qubits[2]));
            // CNOT from the message qubit, then H on it, turns the sender's two qubits into the
            // Bell basis. The two Z-basis measurements that follow then say which correction the
            // receiver needs.
            CNOT__.Apply((qubits[0], qubits[1]));
            H__.Apply(qubits[0]);

            var first = M__.Apply(qubits[0]);
            var second = M__.Apply(qubits[1]);

            // A One on qubits[0] calls for Z and a One on qubits[1] calls for X. Applying Z before
            // X gives the usual X-then-Z result up to a global phase of −1, which does not change
            // the measurement. For example, with message false and second = One, qubits[2] is |1⟩
            // and X flips it back to |0⟩.
            if (first == Result.One) { Z__.Apply(qubits[2]);}
            if (second == Result.One) { X__.Apply(qubits[2]);}

            // The message was a basis state, so after correction qubits[2] holds exactly that
            // state and this measurement returns the sent bit.
            if (M__.Apply(qubits[2]) == Result.One) {message = true;}

            // Measured qubits can be left in |1⟩. ResetAll returns all three to |0⟩ before they
            // are released.
            ResetAll__.Apply(qubits);

            Release__.Apply(qubits);

            return message;
        };

        /// <summary>
        /// Resolves every operation the body calls. The properties stay unset until this runs, so
        /// it must precede any use of the body.
        /// </summary>
        public override void __Init__()
        {
            Allocate__ = __Factory__.Get<Allocate>(typeof(Allocate));
            Release__ = __Factory__.Get<Release>(typeof(Release));
            X__ = __Factory__.Get<IUnitary<Qubit>>(typeof(X));
            H__ = __Factory__.Get<IUnitary<Qubit>>(typeof(H));
            CNOT__ = __Factory__.Get<IUnitary<(Qubit, Qubit)>>(typeof(CNOT));
            M__ = __Factory__.Get<ICallable<Qubit, Result>>(typeof(M));
            Z__ = __Factory__.Get<IUnitary<Qubit>>(typeof(Z));
            ResetAll__ = __Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(ResetAll));
        }

        public override IApplyData __DataIn__(bool data) => new QTuple<bool>(data);

        public override IApplyData __DataOut__(bool data) => new QTuple<bool>(data);

        /// <summary>
        /// Runs one teleportation of sentMessage on the given factory and completes with the
        /// received bit.
        /// </summary>
        public static Task<bool> Run(IOperationFactory __m__, bool sentMessage)
        {
            return __m__.Run<Teleportation, bool, bool>(sentMessage);
        }
    }
    //end

    //DEFINICJA FUNKCJI DO WYPISYWANIA REZULTATU
    //start
    public class TeleportationResult : Operation<bool,QVoid>, ICallable, IApplyData
    {
        public TeleportationResult(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "TeleportationResult";

        string ICallable.FullName => "Q_Teleportation.TeleportationResult";

        protected ICallable<string, QVoid> Message__ { get; set; }

        protected ICallable<bool, bool> Teleportation__ { get; set; }

        public override Func<bool,QVoid> __Body__ => (sentMessage) =>
        {
            // Teleportation runs inside the interpolation, so each call of this body performs
            // exactly one teleportation. C# formats the received bool as True or False in the
            // logged text.
            Message__.Apply($"\n Result of teleportation is {Teleportation__.Apply(sentMessage)}.");
            return QVoid.Instance;
        };

        public override void __Init__()
        {
            Message__ = __Factory__.Get<ICallable<string, QVoid>>(typeof(Message));
            Teleportation__ = __Factory__.Get<ICallable<bool, bool>>(typeof(Teleportation));
        }

        public override IApplyData __DataIn__(bool data) => new QTuple<bool>(data);

        public override IApplyData __DataOut__(QVoid data) => data;

        public static Task<QVoid> Run(IOperationFactory __m__, bool sentMessage)
        {
            return __m__.Run<TeleportationResult, bool, QVoid>(sentMessage);
        }
    }
    //end

    //DEFINICJA FUNKCJI SYMULUJĄCEJ 
    //start
    public class Simulator : Operation<long, (long trues, long falses, long equal)>, ICallable, IApplyData
    {
        public Simulator(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "Simulator";

        string ICallable.FullName => "Q_Teleportation.Simulator";

        protected ICallable<IQArray<double>, long> Random__ { get; set; }

        protected ICallable<bool, bool> Teleportation__ { get; set; }

        /// <summary>
        /// Runs count independent teleportations of random bits and returns three tallies over
        /// them.
        /// </summary>
        public override Func<long, (long trues, long falses, long equal)> __Body__ => (count) =>
        {
            long trues = 0;
            long falses = 0;
            long equal = 0;
            var sentMessage = false;

            // QRange(1, count) is inclusive, so the loop runs count times. If count is below 1 it
            // does not run at all, and all three tallies come back as 0.
            foreach (var attempt in new QRange(1,count))
            {
                // Random returns index 0 or 1 with the given probabilities, 0.5 each. Index 0
                // becomes true, so about half the rounds send true.
                sentMessage = (Random__.Apply(new QArray<double>(new[] { 0.5, 0.5 })) == 0);
                var result = Teleportation__.Apply(sentMessage);

                // Exactly one of trues and falses grows each round, so they always add up to the
                // number of rounds. They count received bits, not sent ones.
                if (result)
                {
                    trues += 1;
                }
                else
                {
                    falses += 1;
                }

                // equal counts rounds whose received bit matches the sent bit. Because the
                // protocol reproduces a basis state exactly, in a noise-free simulation it matches
                // the round count.
                if (result == sentMessage)
                {
                    equal += 1;
                }
            }

            return (trues, falses, equal);
        };

        public override void __Init__()
        {
            Random__ = __Factory__.Get<ICallable<IQArray<double>, long>>(typeof(Microsoft.Quantum.Intrinsic.Random));
            Teleportation__ = __Factory__.Get<ICallable<bool, bool>>(typeof(Teleportation));
        }

        public override IApplyData __DataIn__(long data) => new QTuple<long>(data);

        /// <summary>
        /// The result tuple is wrapped in Out so the runtime can treat it as apply data.
        /// </summary>
        public override IApplyData __DataOut__((long trues, long falses, long equal) data) => new Out(data);

        public static Task<(long trues, long falses, long equal)> Run(IOperationFactory __m__, long count)
        {
            return __m__.Run<Simulator, long, (long trues, long falses, long equal)>(count);
        }

        /// <summary>
        /// Carries the three tallies as apply data. It holds no qubits, so Qubits reports null.
        /// </summary>
        public class Out : QTuple<(long, long, long)>, IApplyData
        {
            public Out((long, long, long) data) : base(data)
            {
            }

            IEnumerable<Qubit> IApplyData.Qubits => null;
        }
    }
    //end

    //DEFINICJA GŁÓWNEJ FUNKCJI 
    //start
    public class Main : Operation<long, QVoid>, ICallable, IApplyData
    {
        public Main(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "Main";

        string ICallable.FullName => "Q_Teleportation.Main";

        protected ICallable<long, (long, long, long)> Simulator__ { get; set; }

        protected ICallable<(long, long, long), QVoid> Display__ { get; set; }

        /// <summary>
        /// All rounds run first and only then are the totals printed. numberOfAttempts goes
        /// straight to Simulator as its round count.
        /// </summary>
        public override Func<long, QVoid> __Body__ => (numberOfAttempts) =>
        {
            var (trues, falses, equal) = Simulator__.Apply(numberOfAttempts);
            Display__.Apply((trues,falses,equal));
            return QVoid.Instance;
        };

        public override void __Init__()
        {
            // Both dependencies are operations in this namespace and are resolved by type.
            Simulator__ = __Factory__.Get<ICallable<long, (long, long, long)>>(typeof(Simulator));
            Display__ = __Factory__.Get<ICallable<(long, long, long), QVoid>>(typeof(Display));
        }

        public override IApplyData __DataIn__(long data) => new QTuple<long>(data);

        public override IApplyData __DataOut__(QVoid data) => data;

        public static Task<QVoid> Run(IOperationFactory __m__, long numberOfAttempts)
        {
            return __m__.Run<Main, long, QVoid>(numberOfAttempts);
        }
    }
    //end

    //DEFINICJA DO WYPISANIA INFORMACJI
    //start
    public class Display : Operation<(long trues,long falses,long equal),QVoid>, ICallable, IApplyData
    {
        public Display(IOperationFactory m) : base(m)
        {
        }

        string ICallable.Name => "Display";

        string ICallable.FullName => "Q_Teleportation.Display";

        protected ICallable<string, QVoid> Message__ { get; set; }

        public override Func<(long trues, long falses, long equal), QVoid> __Body__ => (param) =>
        {
            var (trues, falses, equal) = param;

            
            // The five branches choose a border by how many digits equal has, with each wider
            // range adding one dash to every separator line. For example, equal = 250 falls in the
            // 100–999 branch. The ranges do not overlap and together cover every value, so exactly
            // one table is printed.
            if (equal < 10)
            {

                Message__.Apply($"\n-------------------------------------");
                // The row labelled as the number of simulations shows equal, the match count.
                Message__.Apply($"| Number of simulations         | {equal} |");
                Message__.Apply($"-------------------------------------");
                Message__.Apply($"| Number of false messages sent | {falses} |");
                Message__.Apply($"-------------------------------------");
                Message__.Apply($"| Number of trues messages sent | {trues} |");
                Message__.Apply($"-------------------------------------\n");
            }

            if (equal >= 10 && equal < 100)
            {

                // From this branch on, the false and true rows carry two spaces before the closing
                // bar instead of one.
                Message__.Apply($"\n--------------------------------------");
                Message__.Apply($"| Number of simulations         | {equal} |");
                Message__.Apply($"--------------------------------------");
                Message__.Apply($"| Number of false messages sent | {falses}  |");
                Message__.Apply($"--------------------------------------");
                Message__.Apply($"| Number of trues messages sent | {trues}  |");
                Message__.Apply($"--------------------------------------\n");
            }

            if (equal >= 100 && equal < 1000)
            {

                Message__.Apply($"\n---------------------------------------");
                Message__.Apply($"| Number of simulations         | {equal} |");
                Message__.Apply($"---------------------------------------");
                Message__.Apply($"| Number of false messages sent | {falses}  |");
                Message__.Apply($"---------------------------------------");
                Message__.Apply($"| Number of trues messages sent | {trues}  |");
                Message__.Apply($"---------------------------------------\n");
            }

            if (equal >= 1000 && equal < 10000)
            {

                Message__.Apply($"\n----------------------------------------");
                Message__.Apply($"| Number of simulations         | {equal} |");
                Message__.Apply($"----------------------------------------");
                Message__.Apply($"| Number of false messages sent | {falses}  |");
                Message__.Apply($"----------------------------------------");
                Message__.Apply($"| Number of trues messages sent | {trues}  |");
                Message__.Apply($"----------------------------------------\n");
            }

            if (equal >= 10000)
            {

                Message__.Apply($"\n-----------------------------------------");
                Message__.Apply($"| Number of simulations         | {equal} |");
                Message__.Apply($"-----------------------------------------");
                Message__.Apply($"| Number of false messages sent | {falses}  |");
                Message__.Apply($"-----------------------------------------");
                Message__.Apply($"| Number of trues messages sent | {trues}  |");
                Message__.Apply($"-----------------------------------------\n");
            }


            return QVoid.Instance;
        };

        public override void __Init__()
        {
            // Message is the only dependency, used for every table line.
            Message__ = __Factory__.Get<ICallable<string, QVoid>>(typeof(Message));
        }

        /// <summary>
        /// The incoming tuple is wrapped in In so the runtime can treat it as apply data.
        /// </summary>
        public override IApplyData __DataIn__((long trues, long falses, long equal) data) => new In(data);

        public override IApplyData __DataOut__(QVoid data) => data;

        /// <summary>
        /// Takes the three tallies as separate arguments and packs them into the tuple the body
        /// unpacks.
        /// </summary>
        public static Task<QVoid> Run(IOperationFactory __m__, long trues, long falses, long equal)
        {
            return __m__.Run<Display, (long, long, long), QVoid>((trues, falses, equal));
        }

        /// <summary>
        /// Carries the three tallies as apply data. It holds no qubits, so Qubits reports null.
        /// </summary>
        public class In : QTuple<(long, long, long)>, IApplyData
        {
            public In((long, long, long) data) : base(data)
            {
            }

            IEnumerable<Qubit> IApplyData.Qubits => null;
        }
    }
    //end
}
