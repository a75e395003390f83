// Stand-in for the store's billing service (not rebuilt): it offers only the purchase the game asks for, and the
// store in place always answers unpaid. Only a test puts a store of its own in Store.Current.
using System;

namespace Billing
{
    public abstract class Store
    {
        public static Store Current = new UnpaidStore();

        // Asks to buy a product; done(true) once it is paid, done(false) if it fails or is not paid.
        public abstract void Buy(string productId, Action<bool> done);
    }

    // The store in place: every purchase comes back unpaid.
    public sealed class UnpaidStore : Store
    {
        public override void Buy(string productId, Action<bool> done) => done(false);
    }
}
