/*
 * Between compares date parts only, inclusive at both ends, and returns false if any argument is
 * null.
 */
using System;

namespace Infra.TypeExtension
{
    public static class MyDate
    {
        public static bool Between(DateTime? data, DateTime? inicio, DateTime? fim)
            => data.HasValue && inicio.HasValue && fim.HasValue
               && inicio.Value.Date <= data.Value.Date && data.Value.Date <= fim.Value.Date;
    }
}
