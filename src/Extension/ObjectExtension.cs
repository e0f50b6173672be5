/*
 * Casts a value to T and gives default(T) for DBNull.Value; a value of another type throws on the
 * cast.
 */
using System;

namespace D4Viewer.Extension
{
    /// <summary>
    /// オブジェクトの拡張メソッド
    /// </summary>
    public static class ObjectExtension
    {
        public static T GetValue<T>(this object obj)
        {
            if (!obj.Equals(DBNull.Value))
            {
                return (T)obj;
            }
            return default;
        }
    }
}
