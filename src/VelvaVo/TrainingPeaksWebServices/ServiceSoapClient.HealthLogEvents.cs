/*
 * Lets callers subscribe to and unsubscribe from the service client's completion events, each of
 * which hands its handlers an AsyncCompletedEventArgs. Every event keeps its handler chain in its
 * own private delegate field. Its add and remove accessors change that field with the same
 * lock-free compare-and-swap loop: take a snapshot, build a new delegate from it with
 * Delegate.Combine or Delegate.Remove, and publish it with Interlocked.CompareExchange only if the
 * field still holds the snapshot. Because delegates are immutable, a thread reading the field sees
 * a whole chain, either the old one or the new one. The events share no state with one another,
 * and no order of subscribe and unsubscribe calls is required.
 */
namespace VelvaVo.TrainingPeaksWebServices {
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        /// <summary>
        /// Backs LogSkinFoldCompleted.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logSkinFoldCompletedHandler;

        
        /// <summary>
        /// Handlers for LogPulseCompleted live in logPulseCompletedHandler, which both accessors
        /// below read and exchange. The explanation given here holds for every event below, since
        /// each repeats this loop with only the field name changed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogPulseCompleted {
            // Runs for each += on the event, with value holding the handler being subscribed.
            // Several threads may run it at the same time on one client, which is why the update
            // is a retry loop rather than a plain assignment.
            add {
                // Takes a snapshot of the current chain. An ordinary read is enough: if it is
                // stale, or another thread writes first, the exchange below fails and returns the
                // newer value, and the loop runs again.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logPulseCompletedHandler;
                // Starting comparand equal to the snapshot makes the first pass of the loop begin
                // from the value just read.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    // On a retry, comparand holds the value the failed exchange found in the
                    // field, so the next attempt builds on that instead of reading the field
                    // again.
                    inValue = comparand;
                    // Combine returns a new delegate whose invocation list is inValue's followed
                    // by value's, leaving inValue untouched. If inValue is null the result is
                    // value, and if value is null it is inValue. The cast is needed because
                    // Combine returns the base Delegate type. Example: snapshot A plus handler B
                    // gives A+B, which calls A and then B.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    // Writes withAdded into the field only if the field still refers to the
                    // inValue snapshot, and in either case returns what the field held. Trace: the
                    // field holds A, and thread 1 adds B while thread 2 adds C, both having taken
                    // A as their snapshot. Thread 1 exchanges first and the field becomes A+B.
                    // Thread 2 finds A+B instead of A, so nothing is written; it loops, combines
                    // A+B with C and stores A+B+C, keeping both subscriptions.
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logPulseCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Runs for each -= on the event, with value holding the handler to unsubscribe. It
            // uses the same snapshot, build, exchange and retry steps as the add accessor.
            remove {
                // Snapshot of the chain to remove from. A stale read is caught by the exchange
                // below and costs one more pass of the loop.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logPulseCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Remove drops the last occurrence of value's invocation list from inValue and
                    // returns a new delegate, or null when nothing is left. Matching uses delegate
                    // equality, so a different delegate instance with the same target and method
                    // still matches. Example: A+B+A minus A gives A+B, A minus A gives null, and
                    // A+B minus C gives A+B unchanged.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    // Publishes the shortened chain only if no other thread changed the field
                    // since the snapshot. When value was not found, withRemoved is the snapshot
                    // itself, so a successful exchange leaves the field as it was.
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logPulseCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogHoursSleptCompleted keeps its handlers in logHoursSleptCompletedHandler. Add and
        /// remove repeat the compare-and-swap loop of LogPulseCompleted, and both must name that
        /// same field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogHoursSleptCompleted {
            // Subscribing to LogHoursSleptCompleted does not check for duplicates. A += with the
            // same handler twice leaves two entries in the chain, and that handler is then called
            // twice each time the chain is invoked.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logHoursSleptCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example for logHoursSleptCompletedHandler: with the field null, adding H
                    // gives H, adding H again gives H+H, and a third subscriber K gives H+H+K.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logHoursSleptCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Each -= removes a single entry, so a handler subscribed twice needs two removals
            // before it stops being called.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logHoursSleptCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example: H+H+K minus H gives H+K, since only the last H is taken out;
                    // removing H again gives K.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logHoursSleptCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogSleepQualityCompleted keeps its chain in logSleepQualityCompletedHandler. Its
        /// handlers receive the sender and an AsyncCompletedEventArgs, whose Error and Cancelled
        /// properties describe how the operation ended.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogSleepQualityCompleted {
            // A += with a null handler leaves the chain as it was: Combine returns the snapshot
            // unchanged, and the exchange writes the same instance back.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSleepQualityCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Combine copies the snapshot's invocation list into a new one, so adding to a
                    // chain of n handlers builds a list of n+1. The old chain stays intact for any
                    // thread still holding it.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSleepQualityCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Unsubscribing a handler that was never added to LogSleepQualityCompleted is not an
            // error. Remove finds nothing to take out, and the field keeps its current chain.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSleepQualityCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // If the field is null, Remove returns null as well, and the exchange swaps
                    // null for null.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSleepQualityCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogTimesWokenCompleted uses its own field, logTimesWokenCompletedHandler, so contention
        /// on it never forces a retry in any other event's accessors.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTimesWokenCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimesWokenCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    // Each successful exchange publishes a complete chain in one step. A thread
                    // that reads the field while this runs sees either the old chain or the new
                    // one, never a half-built list.
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimesWokenCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Removing the only handler of LogTimesWokenCompleted leaves the field null rather
            // than holding an empty delegate, because Remove returns null once the invocation list
            // becomes empty.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimesWokenCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimesWokenCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogTimeAwakeCompleted is backed by logTimeAwakeCompletedHandler and takes no lock. A
        /// thread whose exchange fails just retries, so under contention one thread's update lands
        /// in each round while the others go round again.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTimeAwakeCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeAwakeCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Because Combine never changes inValue, a thread that copied the old chain
                    // before this exchange can still invoke it in full. The new handler appears
                    // only to readers that load the field afterwards.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeAwakeCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Removal takes effect for readers that load the field after the exchange succeeds. A
            // thread that already holds the older chain may still call the removed handler once
            // more.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeAwakeCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Remove never modifies inValue, so a failed exchange leaves the snapshot
                    // intact for the comparison that decides whether to loop again.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeAwakeCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogTimeInLightSleepCompleted is backed by logTimeInLightSleepCompletedHandler. When
        /// renaming, keep the add and remove references in step.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTimeInLightSleepCompleted {
            // Adding to LogTimeInLightSleepCompleted from inside one of its own handlers is
            // allowed. The delegate already being invoked is immutable, so the new handler is not
            // part of that call.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInLightSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Handler order follows the order of successful exchanges, not the order in
                    // which threads entered the accessor. A thread that loses the race appends its
                    // handler after the winner's.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInLightSleepCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // A -= that races with a += on this event is settled by the loop. Whichever exchange
            // lands second rebuilds its result from the chain the first one stored.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInLightSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example: the field holds L+M, and one thread removes L while another removes
                    // M at the same moment. The second exchange works from the first one's result,
                    // so the field ends null in either order.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInLightSleepCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogTimeInDeepSleepCompleted is backed by logTimeInDeepSleepCompletedHandler, and the
        /// same rule applies as for the light-sleep event: both accessors must stay on one field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTimeInDeepSleepCompleted {
            // The loop has no retry limit. It ends as soon as one exchange succeeds, which without
            // contention is the first attempt.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInDeepSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInDeepSleepCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInDeepSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // value may itself be a multicast delegate, and Remove takes it out only where
                    // its whole invocation list appears as one contiguous run. Example: A+B+C
                    // minus B+C gives A, but A+B+C minus A+C gives A+B+C unchanged.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInDeepSleepCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogTimeInREMSleepCompleted is backed by logTimeInREMSleepCompletedHandler, with the same
        /// accessors and no link to the fields of the other sleep events.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTimeInREMSleepCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInREMSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Combining a multicast value appends its whole invocation list in order:
                    // snapshot A plus B+C gives A+B+C.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInREMSleepCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Either accessor may run on any thread. Neither touches the client's channel or the
            // service; both work only on this event's field.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logTimeInREMSleepCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logTimeInREMSleepCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogZQScoreCompleted stores its handlers in logZQScoreCompletedHandler. Each += or -=
        /// replaces that field with a new delegate instead of changing the old one.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogZQScoreCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logZQScoreCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Each add allocates a new delegate, so code that subscribes and unsubscribes
                    // repeatedly creates a new chain object every time. The replaced chains are
                    // left for the garbage collector once no thread holds them.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logZQScoreCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Removal uses delegate equality. A handler built from the same instance method on the
            // same object matches, even if it is a different delegate instance from the one added.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logZQScoreCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logZQScoreCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogFatigueCompleted is backed by logFatigueCompletedHandler. The field stays null until
        /// the first non-null handler is added and returns to null once the last one is removed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogFatigueCompleted {
            // The loop's first pass succeeds whenever no other thread touches
            // logFatigueCompletedHandler between the read and the exchange. Only a competing add
            // or remove forces another pass.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logFatigueCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logFatigueCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Two threads removing the same handler at the same moment are handled by the retry.
            // The thread that loses rebuilds from the shortened chain, and if the handler is no
            // longer there its Remove changes nothing.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logFatigueCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logFatigueCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogAppetiteCompleted is backed by logAppetiteCompletedHandler and uses the same
        /// lock-free accessors.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogAppetiteCompleted {
            // Subscribing the same handler object from two threads at once yields two entries, one
            // for each successful exchange.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logAppetiteCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logAppetiteCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Example for logAppetiteCompletedHandler: the chain is P+Q, and one thread removes P
            // while another adds R. Whichever exchange comes second works from the first one's
            // result, so the field ends as Q+R either way.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logAppetiteCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logAppetiteCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogSicknessCompleted is backed by logSicknessCompletedHandler, which is read once per
        /// attempt and replaced in a single atomic exchange.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogSicknessCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSicknessCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // The result of Combine depends only on the snapshot and value, so repeating
                    // it after a failed exchange cannot append value twice. Each retry starts
                    // again from the fresh chain.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSicknessCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSicknessCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // As on the add path, a retry recomputes the removal from the fresh chain, so
                    // a failed attempt leaves nothing half-removed.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSicknessCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogSorenessCompleted keeps its chain in logSorenessCompletedHandler. Each accessor below
        /// refers to that field twice, once to read it and once to exchange it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogSorenessCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSorenessCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // A handler is stored once for each successful exchange. A failed attempt
                    // stores nothing, so retries cannot leave extra copies behind.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSorenessCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // A -= issued before any += on LogSorenessCompleted finds a null field and leaves it
            // null.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSorenessCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSorenessCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogInjuryCompleted is backed by logInjuryCompletedHandler, and both accessors must refer
        /// to it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogInjuryCompleted {
            // An add on LogInjuryCompleted is visible to other threads as soon as the exchange
            // succeeds, since Interlocked.CompareExchange acts as a full memory barrier.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logInjuryCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logInjuryCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Each removal on LogInjuryCompleted ends in one of three states: a shorter chain, the
            // same chain when value is absent, or null when the last entry goes.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logInjuryCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logInjuryCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogMenstruationCompleted is backed by logMenstruationCompletedHandler and follows the
        /// same add and remove loops, independently of every other event here.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogMenstruationCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logMenstruationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example: with the field null, the first add makes value the whole chain;
                    // with handlers F and G already present, it stores F+G+value.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logMenstruationCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logMenstruationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Only the last matching run is removed. If value was subscribed both before
                    // and after another handler, the later entry goes first: V+W+V minus V gives
                    // V+W.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logMenstruationCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogUrineColorCompleted keeps its handlers in logUrineColorCompletedHandler. The do-while
        /// form makes every call perform at least one Combine and one exchange, even when nothing
        /// else is running.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogUrineColorCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logUrineColorCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logUrineColorCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // On a single thread the remove loop runs exactly once, since the exchange finds the
            // same value it just read.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logUrineColorCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logUrineColorCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogStepsCompleted is backed by logStepsCompletedHandler. In each pass, inValue is the
        /// chain this attempt starts from, and after the exchange comparand is the chain the field
        /// actually held.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogStepsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logStepsCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // A handler added here runs along with every other subscriber to
                    // LogStepsCompleted, in subscription order, each time the chain is invoked.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logStepsCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Remove needs a delegate equal to one already subscribed, so the caller should keep
            // the handler it added and pass that same delegate to -=.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logStepsCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logStepsCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogSkinFoldCompleted is backed by logSkinFoldCompletedHandler. A new accessor copied
        /// from here must change the field name in all four places it appears: two reads and two
        /// exchanges.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogSkinFoldCompleted {
            // Example for logSkinFoldCompletedHandler: with three threads adding at once, the last
            // to succeed needs at most three passes, because each of its failed passes means
            // another thread's exchange got through.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSkinFoldCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSkinFoldCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // A removal racing with an add of the same handler ends in whichever order the
            // exchanges land. Starting from chain S, adding H and removing H gives S when the add
            // lands first, and S+H when the remove lands first.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSkinFoldCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSkinFoldCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogSPO2Completed is backed by logSPO2CompletedHandler. Its accessors read and write only
        /// that field, whatever the state of the client's connection.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogSPO2Completed {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSPO2CompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // If the exchange below fails, the withAdded built in this pass is discarded,
                    // and a new one is built from the fresh chain.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSPO2CompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logSPO2CompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logSPO2CompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// LogMoodCompleted keeps its chain in logMoodCompletedHandler and updates it with the same
        /// compare-and-swap steps as LogPulseCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogMoodCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logMoodCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example: the snapshot is M and value is N. If another thread stores M+O
                    // first, the exchange fails, comparand becomes M+O, and the next pass stores
                    // M+O+N.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logMoodCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // A removal that loses the race retries against the chain the winner stored, so it
            // still removes from the newest list.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.logMoodCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.logMoodCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
        
        /// <summary>
        /// YesterdaysTrainingCompleted is backed by yesterdaysTrainingCompletedHandler and uses the
        /// same accessor pattern as the events above it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> YesterdaysTrainingCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.yesterdaysTrainingCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // As in every accessor here, withAdded is a fresh delegate. The snapshot in
                    // inValue is never changed, so other threads holding it are unaffected.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withAdded = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.yesterdaysTrainingCompletedHandler,
                                                                             withAdded,
                                                                             inValue);
                } while ((comparand != inValue));
            }
            // Removing from YesterdaysTrainingCompleted leaves the other subscribers in their
            // original order, because Remove only cuts out value's entries.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.yesterdaysTrainingCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand = inValue;
                do {
                    inValue = comparand;
                    // Example: T+U+V minus U gives T+V, with T still called before V.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> withRemoved = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(inValue, value)));
                    comparand = System.Threading.Interlocked.CompareExchange(ref this.yesterdaysTrainingCompletedHandler,
                                                                             withRemoved,
                                                                             inValue);
                } while ((comparand != inValue));
            }
        }
    }
}
