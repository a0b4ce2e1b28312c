/*
 * Declares five page contexts for Incom. Each passes its number to ZdHurtownieBase, which selects
 * the nth active Incom configuration in name order.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using Soneta.Business;

namespace telverio.HurtownieSync.PageForms.Incom
{
    public class ZdIncom1 : ZdHurtownieBase
    {
        /// <summary>
        /// The number is 1-based, so this class takes the first configuration.
        /// </summary>
        public ZdIncom1(Context cx) : base(cx, WholesaleType.Incom, 1) { }
    }
    public class ZdIncom2 : ZdHurtownieBase
    {
        public ZdIncom2(Context cx) : base(cx, WholesaleType.Incom, 2) { }
    }
    public class ZdIncom3 : ZdHurtownieBase
    {
        public ZdIncom3(Context cx) : base(cx, WholesaleType.Incom, 3) { }
    }
    public class ZdIncom4 : ZdHurtownieBase
    {
        public ZdIncom4(Context cx) : base(cx, WholesaleType.Incom, 4) { }
    }
    public class ZdIncom5 : ZdHurtownieBase
    {
        public ZdIncom5(Context cx) : base(cx, WholesaleType.Incom, 5) { }
    }
}
