namespace RalviVik.WAFServices.Clients {
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Subscribers are held in one immutable multicast delegate read from dr. Adding never
        /// changes that delegate. It builds a new one and publishes it only if dr still holds the
        /// snapshot this loop started from, so concurrent subscribers on other threads cannot
        /// overwrite each other without a lock.
        /// </summary>
        public event System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted {
            add {
                // This is the first snapshot. Each retry starts from the value CompareExchange
                // returned rather than reading dr again, because that return value already is the
                // latest contents.
                System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted2 = dr;
                System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted3;
                do {
                    GetGroupHeadersCompleted3 = GetGroupHeadersCompleted2;
                    // Combine returns a fresh delegate with value appended at the end, so handlers
                    // run in subscription order. If the snapshot is null the result is value
                    // itself. If value is null the result is the snapshot unchanged.
                    System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted4 = ((System.EventHandler<GetGroupHeadersCompletedEventArgs>)(System.Delegate.Combine(GetGroupHeadersCompleted3, value)));
                    // The swap happens only when dr still equals the snapshot. Either way the
                    // previous contents come back, so a mismatch means another thread got in first
                    // and the combine must be redone on top of its result.
                    GetGroupHeadersCompleted2 = System.Threading.Interlocked.CompareExchange(ref dr, GetGroupHeadersCompleted4, GetGroupHeadersCompleted3);
                }
                while ((GetGroupHeadersCompleted2 != GetGroupHeadersCompleted3));
            }
            // Unsubscribing uses the same compare-and-swap retry as subscribing. Taking a lock on
            // one side only would leave the two open to lost updates.
            remove {
                System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted2 = dr;
                System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted3;
                do {
                    GetGroupHeadersCompleted3 = GetGroupHeadersCompleted2;
                    // Remove drops only the last matching occurrence of value. A handler
                    // subscribed twice is still invoked once after one removal. Removing a handler
                    // that was never added returns the snapshot itself, so the swap below succeeds
                    // at once and nothing changes. Removing the only handler yields null.
                    System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted4 = ((System.EventHandler<GetGroupHeadersCompletedEventArgs>)(System.Delegate.Remove(GetGroupHeadersCompleted3, value)));
                    // Delegates compare by reference here. A retry happens only when dr was
                    // replaced between the read and the swap. Under heavy contention the loop can
                    // spin several times, but each pass does a bounded amount of work.
                    GetGroupHeadersCompleted2 = System.Threading.Interlocked.CompareExchange(ref dr, GetGroupHeadersCompleted4, GetGroupHeadersCompleted3);
                }
                while ((GetGroupHeadersCompleted2 != GetGroupHeadersCompleted3));
            }
        }

