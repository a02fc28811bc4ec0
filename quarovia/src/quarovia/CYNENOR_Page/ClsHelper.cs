/*
 * Copies property values between a base type and a type derived from it, in either direction,
 * using reflection. Both methods list the public properties of the base type TP that can be both
 * read and written. Members added by the derived type are never copied. The copy is shallow: a
 * reference-typed value ends up shared by both objects.
 */
using System.Data;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;
using System.Reflection;

namespace quarovia.CYNENOR_Page
{
    public class ClsHelper
    {
        /// <summary>
        /// clone
        /// </summary>
        public static TC CopyFromParent<TP, TC>(TP parent) where TP : new() where TC : TP, new()
        {
            // A null source returns default(TC), which is null for a class, rather than an empty
            // object.
            if (parent == null)
                return default(TC);

            var child = new TC();

            // For example, copying a DBOrder into a Bind_DBOrder fills every inherited settable
            // property and leaves ShowRoomImgSource at null.
            typeof(TP).GetProperties().Where(p => p.CanRead && p.CanWrite).ToList().ForEach(p =>
            {
                p.SetValue(child, p.GetValue(parent, null), null);
            });

            return child;
        }
        /// <summary>
        /// 反clone
        /// </summary>
        public static TP CopyToParent<TP, TC>(TC child) where TP : new()where TC : TP, new()
        {
            if (child == null)
                return default(TP);

            var parent = new TP();

            // Only TP's properties are read from the child, so the returned object drops whatever
            // TC added.
            typeof(TP).GetProperties().Where(p => p.CanRead && p.CanWrite).ToList().ForEach(p =>
            {
                p.SetValue(parent, p.GetValue(child, null), null);
            });

            return parent;
        }
    }
}
