/*
 * Gives each completion event of this ISettingsService client hand-written add and remove
 * accessors. Each event keeps its subscribers in one delegate field and updates that field without
 * a lock. Every accessor reads the field, builds a new delegate with Delegate.Combine for add or
 * Delegate.Remove for remove, and publishes it with Interlocked.CompareExchange. If another thread
 * changed the field in between, the accessor starts over from the value it got back. Each event
 * owns its own field, so accessors of different events never touch shared state. Events for saves,
 * deletes and relationship changes use the plain AsyncCompletedEventArgs, while the get events and
 * ExistRelationshipCompleted use their own argument types.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Subscribers are held in one immutable multicast delegate read from getGroupHeadersCompleted. Adding never
        /// changes that delegate. It builds a new one and publishes it only if getGroupHeadersCompleted still holds the
        /// snapshot this loop started from, so concurrent subscribers on other threads cannot
        /// overwrite each other without a lock.
        /// </summary>
        public event System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted {
            // The add accessor runs on the subscribing thread each time code writes
            // GetGroupHeadersCompleted += handler. It returns only once that handler is part of
            // the delegate stored in getGroupHeadersCompleted, and it never blocks on a lock while
            // waiting for other threads.
            add {
                // This is the first snapshot. Each retry starts from the value CompareExchange
                // returned rather than reading getGroupHeadersCompleted again, because that return value already is the
                // latest contents.
                System.EventHandler<GetGroupHeadersCompletedEventArgs> latest = getGroupHeadersCompleted;
                // snapshot is declared outside the do block because the while condition below must
                // read it, and the body's scope does not reach the condition. After the loop it
                // names the exact delegate that was replaced.
                System.EventHandler<GetGroupHeadersCompletedEventArgs> snapshot;
                // Worked example: the field holds A+B while thread 1 adds C and thread 2 adds D.
                // Both read A+B, and thread 1 swaps in A+B+C first. Thread 2's CompareExchange
                // then returns A+B+C, which fails the test, so its second pass builds A+B+C+D and
                // succeeds.
                do {
                    snapshot = latest;
                    // Delegate.Combine returns a new delegate whose invocation list is snapshot's
                    // followed by value's, so handlers run in the order they were added. With
                    // snapshot null the result is value itself, and with value null it is snapshot
                    // unchanged. The cast is needed because Combine is typed as returning
                    // Delegate.
                    System.EventHandler<GetGroupHeadersCompletedEventArgs> updated = ((System.EventHandler<GetGroupHeadersCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // The swap happens only when getGroupHeadersCompleted still equals the snapshot. Either way the
                    // previous contents come back, so a mismatch means another thread got in first
                    // and the combine must be redone on top of its result.
                    latest = System.Threading.Interlocked.CompareExchange(ref getGroupHeadersCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // Removal mirrors the add loop but builds with Delegate.Remove. An unsubscribe racing
            // a subscribe on another thread therefore neither loses the new handler nor brings
            // back the removed one.
            remove {
                // This plain read may return an out-of-date value. That only makes the first
                // CompareExchange fail and hand back the current contents, costing one extra pass
                // rather than a wrong result.
                System.EventHandler<GetGroupHeadersCompletedEventArgs> latest = getGroupHeadersCompleted;
                System.EventHandler<GetGroupHeadersCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Delegate.Remove takes out the last occurrence of value's invocation list
                    // from snapshot: removing A from A+B+A gives A+B. If value is not present, the
                    // same snapshot instance comes back. If nothing remains, the result is null.
                    System.EventHandler<GetGroupHeadersCompletedEventArgs> updated = ((System.EventHandler<GetGroupHeadersCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    // Delegates compare by reference here. A retry happens only when getGroupHeadersCompleted was
                    // replaced between the read and the swap. Under heavy contention the loop can
                    // spin several times, but each pass does a bounded amount of work.
                    latest = System.Threading.Interlocked.CompareExchange(ref getGroupHeadersCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// Same lock-free subscription scheme as GetGroupHeadersCompleted, backed by getGroupsCompleted.
        /// Subscribing the same handler twice makes it run twice per completion.
        /// </summary>
        public event System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted {
            // Delegates are immutable, so code that already holds the previous getGroupsCompleted
            // delegate keeps the list without this handler. The new handler appears only in
            // delegates read from the field after the swap succeeds.
            add {
                System.EventHandler<GetGroupsCompletedEventArgs> latest = getGroupsCompleted;
                // Keeping this variable outside the loop lets the while test compare each pass's
                // CompareExchange result against the snapshot that pass actually built from.
                System.EventHandler<GetGroupsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetGroupsCompletedEventArgs> updated = ((System.EventHandler<GetGroupsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Publishing a delegate built from an old snapshot would silently drop
                    // whatever another thread added in between. The reference comparison inside
                    // CompareExchange is what prevents that.
                    latest = System.Threading.Interlocked.CompareExchange(ref getGroupsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // A handler added twice is taken out only once per call, so two -= calls are needed
            // before it stops being in getGroupsCompleted.
            remove {
                System.EventHandler<GetGroupsCompletedEventArgs> latest = getGroupsCompleted;
                System.EventHandler<GetGroupsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // If another thread removed the only copy of the same handler first, this
                    // thread's retry runs Remove on the refreshed snapshot, finds nothing, and
                    // returns that snapshot unchanged, so nothing is removed twice.
                    System.EventHandler<GetGroupsCompletedEventArgs> updated = ((System.EventHandler<GetGroupsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getGroupsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// The arguments are the plain AsyncCompletedEventArgs, so this completion carries only
        /// Error, Cancelled and UserState and no result value. Subscription is lock-free and backed
        /// by saveGroupCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted {
            // value may be null. Combine then returns snapshot itself, the swap replaces the field
            // with the same reference, and the loop ends after one uncontended pass with the
            // subscribers unchanged.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveGroupCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // SaveGroupCompleted and the other result-less events share
                    // AsyncCompletedEventArgs, so one method with that parameter type can be added
                    // to several of them. Each add still goes into that event's own field only.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveGroupCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // Detaching from a handler is safe to call even when the handler is not attached. It
            // leaves saveGroupCompleted as it was.
            remove {
                // An empty field is handled: Delegate.Remove with a null source returns null. The
                // swap then writes null over null and the loop ends.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveGroupCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // A multicast value is removed only when its whole invocation list appears in
                    // snapshot as one unbroken run. Removing A+C from A+B+C therefore leaves A+B+C
                    // as it was.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveGroupCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This event carries no result, like SaveGroupCompleted. Subscription is backed by deleteGroupsCompleted
        /// using the same retry loop.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted {
            // Every add call performs at least one Combine and one CompareExchange, even when
            // value is null or already subscribed, because the loop has no early exit.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteGroupsCompleted;
                // latest lives outside the loop because each pass's CompareExchange result becomes
                // the next pass's snapshot.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Concurrent add and remove calls on deleteGroupsCompleted are serialized only by this
                    // compare-and-swap. Every writer to deleteGroupsCompleted has to go through the same pattern for
                    // that to hold.
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteGroupsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // Handlers added through DeleteGroupsCompleted can only be detached through
            // DeleteGroupsCompleted. Its field is separate from saveGroupCompleted even though
            // both events use the same argument type.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteGroupsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // The search inside Remove compares entries with delegate equality, meaning
                    // the same target object and method, not reference identity. A new delegate
                    // made from the same instance method on the same object therefore removes an
                    // earlier subscription.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteGroupsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// The completion type ExistRelationshipCompletedEventArgs is specific to this call, so
        /// handlers receive its result through it. Subscription uses the lock-free loop on existRelationshipCompleted.
        /// </summary>
        public event System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted {
            // The add accessor for ExistRelationshipCompleted accepts only handlers whose second
            // parameter fits ExistRelationshipCompletedEventArgs, because value and the field
            // share that exact delegate type.
            add {
                System.EventHandler<ExistRelationshipCompletedEventArgs> latest = existRelationshipCompleted;
                System.EventHandler<ExistRelationshipCompletedEventArgs> snapshot;
                // The loop has no retry limit. It repeats while other threads keep changing
                // existRelationshipCompleted between this thread's read and swap, and it ends on
                // the first pass that finds the field unchanged.
                do {
                    snapshot = latest;
                    System.EventHandler<ExistRelationshipCompletedEventArgs> updated = ((System.EventHandler<ExistRelationshipCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // The loop exits once this thread's delegate is the one stored. Every
                    // successful add therefore shows up in existRelationshipCompleted exactly once.
                    latest = System.Threading.Interlocked.CompareExchange(ref existRelationshipCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // Remove keeps every other handler in its original relative order, cutting out only
            // the matched entries.
            remove {
                System.EventHandler<ExistRelationshipCompletedEventArgs> latest = existRelationshipCompleted;
                System.EventHandler<ExistRelationshipCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Example: with A+B+C stored, removing B builds a new A+C. The snapshot A+B+C
                    // itself is not altered, so anyone already holding it still sees three
                    // handlers.
                    System.EventHandler<ExistRelationshipCompletedEventArgs> updated = ((System.EventHandler<ExistRelationshipCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref existRelationshipCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by addRelationshipsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted {
            // AddRelationshipsCompleted, RemoveRelationshipsCompleted and
            // ReplaceRelationshipsCompleted each have a separate field, so adding to one never
            // changes another's handler list.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = addRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // A failed pass simply drops updated. Nothing was written to
                    // addRelationshipsCompleted, so the discarded delegate needs no cleanup.
                    latest = System.Threading.Interlocked.CompareExchange(ref addRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // A remove that finds no match still completes a CompareExchange that writes back the
            // same reference. A racing thread's snapshot still matches afterwards, so this thread
            // does not force that thread to retry.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = addRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref addRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by removeRelationshipsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted {
            // This accessor subscribes handlers to RemoveRelationshipsCompleted.
            // removeRelationshipsCompleted is only the field holding them, and the relationship
            // removal call's name has no effect on how the list is built.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = removeRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Order example: adding A and then B gives A+B, with A first. Removing A and
                    // adding it again gives B+A, which moves A to the end.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref removeRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // When the last handler is removed, removeRelationshipsCompleted becomes null, and subscribing afterwards starts
            // a new list from null.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = removeRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Matching uses delegate equality, so a lambda written out again at the -=
                    // site is compiled to a separate method. It does not match the one that was
                    // added, and the list stays the same.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref removeRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getRelationshipsCompleted.
        /// </summary>
        public event System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted {
            // Handlers here need a method whose second parameter is
            // GetRelationshipsCompletedEventArgs, the exact type argument of both the event and
            // its field.
            add {
                System.EventHandler<GetRelationshipsCompletedEventArgs> latest = getRelationshipsCompleted;
                System.EventHandler<GetRelationshipsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetRelationshipsCompletedEventArgs> updated = ((System.EventHandler<GetRelationshipsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // A handler can unsubscribe itself while a delegate invocation is running. The loop
            // only replaces the field, while the invocation already in progress keeps walking its
            // own unchanged list.
            remove {
                System.EventHandler<GetRelationshipsCompletedEventArgs> latest = getRelationshipsCompleted;
                System.EventHandler<GetRelationshipsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetRelationshipsCompletedEventArgs> updated = ((System.EventHandler<GetRelationshipsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by replaceRelationshipsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted {
            // Nothing here checks whether value is already subscribed. To avoid a double call,
            // pair every += with exactly one -=.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = replaceRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Interlocked.CompareExchange is a full memory fence. The combined delegate is
                    // fully built before any other thread can read it from
                    // replaceRelationshipsCompleted.
                    latest = System.Threading.Interlocked.CompareExchange(ref replaceRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = replaceRelationshipsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref replaceRelationshipsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getWebBasketLocationsCompleted.
        /// </summary>
        public event System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted {
            // The web basket location events follow the same split as the group events: the get
            // event has its own argument type, and the save and delete events use
            // AsyncCompletedEventArgs.
            add {
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> latest = getWebBasketLocationsCompleted;
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetWebBasketLocationsCompletedEventArgs> updated = ((System.EventHandler<GetWebBasketLocationsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // When getWebBasketLocationsCompleted starts as null, the first add traces as
                    // Combine(null, A) = A, then CompareExchange(field, A, null) returns null,
                    // which equals snapshot, and the loop ends.
                    latest = System.Threading.Interlocked.CompareExchange(ref getWebBasketLocationsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            remove {
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> latest = getWebBasketLocationsCompleted;
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Removing A from A+B returns a delegate whose only entry is B, not a
                    // one-entry multicast wrapper around A. Later Combine and Remove calls treat
                    // it like any single handler.
                    System.EventHandler<GetWebBasketLocationsCompletedEventArgs> updated = ((System.EventHandler<GetWebBasketLocationsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getWebBasketLocationsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by saveBasketLocationCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted {
            // Two racing adds land in the order their swaps succeed, not the order the calls
            // began. The loser's retry appends its handler after the winner's.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveBasketLocationCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Because value and snapshot are exactly the same delegate type, Combine
                    // cannot fail here with a type mismatch. When both are null it returns null,
                    // which the cast passes through.
                    latest = System.Threading.Interlocked.CompareExchange(ref saveBasketLocationCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for saveBasketLocationCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveBasketLocationCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // A handler attached to another event's field is not found in
                    // saveBasketLocationCompleted, so Remove returns the snapshot unchanged and
                    // the loop exits after one pass.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveBasketLocationCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by deleteBasketLocationsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted {
            // DeleteBasketLocationsCompleted has its own field. Its add accessor never reads or
            // writes saveBasketLocationCompleted, even though both events carry the same argument
            // type.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteBasketLocationsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // The test after this call compares the returned delegate with snapshot by
                    // reference. Two different delegates holding the same handlers still count as
                    // a change and cause a retry.
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteBasketLocationsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor follows the same compare-and-swap pattern, on deleteBasketLocationsCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteBasketLocationsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteBasketLocationsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getWebBasketsCompleted.
        /// </summary>
        public event System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted {
            // GetWebBasketsCompleted pairs with SaveWebBasketCompleted and
            // DeleteWebBasketsCompleted, but each of the three keeps its subscribers in a separate
            // field.
            add {
                System.EventHandler<GetWebBasketsCompletedEventArgs> latest = getWebBasketsCompleted;
                System.EventHandler<GetWebBasketsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Appending keeps earlier subscribers first. With A+B stored, adding A again
                    // gives A+B+A, and A then appears twice in the invocation list.
                    System.EventHandler<GetWebBasketsCompletedEventArgs> updated = ((System.EventHandler<GetWebBasketsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getWebBasketsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            remove {
                System.EventHandler<GetWebBasketsCompletedEventArgs> latest = getWebBasketsCompleted;
                System.EventHandler<GetWebBasketsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Interleave example: the field holds A+B while thread 1 removes A and thread
                    // 2 adds C. If thread 2 swaps A+B+C in first, thread 1's CompareExchange
                    // returns A+B+C, and its retry builds B+C.
                    System.EventHandler<GetWebBasketsCompletedEventArgs> updated = ((System.EventHandler<GetWebBasketsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getWebBasketsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by saveWebBasketCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted {
            // The argument type carries no result, so a SaveWebBasketCompleted handler learns the
            // outcome only from the Error, Cancelled and UserState members of
            // AsyncCompletedEventArgs.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveWebBasketCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Retries reuse the CompareExchange result as the next snapshot, so a
                    // contended add never reads saveWebBasketCompleted directly more than once.
                    latest = System.Threading.Interlocked.CompareExchange(ref saveWebBasketCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveWebBasketCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveWebBasketCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by deleteWebBasketsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted {
            // DeleteWebBasketsCompleted follows the same accessor pair as the other result-less
            // events. It only reads and writes deleteWebBasketsCompleted.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteWebBasketsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // At the moment of a successful swap, deleteWebBasketsCompleted held exactly
                    // the snapshot this pass combined from, so no concurrent change is
                    // overwritten.
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteWebBasketsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for deleteWebBasketsCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteWebBasketsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Removing B+C as one value from A+B+C+B+C takes out only the last run and
                    // leaves A+B+C.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteWebBasketsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getRulesCompleted.
        /// </summary>
        public event System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted {
            // GetRulesCompleted uses GetRulesCompletedEventArgs, so its handlers cannot share a
            // method with the rule save and delete events, whose handlers take
            // AsyncCompletedEventArgs.
            add {
                System.EventHandler<GetRulesCompletedEventArgs> latest = getRulesCompleted;
                System.EventHandler<GetRulesCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetRulesCompletedEventArgs> updated = ((System.EventHandler<GetRulesCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Uncontended, the loop makes exactly one pass: one read, one Combine and one
                    // CompareExchange that returns the same reference it was given as snapshot.
                    latest = System.Threading.Interlocked.CompareExchange(ref getRulesCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // After a successful swap, getRulesCompleted no longer contains that occurrence of value.
            remove {
                System.EventHandler<GetRulesCompletedEventArgs> latest = getRulesCompleted;
                System.EventHandler<GetRulesCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // If value is null, Remove returns snapshot unchanged, so a -= with a null
                    // handler leaves getRulesCompleted as it was.
                    System.EventHandler<GetRulesCompletedEventArgs> updated = ((System.EventHandler<GetRulesCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getRulesCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by saveRuleCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted {
            // SaveRuleCompleted and DeleteRulesCompleted share an argument type but not a field,
            // so subscribing to one does not subscribe to the other.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveRuleCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // If this add runs while a handler of saveRuleCompleted is being removed on
                    // another thread, one of the two swaps fails and is redone on the other's
                    // result, so both changes end up in the field.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveRuleCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for saveRuleCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveRuleCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveRuleCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by deleteRulesCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted {
            // The add accessor for DeleteRulesCompleted appends to deleteRulesCompleted with the
            // same retry loop. A handler added here runs after every handler already stored.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteRulesCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteRulesCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for deleteRulesCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteRulesCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Here updated is either a new delegate without value or the unchanged
                    // snapshot. In both cases the swap keeps the field consistent with what this
                    // pass read.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteRulesCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getNotificationSettingsCompleted.
        /// </summary>
        public event System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted {
            // Notification settings follow the same split: the get event uses
            // GetNotificationSettingsCompletedEventArgs, while the save and delete events use
            // AsyncCompletedEventArgs.
            add {
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> latest = getNotificationSettingsCompleted;
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<GetNotificationSettingsCompletedEventArgs> updated = ((System.EventHandler<GetNotificationSettingsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // The reference this returns is the field's value before the call. It equals
                    // snapshot only when this pass's delegate was stored.
                    latest = System.Threading.Interlocked.CompareExchange(ref getNotificationSettingsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for getNotificationSettingsCompleted.
            remove {
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> latest = getNotificationSettingsCompleted;
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Remove never changes snapshot in place. A thread still holding the old
                    // getNotificationSettingsCompleted delegate keeps its full list after this
                    // swap.
                    System.EventHandler<GetNotificationSettingsCompletedEventArgs> updated = ((System.EventHandler<GetNotificationSettingsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getNotificationSettingsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by saveNotificationSettingCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted {
            // Adding a handler to SaveNotificationSettingCompleted touches only
            // saveNotificationSettingCompleted, so it runs alongside the same pattern on the other
            // events without any contention between them.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveNotificationSettingCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Each pass builds a fresh delegate from that pass's snapshot, so nothing
                    // built from an earlier failed pass is ever published.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveNotificationSettingCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for saveNotificationSettingCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = saveNotificationSettingCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref saveNotificationSettingCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by deleteNotificationSettingsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted {
            // DeleteNotificationSettingsCompleted, like the other result-less events, reports
            // through AsyncCompletedEventArgs and keeps its subscribers in
            // deleteNotificationSettingsCompleted.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteNotificationSettingsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    // Three threads adding at once still finish. Each failed swap means another
                    // thread's swap succeeded, so every round of contention lets at least one add
                    // complete.
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteNotificationSettingsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for deleteNotificationSettingsCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latest = deleteNotificationSettingsCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Removing a handler that another thread is adding at the same moment gives a
                    // result that depends on which swap wins. The remove may find nothing and
                    // leave the newly added handler in place.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref deleteNotificationSettingsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// getMFPWorkflowsCompleted.
        /// </summary>
        public event System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted {
            // GetMFPWorkflowsCompleted uses GetMFPWorkflowsCompletedEventArgs and the same
            // lock-free add and remove loops as every other event of this client.
            add {
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> latest = getMFPWorkflowsCompleted;
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // Starting from null, adding A and then B gives A+B in
                    // getMFPWorkflowsCompleted. Each step publishes a new delegate and leaves the
                    // previous one unchanged.
                    System.EventHandler<GetMFPWorkflowsCompletedEventArgs> updated = ((System.EventHandler<GetMFPWorkflowsCompletedEventArgs>)(System.Delegate.Combine(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getMFPWorkflowsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
            // The remove accessor is the counterpart of the add accessor for getMFPWorkflowsCompleted. Once the last
            // handler is removed, getMFPWorkflowsCompleted goes back to null.
            remove {
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> latest = getMFPWorkflowsCompleted;
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> snapshot;
                do {
                    snapshot = latest;
                    // With A+B stored, removing B gives A, and removing A afterwards gives null.
                    // Each step is its own compare-and-swap on getMFPWorkflowsCompleted.
                    System.EventHandler<GetMFPWorkflowsCompletedEventArgs> updated = ((System.EventHandler<GetMFPWorkflowsCompletedEventArgs>)(System.Delegate.Remove(snapshot, value)));
                    latest = System.Threading.Interlocked.CompareExchange(ref getMFPWorkflowsCompleted, updated, snapshot);
                }
                while ((latest != snapshot));
            }
        }
    }
}