        /// <summary>
        /// Same lock-free subscription scheme as GetGroupHeadersCompleted, backed by ds.
        /// Subscribing the same handler twice makes it run twice per completion.
        /// </summary>
        public event System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted {
            add {
                System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted2 = ds;
                System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted3;
                do {
                    GetGroupsCompleted3 = GetGroupsCompleted2;
                    System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted4 = ((System.EventHandler<GetGroupsCompletedEventArgs>)(System.Delegate.Combine(GetGroupsCompleted3, value)));
                    // Publishing through Interlocked keeps readers from ever seeing a half-built
                    // invocation list. They observe either the old delegate or the new one.
                    GetGroupsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ds, GetGroupsCompleted4, GetGroupsCompleted3);
                }
                while ((GetGroupsCompleted2 != GetGroupsCompleted3));
            }
            // A handler added while a completion is being raised may or may not run for that
            // completion. It depends on whether the raising side copied the delegate before or
            // after this swap.
            remove {
                System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted2 = ds;
                System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted3;
                do {
                    GetGroupsCompleted3 = GetGroupsCompleted2;
                    System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted4 = ((System.EventHandler<GetGroupsCompletedEventArgs>)(System.Delegate.Remove(GetGroupsCompleted3, value)));
                    GetGroupsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ds, GetGroupsCompleted4, GetGroupsCompleted3);
                }
                while ((GetGroupsCompleted2 != GetGroupsCompleted3));
            }
        }

        /// <summary>
        /// The arguments are the plain AsyncCompletedEventArgs, so this completion carries only
        /// Error, Cancelled and UserState and no result value. Subscription is lock-free and backed
        /// by dt.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted2 = dt;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted3;
                do {
                    SaveGroupCompleted3 = SaveGroupCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(SaveGroupCompleted3, value)));
                    // If the swap fails, the new delegate built on the line above is discarded. It
                    // was never visible to any other thread.
                    SaveGroupCompleted2 = System.Threading.Interlocked.CompareExchange(ref dt, SaveGroupCompleted4, SaveGroupCompleted3);
                }
                while ((SaveGroupCompleted2 != SaveGroupCompleted3));
            }
            // Detaching from a handler is safe to call even when the handler is not attached. It
            // leaves dt as it was.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted2 = dt;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted3;
                do {
                    SaveGroupCompleted3 = SaveGroupCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(SaveGroupCompleted3, value)));
                    SaveGroupCompleted2 = System.Threading.Interlocked.CompareExchange(ref dt, SaveGroupCompleted4, SaveGroupCompleted3);
                }
                while ((SaveGroupCompleted2 != SaveGroupCompleted3));
            }
        }

        /// <summary>
        /// This event carries no result, like SaveGroupCompleted. Subscription is backed by du
        /// using the same retry loop.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted2 = du;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted3;
                do {
                    DeleteGroupsCompleted3 = DeleteGroupsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(DeleteGroupsCompleted3, value)));
                    // Concurrent add and remove calls on du are serialized only by this
                    // compare-and-swap. Every writer to du has to go through the same pattern for
                    // that to hold.
                    DeleteGroupsCompleted2 = System.Threading.Interlocked.CompareExchange(ref du, DeleteGroupsCompleted4, DeleteGroupsCompleted3);
                }
                while ((DeleteGroupsCompleted2 != DeleteGroupsCompleted3));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted2 = du;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted3;
                do {
                    DeleteGroupsCompleted3 = DeleteGroupsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(DeleteGroupsCompleted3, value)));
                    DeleteGroupsCompleted2 = System.Threading.Interlocked.CompareExchange(ref du, DeleteGroupsCompleted4, DeleteGroupsCompleted3);
                }
                while ((DeleteGroupsCompleted2 != DeleteGroupsCompleted3));
            }
        }

        /// <summary>
        /// The completion type ExistRelationshipCompletedEventArgs is specific to this call, so
        /// handlers receive its result through it. Subscription uses the lock-free loop on dv.
        /// </summary>
        public event System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted {
            add {
                System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted2 = dv;
                System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted3;
                do {
                    ExistRelationshipCompleted3 = ExistRelationshipCompleted2;
                    System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted4 = ((System.EventHandler<ExistRelationshipCompletedEventArgs>)(System.Delegate.Combine(ExistRelationshipCompleted3, value)));
                    // The loop exits once this thread's delegate is the one stored. Every
                    // successful add therefore shows up in dv exactly once.
                    ExistRelationshipCompleted2 = System.Threading.Interlocked.CompareExchange(ref dv, ExistRelationshipCompleted4, ExistRelationshipCompleted3);
                }
                while ((ExistRelationshipCompleted2 != ExistRelationshipCompleted3));
            }
            // This removal mirrors the add accessor. Remove with a null value returns the snapshot
            // unchanged.
            remove {
                System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted2 = dv;
                System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted3;
                do {
                    ExistRelationshipCompleted3 = ExistRelationshipCompleted2;
                    System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted4 = ((System.EventHandler<ExistRelationshipCompletedEventArgs>)(System.Delegate.Remove(ExistRelationshipCompleted3, value)));
                    ExistRelationshipCompleted2 = System.Threading.Interlocked.CompareExchange(ref dv, ExistRelationshipCompleted4, ExistRelationshipCompleted3);
                }
                while ((ExistRelationshipCompleted2 != ExistRelationshipCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by dw.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted2 = dw;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted3;
                do {
                    AddRelationshipsCompleted3 = AddRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(AddRelationshipsCompleted3, value)));
                    // The swap has to compare against the snapshot the delegate was built from,
                    // not against a fresh read. Otherwise a concurrent change made between the two
                    // reads would be silently lost.
                    AddRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dw, AddRelationshipsCompleted4, AddRelationshipsCompleted3);
                }
                while ((AddRelationshipsCompleted2 != AddRelationshipsCompleted3));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted2 = dw;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted3;
                do {
                    AddRelationshipsCompleted3 = AddRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(AddRelationshipsCompleted3, value)));
                    AddRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dw, AddRelationshipsCompleted4, AddRelationshipsCompleted3);
                }
                while ((AddRelationshipsCompleted2 != AddRelationshipsCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by dx.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted2 = dx;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted3;
                do {
                    RemoveRelationshipsCompleted3 = RemoveRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(RemoveRelationshipsCompleted3, value)));
                    RemoveRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dx, RemoveRelationshipsCompleted4, RemoveRelationshipsCompleted3);
                }
                while ((RemoveRelationshipsCompleted2 != RemoveRelationshipsCompleted3));
            }
            // When the last handler is removed, dx becomes null, and subscribing afterwards starts
            // a new list from null.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted2 = dx;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted3;
                do {
                    RemoveRelationshipsCompleted3 = RemoveRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(RemoveRelationshipsCompleted3, value)));
                    RemoveRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dx, RemoveRelationshipsCompleted4, RemoveRelationshipsCompleted3);
                }
                while ((RemoveRelationshipsCompleted2 != RemoveRelationshipsCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// dy.
        /// </summary>
        public event System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted {
            add {
                System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted2 = dy;
                System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted3;
                do {
                    GetRelationshipsCompleted3 = GetRelationshipsCompleted2;
                    System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted4 = ((System.EventHandler<GetRelationshipsCompletedEventArgs>)(System.Delegate.Combine(GetRelationshipsCompleted3, value)));
                    // Retries only ever compete with other subscribe or unsubscribe calls on this
                    // one event. The other events each use a separate field.
                    GetRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dy, GetRelationshipsCompleted4, GetRelationshipsCompleted3);
                }
                while ((GetRelationshipsCompleted2 != GetRelationshipsCompleted3));
            }
            remove {
                System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted2 = dy;
                System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted3;
                do {
                    GetRelationshipsCompleted3 = GetRelationshipsCompleted2;
                    System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted4 = ((System.EventHandler<GetRelationshipsCompletedEventArgs>)(System.Delegate.Remove(GetRelationshipsCompleted3, value)));
                    GetRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dy, GetRelationshipsCompleted4, GetRelationshipsCompleted3);
                }
                while ((GetRelationshipsCompleted2 != GetRelationshipsCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by dz.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted2 = dz;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted3;
                do {
                    ReplaceRelationshipsCompleted3 = ReplaceRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(ReplaceRelationshipsCompleted3, value)));
                    ReplaceRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dz, ReplaceRelationshipsCompleted4, ReplaceRelationshipsCompleted3);
                }
                while ((ReplaceRelationshipsCompleted2 != ReplaceRelationshipsCompleted3));
            }
            // This accessor still reaches a consistent state even if the add and the remove run on
            // different threads at the same moment.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted2 = dz;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted3;
                do {
                    ReplaceRelationshipsCompleted3 = ReplaceRelationshipsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(ReplaceRelationshipsCompleted3, value)));
                    ReplaceRelationshipsCompleted2 = System.Threading.Interlocked.CompareExchange(ref dz, ReplaceRelationshipsCompleted4, ReplaceRelationshipsCompleted3);
                }
                while ((ReplaceRelationshipsCompleted2 != ReplaceRelationshipsCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// eb.
        /// </summary>
        public event System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted {
            add {
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted2 = eb;
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted3;
                do {
                    GetWebBasketLocationsCompleted3 = GetWebBasketLocationsCompleted2;
                    System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted4 = ((System.EventHandler<GetWebBasketLocationsCompletedEventArgs>)(System.Delegate.Combine(GetWebBasketLocationsCompleted3, value)));
                    // The same handler instance may be in the list more than once. Combine does
                    // not check for duplicates.
                    GetWebBasketLocationsCompleted2 = System.Threading.Interlocked.CompareExchange(ref eb, GetWebBasketLocationsCompleted4, GetWebBasketLocationsCompleted3);
                }
                while ((GetWebBasketLocationsCompleted2 != GetWebBasketLocationsCompleted3));
            }
            // Removal matches by target and method, so a new lambda with the same body does not
            // remove an earlier one.
            remove {
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted2 = eb;
                System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted3;
                do {
                    GetWebBasketLocationsCompleted3 = GetWebBasketLocationsCompleted2;
                    System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted4 = ((System.EventHandler<GetWebBasketLocationsCompletedEventArgs>)(System.Delegate.Remove(GetWebBasketLocationsCompleted3, value)));
                    GetWebBasketLocationsCompleted2 = System.Threading.Interlocked.CompareExchange(ref eb, GetWebBasketLocationsCompleted4, GetWebBasketLocationsCompleted3);
                }
                while ((GetWebBasketLocationsCompleted2 != GetWebBasketLocationsCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by ec.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted2 = ec;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted3;
                do {
                    SaveBasketLocationCompleted3 = SaveBasketLocationCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(SaveBasketLocationCompleted3, value)));
                    // Once the swap succeeds, the previous delegate stays valid for any thread
                    // that had already read it. Those threads finish invoking the old list.
                    SaveBasketLocationCompleted2 = System.Threading.Interlocked.CompareExchange(ref ec, SaveBasketLocationCompleted4, SaveBasketLocationCompleted3);
                }
                while ((SaveBasketLocationCompleted2 != SaveBasketLocationCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for ec.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted2 = ec;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted3;
                do {
                    SaveBasketLocationCompleted3 = SaveBasketLocationCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(SaveBasketLocationCompleted3, value)));
                    SaveBasketLocationCompleted2 = System.Threading.Interlocked.CompareExchange(ref ec, SaveBasketLocationCompleted4, SaveBasketLocationCompleted3);
                }
                while ((SaveBasketLocationCompleted2 != SaveBasketLocationCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by ed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted2 = ed;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted3;
                do {
                    DeleteBasketLocationsCompleted3 = DeleteBasketLocationsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(DeleteBasketLocationsCompleted3, value)));
                    // The loop condition uses reference inequality, so delegates that are merely
                    // equal in value but are different instances still force a retry.
                    DeleteBasketLocationsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ed, DeleteBasketLocationsCompleted4, DeleteBasketLocationsCompleted3);
                }
                while ((DeleteBasketLocationsCompleted2 != DeleteBasketLocationsCompleted3));
            }
            // The remove accessor follows the same compare-and-swap pattern, on ed.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted2 = ed;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted3;
                do {
                    DeleteBasketLocationsCompleted3 = DeleteBasketLocationsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(DeleteBasketLocationsCompleted3, value)));
                    DeleteBasketLocationsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ed, DeleteBasketLocationsCompleted4, DeleteBasketLocationsCompleted3);
                }
                while ((DeleteBasketLocationsCompleted2 != DeleteBasketLocationsCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// ee.
        /// </summary>
        public event System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted {
            add {
                System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted2 = ee;
                System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted3;
                do {
                    GetWebBasketsCompleted3 = GetWebBasketsCompleted2;
                    System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted4 = ((System.EventHandler<GetWebBasketsCompletedEventArgs>)(System.Delegate.Combine(GetWebBasketsCompleted3, value)));
                    // No lock is held anywhere here, so a subscriber blocked in another thread can
                    // never stall this call.
                    GetWebBasketsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ee, GetWebBasketsCompleted4, GetWebBasketsCompleted3);
                }
                while ((GetWebBasketsCompleted2 != GetWebBasketsCompleted3));
            }
            // Removing a handler that is not present still completes in one pass.
            remove {
                System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted2 = ee;
                System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted3;
                do {
                    GetWebBasketsCompleted3 = GetWebBasketsCompleted2;
                    System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted4 = ((System.EventHandler<GetWebBasketsCompletedEventArgs>)(System.Delegate.Remove(GetWebBasketsCompleted3, value)));
                    GetWebBasketsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ee, GetWebBasketsCompleted4, GetWebBasketsCompleted3);
                }
                while ((GetWebBasketsCompleted2 != GetWebBasketsCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by ef.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted2 = ef;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted3;
                do {
                    SaveWebBasketCompleted3 = SaveWebBasketCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(SaveWebBasketCompleted3, value)));
                    // The cast is needed because Combine returns the base Delegate type. Since
                    // both operands share this event's handler type, it always matches.
                    SaveWebBasketCompleted2 = System.Threading.Interlocked.CompareExchange(ref ef, SaveWebBasketCompleted4, SaveWebBasketCompleted3);
                }
                while ((SaveWebBasketCompleted2 != SaveWebBasketCompleted3));
            }
            // Remove likewise returns Delegate, and the cast back is safe for the same reason. A
            // null result casts to null without error.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted2 = ef;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted3;
                do {
                    SaveWebBasketCompleted3 = SaveWebBasketCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(SaveWebBasketCompleted3, value)));
                    SaveWebBasketCompleted2 = System.Threading.Interlocked.CompareExchange(ref ef, SaveWebBasketCompleted4, SaveWebBasketCompleted3);
                }
                while ((SaveWebBasketCompleted2 != SaveWebBasketCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by eg.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted2 = eg;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted3;
                do {
                    DeleteWebBasketsCompleted3 = DeleteWebBasketsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(DeleteWebBasketsCompleted3, value)));
                    // Each event uses a separate field, so a busy subscriber list on one event
                    // never causes retries on another.
                    DeleteWebBasketsCompleted2 = System.Threading.Interlocked.CompareExchange(ref eg, DeleteWebBasketsCompleted4, DeleteWebBasketsCompleted3);
                }
                while ((DeleteWebBasketsCompleted2 != DeleteWebBasketsCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for eg.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted2 = eg;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted3;
                do {
                    DeleteWebBasketsCompleted3 = DeleteWebBasketsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(DeleteWebBasketsCompleted3, value)));
                    DeleteWebBasketsCompleted2 = System.Threading.Interlocked.CompareExchange(ref eg, DeleteWebBasketsCompleted4, DeleteWebBasketsCompleted3);
                }
                while ((DeleteWebBasketsCompleted2 != DeleteWebBasketsCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// eh.
        /// </summary>
        public event System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted {
            add {
                System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted2 = eh;
                System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted3;
                do {
                    GetRulesCompleted3 = GetRulesCompleted2;
                    System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted4 = ((System.EventHandler<GetRulesCompletedEventArgs>)(System.Delegate.Combine(GetRulesCompleted3, value)));
                    // This add follows the same publish-if-unchanged rule as every other event in
                    // this class.
                    GetRulesCompleted2 = System.Threading.Interlocked.CompareExchange(ref eh, GetRulesCompleted4, GetRulesCompleted3);
                }
                while ((GetRulesCompleted2 != GetRulesCompleted3));
            }
            // After a successful swap, eh no longer contains that occurrence of value.
            remove {
                System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted2 = eh;
                System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted3;
                do {
                    GetRulesCompleted3 = GetRulesCompleted2;
                    System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted4 = ((System.EventHandler<GetRulesCompletedEventArgs>)(System.Delegate.Remove(GetRulesCompleted3, value)));
                    GetRulesCompleted2 = System.Threading.Interlocked.CompareExchange(ref eh, GetRulesCompleted4, GetRulesCompleted3);
                }
                while ((GetRulesCompleted2 != GetRulesCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by ei.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted2 = ei;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted3;
                do {
                    SaveRuleCompleted3 = SaveRuleCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(SaveRuleCompleted3, value)));
                    SaveRuleCompleted2 = System.Threading.Interlocked.CompareExchange(ref ei, SaveRuleCompleted4, SaveRuleCompleted3);
                }
                while ((SaveRuleCompleted2 != SaveRuleCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for ei.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted2 = ei;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted3;
                do {
                    SaveRuleCompleted3 = SaveRuleCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(SaveRuleCompleted3, value)));
                    SaveRuleCompleted2 = System.Threading.Interlocked.CompareExchange(ref ei, SaveRuleCompleted4, SaveRuleCompleted3);
                }
                while ((SaveRuleCompleted2 != SaveRuleCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by ej.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted2 = ej;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted3;
                do {
                    DeleteRulesCompleted3 = DeleteRulesCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(DeleteRulesCompleted3, value)));
                    DeleteRulesCompleted2 = System.Threading.Interlocked.CompareExchange(ref ej, DeleteRulesCompleted4, DeleteRulesCompleted3);
                }
                while ((DeleteRulesCompleted2 != DeleteRulesCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for ej.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted2 = ej;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted3;
                do {
                    DeleteRulesCompleted3 = DeleteRulesCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(DeleteRulesCompleted3, value)));
                    DeleteRulesCompleted2 = System.Threading.Interlocked.CompareExchange(ref ej, DeleteRulesCompleted4, DeleteRulesCompleted3);
                }
                while ((DeleteRulesCompleted2 != DeleteRulesCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// ek.
        /// </summary>
        public event System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted {
            add {
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted2 = ek;
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted3;
                do {
                    GetNotificationSettingsCompleted3 = GetNotificationSettingsCompleted2;
                    System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted4 = ((System.EventHandler<GetNotificationSettingsCompletedEventArgs>)(System.Delegate.Combine(GetNotificationSettingsCompleted3, value)));
                    GetNotificationSettingsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ek, GetNotificationSettingsCompleted4, GetNotificationSettingsCompleted3);
                }
                while ((GetNotificationSettingsCompleted2 != GetNotificationSettingsCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for ek.
            remove {
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted2 = ek;
                System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted3;
                do {
                    GetNotificationSettingsCompleted3 = GetNotificationSettingsCompleted2;
                    System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted4 = ((System.EventHandler<GetNotificationSettingsCompletedEventArgs>)(System.Delegate.Remove(GetNotificationSettingsCompleted3, value)));
                    GetNotificationSettingsCompleted2 = System.Threading.Interlocked.CompareExchange(ref ek, GetNotificationSettingsCompleted4, GetNotificationSettingsCompleted3);
                }
                while ((GetNotificationSettingsCompleted2 != GetNotificationSettingsCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by el.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted2 = el;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted3;
                do {
                    SaveNotificationSettingCompleted3 = SaveNotificationSettingCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(SaveNotificationSettingCompleted3, value)));
                    SaveNotificationSettingCompleted2 = System.Threading.Interlocked.CompareExchange(ref el, SaveNotificationSettingCompleted4, SaveNotificationSettingCompleted3);
                }
                while ((SaveNotificationSettingCompleted2 != SaveNotificationSettingCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for el.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted2 = el;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted3;
                do {
                    SaveNotificationSettingCompleted3 = SaveNotificationSettingCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(SaveNotificationSettingCompleted3, value)));
                    SaveNotificationSettingCompleted2 = System.Threading.Interlocked.CompareExchange(ref el, SaveNotificationSettingCompleted4, SaveNotificationSettingCompleted3);
                }
                while ((SaveNotificationSettingCompleted2 != SaveNotificationSettingCompleted3));
            }
        }

        /// <summary>
        /// This completion carries no result. Subscription is backed by em.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted2 = em;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted3;
                do {
                    DeleteNotificationSettingsCompleted3 = DeleteNotificationSettingsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(DeleteNotificationSettingsCompleted3, value)));
                    DeleteNotificationSettingsCompleted2 = System.Threading.Interlocked.CompareExchange(ref em, DeleteNotificationSettingsCompleted4, DeleteNotificationSettingsCompleted3);
                }
                while ((DeleteNotificationSettingsCompleted2 != DeleteNotificationSettingsCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for em.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted2 = em;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted3;
                do {
                    DeleteNotificationSettingsCompleted3 = DeleteNotificationSettingsCompleted2;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted4 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(DeleteNotificationSettingsCompleted3, value)));
                    DeleteNotificationSettingsCompleted2 = System.Threading.Interlocked.CompareExchange(ref em, DeleteNotificationSettingsCompleted4, DeleteNotificationSettingsCompleted3);
                }
                while ((DeleteNotificationSettingsCompleted2 != DeleteNotificationSettingsCompleted3));
            }
        }

        /// <summary>
        /// This completion has its own argument type carrying the result. Subscription is backed by
        /// en.
        /// </summary>
        public event System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted {
            add {
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted2 = en;
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted3;
                do {
                    GetMFPWorkflowsCompleted3 = GetMFPWorkflowsCompleted2;
                    System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted4 = ((System.EventHandler<GetMFPWorkflowsCompletedEventArgs>)(System.Delegate.Combine(GetMFPWorkflowsCompleted3, value)));
                    GetMFPWorkflowsCompleted2 = System.Threading.Interlocked.CompareExchange(ref en, GetMFPWorkflowsCompleted4, GetMFPWorkflowsCompleted3);
                }
                while ((GetMFPWorkflowsCompleted2 != GetMFPWorkflowsCompleted3));
            }
            // The remove accessor is the counterpart of the add accessor for en. Once the last
            // handler is removed, en goes back to null.
            remove {
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted2 = en;
                System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted3;
                do {
                    GetMFPWorkflowsCompleted3 = GetMFPWorkflowsCompleted2;
                    System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted4 = ((System.EventHandler<GetMFPWorkflowsCompletedEventArgs>)(System.Delegate.Remove(GetMFPWorkflowsCompleted3, value)));
                    GetMFPWorkflowsCompleted2 = System.Threading.Interlocked.CompareExchange(ref en, GetMFPWorkflowsCompleted4, GetMFPWorkflowsCompleted3);
                }
                while ((GetMFPWorkflowsCompleted2 != GetMFPWorkflowsCompleted3));
            }
        }
    }
}
